/*
 * Builds zig-zag polylines between two points along +X from ptFrom, then passes them to
 * SimpleTransformer with ptFrom as origin and the from-to angle. The two variants differ in where
 * the line starts and ends.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Utility;

namespace minoTec.Curve
{
	public class ZigZagLine
	{
		/// <summary>
		/// Every vertex, including both ends, alternates between waveHeight / 2 on either side of
		/// the baseline, so the line starts and ends off the baseline. The ridges + 2 vertices are
		/// spaced distance / (ridges + 1) apart; for 3 ridges over 80, X = 0, 20, 40, 60, 80, with
		/// sides top, bottom, top, bottom, top.
		/// </summary>
		public static List<PointF> GenerateCurve(PointF ptFrom, PointF ptTo, bool flipped, int ridges, double waveHeight)
		{
			double distance = UtilGraphic.CalcDistForPoints(ptFrom, ptTo);
			if (distance <= 0 || ridges <= 0 || waveHeight <= 0)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			// Calculate width of wave
			double segments = (ridges + 1) / 2.0;
			double segmentWidth = distance / segments;
			double halfWidth = segmentWidth / 2;
			if (segmentWidth <= 0.000001 || waveHeight <= 0.000001)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			// Calculate points of zig zag line
			List<PointF> pts = new List<PointF>();
			double x = ptFrom.X;
			double y = ptFrom.Y;
			// Smaller Y is treated as the top side, and flipped starts the line on the other side.
			double yTop = y - waveHeight/2;
			double yBottom = y + waveHeight/2;
			bool upside = !flipped;
			pts.Add(new PointF((float)x, (float)(upside ? yTop : yBottom)));
			upside = !upside;
			for (int index = 0; index < ridges; index++)
			{
				double x1 = x + (index + 1.0) * halfWidth;
				double openSideY = upside ? yTop : yBottom;
				pts.Add(new PointF((float)x1, (float)openSideY));
				upside = !upside;
			}
			pts.Add(new PointF((float)(x + distance), (float)(upside ? yTop : yBottom)));

			// Rotate points
			double angle = UtilGraphic.CalcLineAngleDegree(ptFrom, ptTo);
			RotatePoints(pts, ptFrom, angle);
			return pts;
		} // function GenerateCurve()
		/// <summary>
		/// Starts and ends on the baseline and puts one peak at the centre of each of ridges equal
		/// segments, alternating sides. For 2 ridges over 40, the vertices are at X = 0, 10, 30,
		/// 40, with Y on the baseline, top, bottom, baseline.
		/// </summary>
		public static List<PointF> GenerateCurve2(PointF ptFrom, PointF ptTo, bool flipped, int ridges, double waveHeight)
		{
			double distance = UtilGraphic.CalcDistForPoints(ptFrom, ptTo);
			if (distance <= 0 || ridges <= 0 || waveHeight <= 0)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			// Calculate width of wave
			double segmentWidth = distance / ridges;
			double halfWidth = segmentWidth / 2;
			if (segmentWidth <= 0.000001 || waveHeight <= 0.000001)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

				// Calculate points of zig zag line
				List<PointF> pts = new List<PointF>();
			double x = ptFrom.X;
			double y = ptFrom.Y;
			double yTop = y - waveHeight / 2;
			double yBottom = y + waveHeight / 2;
			pts.Add(new PointF((float)x, (float)y));
			bool upside = !flipped;
			for (int index = 0; index < ridges; index++)
			{
				double x1 = x + index * segmentWidth + halfWidth;
				double openSideY = upside ? yTop : yBottom;
				pts.Add(new PointF((float)x1, (float)openSideY));
				upside = !upside;
			}
			pts.Add(new PointF((float)(x + distance), (float)(y)));

			// Rotate points
			double angle = UtilGraphic.CalcLineAngleDegree(ptFrom, ptTo);
			RotatePoints(pts, ptFrom, angle);
			return pts;
		} // function GenerateCurve2()

		private static void RotatePoints(List<PointF> pts, PointF ptOrg, double angle)
		{
			SimpleTransformer transformer = new SimpleTransformer(angle, ptOrg.X, ptOrg.Y);
			transformer.TransformPoints(pts);
		} // function RotatePoints()
		private static List<PointF> ConstructStraightLine(PointF ptFrom, PointF ptTo)
		{
			return new List<PointF> { ptFrom, ptTo };
		}
	}
}
