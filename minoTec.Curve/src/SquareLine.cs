/*
 * Builds a square-wave polyline between two points. It lays flat segments along +X from ptFrom,
 * alternating between the baseline and an offset level, then passes them to SimpleTransformer with
 * ptFrom as origin and the from-to angle.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Utility;

namespace minoTec.Curve
{
	public class SquareLine
	{
		public static List<PointF> GenerateCurve(PointF ptFrom, PointF ptTo, bool flipped, int ridges, double waveHeight)
		{
			double distance = UtilGraphic.CalcDistForPoints(ptFrom, ptTo);
			if (distance <= 0 || ridges <= 0 || waveHeight <= 0)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			// Calculate width of wave
			int segments = ridges * 2 + 1;
			double segmentWidth = distance / segments;
			if (segmentWidth <= 0.000001 || waveHeight <= 0.000001)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			List<PointF> pts = new List<PointF>();
			double x = ptFrom.X;
			double y = ptFrom.Y;
			double yTop = y - waveHeight/2;
			double yBottom = y + waveHeight/2;
			double currentX = x;
			bool upside = !flipped;
			bool bMove = true;
			for (int index = 0; index < segments; index++)
			{
				// upside is never toggled, so every raised segment sits on the same side,
				// waveHeight / 2 from the baseline. Each segment adds both of its end points, so
				// neighbouring segments share an X and are joined by vertical steps.
				double currentY = bMove ? y : (upside ? yTop : yBottom);
				// add current point
				pts.Add(new PointF((float)currentX, (float)currentY));

				// add next point
				currentX = x + segmentWidth * (index + 1);
				pts.Add(new PointF((float)currentX, (float)currentY));

				bMove = !bMove;
			}

			// Rotate points
			double angle = UtilGraphic.CalcLineAngleDegree(ptFrom, ptTo);
			RotatePoints(pts, ptFrom, angle);
			return pts;
		}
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
