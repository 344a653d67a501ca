/*
 * Scales the X or the Y coordinate of every point in a list in place by a factor; a null list is
 * left alone.
 */
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Curve
{
	class UtilPointArray
	{
		public static void MagnifyX(List<PointF> pts, double factor)
		{
			int ptsCount = pts?.Count ?? 0;
			for (int index = 0; index < ptsCount; index++)
			{
				// PointF is a struct, so the copy is changed and then written back into the list.
				PointF pt = pts[index];
				pt.X= (float)(pt.X * factor);
				pts[index] = pt;
			}
		}
		public static void MagnifyY(List<PointF> pts, double factor)
		{
			int ptsCount = pts?.Count ?? 0;
			for (int index = 0; index < ptsCount; index++)
			{
				PointF pt = pts[index];
				pt.Y = (float)(pt.Y * factor);
				pts[index] = pt;
			}
		}
	} // class minoTec.Curve.UtilPointArray
} // namespace minoTec.Curve
