using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Render
{
	/// <summary>
	/// Point-in-polygon classification by counting edge crossings of rays from the test point.
	/// </summary>
	internal class HitTestPolygonHelper
	{
		public static readonly int TestResultError = -1;

		public static readonly int TestResultExterior = 0;

		public static readonly int TestResultInterior = 1;

		public static readonly int TesultResultOnEdge = 2;

		public static readonly int TestResultVertex = 3;

		private static PointF[] CopyPoints(PointF[] pts)
		{
			int num = ((pts != null) ? pts.Length : 0);
			if (num <= 0)
			{
				return null;
			}
			PointF[] pts2 = new PointF[num];
			for (int i = 0; i < num; i++)
			{
				pts2[i] = pts[i];
			}
			return pts2;
		}

		private static void ShiftPoints(PointF[] pts, PointF ptOrigin)
		{
			int num = ((pts != null) ? pts.Length : 0);
			for (int i = 0; i < num; i++)
			{
				PointF pointF = pts[i];
				pointF.X -= ptOrigin.X;
				pointF.Y -= ptOrigin.Y;
				pts[i] = pointF;
			}
		}

		/// <summary>
		/// The points are shifted so the test point is the origin; crossings of the positive x axis
		/// from above and the negative x axis from below are counted apart. Parity that differs
		/// between the two means the point lies on an edge.
		/// </summary>
		public static int InPolygon(PointF pt, PointF[] ptsPoly)
		{
			int num = 0;
			int num2 = 0;
			int num3 = ((ptsPoly != null) ? ptsPoly.Length : 0);
			if (num3 <= 0)
			{
				return TestResultError;
			}
			PointF[] pts = CopyPoints(ptsPoly);
			if (pts == null)
			{
				return TestResultError;
			}
			ShiftPoints(pts, pt);
			for (int i = 0; i < num3; i++)
			{
				if (pts[i].X == 0.0 && pts[i].Y == 0.0)
				{
					return TestResultVertex;
				}
				// Previous vertex, wrapping so vertex 0 pairs with the last one.
				int num4 = (i + num3 - 1) % num3;
				// Repeated consecutive points form no edge and are skipped.
				if (pts[i].X != pts[num4].X || pts[i].Y != pts[num4].Y)
				{
					bool flag = ((pts[i].Y > 0.0) ? true : false) != ((pts[num4].Y > 0.0) ? true : false);
					bool flag2 = ((pts[i].Y < 0.0) ? true : false) != ((pts[num4].Y < 0.0) ? true : false);
					if (flag || flag2)
					{
						// X where the edge crosses y = 0; the differing signs of the two Y values
						// keep the divisor non-zero.
						double num5 = (double)(pts[i].X * pts[num4].Y - pts[num4].X * pts[i].Y) / (double)(pts[num4].Y - pts[i].Y);
						if (flag && num5 > 0.0)
						{
							num++;
						}
						if (flag2 && num5 < 0.0)
						{
							num2++;
						}
					}
				}
			}
			if (num % 2 != num2 % 2)
			{
				return TesultResultOnEdge;
			}
			if (num % 2 == 1)
			{
				return TestResultInterior;
			}
			return TestResultExterior;
		}

		public static bool IsInPolygon(PointF pt, List<PointF> pts)
		{
			if (pts == null)
			{
				return false;
			}
			PointF[] ptsPoly = pts.ToArray();
			int num = InPolygon(pt, ptsPoly);
			bool result = false;
			if (num == TestResultInterior || num == TestResultVertex || num == TesultResultOnEdge)
			{
				result = true;
			}
			return result;
		}
	}
}
