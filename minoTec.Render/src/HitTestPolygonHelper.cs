/*
 * Classifies a point against a polygon: the vertices are shifted so the point sits at the origin,
 * then the code counts edges that cross the x-axis to its right and to its left. InPolygon returns
 * one of the TestResult codes, and IsInPolygon turns every code except exterior and error into
 * true.
 */
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Render
{
	internal class HitTestPolygonHelper
	{
		public static readonly int TestResultError = -1;

		public static readonly int TestResultExterior = 0;

		public static readonly int TestResultInterior = 1;

		public static readonly int TestResultOnEdge = 2;

		public static readonly int TestResultVertex = 3;

		private static PointF[] CopyPoints(PointF[] pts)
		{
			int count = ((pts != null) ? pts.Length : 0);
			if (count <= 0)
			{
				return null;
			}
			PointF[] copy = new PointF[count];
			for (int i = 0; i < count; i++)
			{
				copy[i] = pts[i];
			}
			return copy;
		}

		private static void ShiftPoints(PointF[] pts, PointF ptOrigin)
		{
			int count = ((pts != null) ? pts.Length : 0);
			for (int i = 0; i < count; i++)
			{
				PointF pt = pts[i];
				pt.X -= ptOrigin.X;
				pt.Y -= ptOrigin.Y;
				pts[i] = pt;
			}
		}

		public static int InPolygon(PointF pt, PointF[] ptsPoly)
		{
			int crossingsRight = 0;
			int crossingsLeft = 0;
			int count = ((ptsPoly != null) ? ptsPoly.Length : 0);
			if (count <= 0)
			{
				return TestResultError;
			}
			// Works on a copy so that the shift leaves the caller's array untouched.
			PointF[] pts = CopyPoints(ptsPoly);
			if (pts == null)
			{
				return TestResultError;
			}
			ShiftPoints(pts, pt);
			for (int i = 0; i < count; i++)
			{
				if (pts[i].X == 0.0 && pts[i].Y == 0.0)
				{
					return TestResultVertex;
				}
				int prev = (i + count - 1) % count;
				// Zero-length edges are skipped, including the one made by a closing point that
				// repeats the first vertex.
				if (pts[i].X != pts[prev].X || pts[i].Y != pts[prev].Y)
				{
					// An edge straddles when its two ends fall on different sides of y = 0; the
					// above and below tests give different answers only when an end lies exactly
					// on the axis.
					bool straddlesAbove = ((pts[i].Y > 0.0) ? true : false) != ((pts[prev].Y > 0.0) ? true : false);
					bool straddlesBelow = ((pts[i].Y < 0.0) ? true : false) != ((pts[prev].Y < 0.0) ? true : false);
					if (straddlesAbove || straddlesBelow)
					{
						// This is the x where the edge meets y = 0, and the divisor is nonzero
						// because straddling ends have different Y. For the square (0,0)-(2,2)
						// tested at (1,1), the edge (1,-1)-(1,1) gives 1, counted right, and the
						// edge (-1,-1)-(-1,1) gives -1, counted left.
						double xCross = (double)(pts[i].X * pts[prev].Y - pts[prev].X * pts[i].Y) / (double)(pts[prev].Y - pts[i].Y);
						if (straddlesAbove && xCross > 0.0)
						{
							crossingsRight++;
						}
						if (straddlesBelow && xCross < 0.0)
						{
							crossingsLeft++;
						}
					}
				}
			}
			// Differing parities mean the point lies on an edge; the square example has one
			// crossing each way and returns TestResultInterior.
			if (crossingsRight % 2 != crossingsLeft % 2)
			{
				return TestResultOnEdge;
			}
			if (crossingsRight % 2 == 1)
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
			int testResult = InPolygon(pt, ptsPoly);
			bool result = false;
			if (testResult == TestResultInterior || testResult == TestResultVertex || testResult == TestResultOnEdge)
			{
				result = true;
			}
			return result;
		}
	}
}
