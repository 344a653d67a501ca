/*
 * Copies Point and PointF arrays element by element into new arrays.
 */
using System.Drawing;

namespace minoTec.Render
{
	class UtilHelper
	{
		public static Point[] ClonePoints(Point[] pts)
		{
			int n = (pts ==  null) ? 0 : pts.Length;
			// A null or empty input gives null rather than an empty array, so callers must check
			// the result for null.
			if (n <= 0) return null;

			Point[] arRtn = new Point[n];
			for (int i = 0; i < n; i++)
			{
				arRtn[i] = new Point(pts[i].X, pts[i].Y);
			}
			return arRtn;
		}

		public static PointF[] CloneFloatPoints(PointF[] pts)
		{
			int n = (pts ==  null) ? 0 : pts.Length;
			if (n <= 0) return null;

			PointF[] arRtn = new PointF[n];
			for (int i = 0; i < n; i++)
			{
				arRtn[i] = new PointF(pts[i].X, pts[i].Y);
			}
			return arRtn;
		}
	}
}
