/*
 * Draws tick marks as short strokes perpendicular to a polyline, placed at a fixed spacing along
 * its length and starting at an offset. The factor overloads scale height, thickness, offset and
 * spacing. Polygon, rounded-rectangle and oval shapes are closed by repeating their first point.
 * Arcs stay open. Every shape ends in the core DrawLine, which walks cumulative segment lengths to
 * find where each tick falls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
	public static class TrackLineDrawer
	{
		public static void DrawLine(Graphics g, SimpleColor cr, List<PointF> pts, double height, double thickness, double offset, double spacing)
		{
			int n = (pts == null) ? 0 : pts.Count;
			// No strokes are drawn for fewer than two points, or for a non-positive height,
			// thickness or spacing.
			if (n <= 1 || thickness <= 0 || height <= 0 || spacing <= 0)
				return;

			using (Pen pen = new Pen(SimpleColor.ToDotNetColor(cr), (float)thickness))
			{
				// offset is reduced into the range [0, spacing), so the first tick always lands
				// within one spacing of the start.
				NormalizeOffset(spacing, ref offset);
				List<double> dis = CalcLineDistance(pts);
				double length = dis[n - 1];
				int plinIndex = 0;
				int curlinIndex = 1;
				// Worked example: for points (0,0), (3,4), (3,10), dis is [0, 5, 11]. With offset
				// 1 and spacing 2, ticks fall at 1, 3, 5, 7, 9 and 11. The tick at 5 sits on the
				// first segment's end, and the tick at 11 is drawn because the loop test still
				// sees the previous distance, 9.
				double nextDis = offset;
				double halfHeight = height / 2;
				double lastAngle = 0;
				bool angleChange = true;
				PointF ptsub1 = PointF.Empty;
				PointF ptsub2 = PointF.Empty;
				while (curlinIndex < n && nextDis < length)
				{
					nextDis = offset + plinIndex * spacing;
					// When the next tick lies past the current segment, the code moves to the
					// following segment and retries the same tick index without drawing.
					if (nextDis > dis[curlinIndex])
					{
						curlinIndex++;
						angleChange = true;
						continue;
					}

					PointF pt0 = pts[curlinIndex - 1];
					PointF pt1 = pts[curlinIndex];
					// d is the distance from the current segment's start point to the tick.
					double d = nextDis - dis[curlinIndex - 1];
					PointF ptRel = UtilGraphic.CalcPointOnLine(pt0, pt1, d);
					// The angle is recomputed only for the first tick on each new segment and
					// reused for later ticks on that segment.
					if (angleChange) lastAngle = UtilGraphic.CalcLineAngle(pt0, pt1);
					// The stroke extends half the height to each side of the line point.
					UtilGraphic.ConstructPerpendicularPoints(ptRel, lastAngle, halfHeight, halfHeight, out ptsub1, out ptsub2);

					g.DrawLine(pen, ptsub1, ptsub2);
					plinIndex++;
					angleChange = false;
				}
			}
		}

		public static void DrawLine(Graphics g, SimpleColor cr, List<PointF> pts, double height, double thickness, double offset, double spacing, double factor)
		{
			// Scaling happens only for a positive height. The inner DrawLine still rejects bad
			// thickness or spacing.
			if (height > 0)
			{
				thickness *= factor;
				spacing *= factor;
				offset *= factor;
				height *= factor;
				DrawLine(g, cr, pts, height, thickness, offset, spacing);
			}
		}

		public static void DrawTrackLine(Graphics g, SimpleColor cr, PointF pt0, PointF pt1, double height, double thickness, double offset, double spacing, double factor)
		{
			List<PointF> pts = new List<PointF>();
			pts.Add(pt0);
			pts.Add(pt1);
			DrawLine(g, cr, pts, height, thickness, offset, spacing, factor);
		}

		public static void DrawPolygon(Graphics g, SimpleColor cr, List<PointF> pts, double height, double thickness, double offset, double spacing, double factor)
		{
			if (pts == null || pts.Count < 2 || height <= 0) return;

			thickness *= factor;
			spacing *= factor;
			offset *= factor;
			height *= factor;

			//閉じた線分になっているので、終点を始点の座標にしておく
			List<PointF> ptsclose = new List<PointF>();
			ptsclose.AddRange(pts);
			// Appending the first point closes the outline, so ticks continue along the closing
			// edge.
			ptsclose.Add(pts[0]);
			DrawLine(g, cr, ptsclose, height, thickness, offset, spacing);
		}

		public static void DrawRectangle(Graphics g, SimpleColor cr, RectangleF r, float cornerRadius, double height, double thickness, double offset, double spacing, double factor)
		{
			// A non-positive factor is rejected here because it would scale every length to zero
			// or below.
			if (factor <= 0 || height <= 0) return;

			List<PointF> pts = InterpolationRoundRect.GetPoints(r, cornerRadius);
			DrawPolygon(g, cr, pts, height, thickness, offset, spacing, factor);
		}

		public static void DrawOval(Graphics g, SimpleColor cr, RectangleF r, double height, double thickness, double offset, double spacing, double factor)
		{
			if (factor <= 0 || height <= 0) return;

			List<PointF> pts = InterpolationOval.GetPoints(r);
			DrawPolygon(g, cr, pts, height, thickness, offset, spacing, factor);
		}

		public static void DrawArc(Graphics g, SimpleColor cr, RectangleF r, double angleStart, double angleSweep, double height, double thickness, double offset, double spacing, double factor)
		{
			if (factor <= 0 || height <= 0) return;

			List<PointF> pts = InterpolationArc.GetPoints(r, angleStart, angleSweep);
			DrawLine(g, cr, pts, height, thickness, offset, spacing, factor);
		}

		private static List<double> CalcLineDistance(List<PointF> pts)
		{
			List<double> dis = new List<double>();
			double sum = 0.0;
			// dis[i] holds the polyline length from pts[0] to pts[i], so the last entry is the
			// total length.
			int n = dis.Capacity = pts.Count;
			dis.Add(0.0);
			for (int i = 1; i < n; i++)
			{
				double sublen = UtilGraphic.CalcDistance(pts[i - 1].X, pts[i - 1].Y, pts[i].X, pts[i].Y);
				sum += sublen;
				dis.Add(sum);
			}

			return dis;
		}

		private static void NormalizeOffset(double spacing, ref double offset)
		{
			// In C#, % keeps the dividend's sign. For example, offset -1 with spacing 4 gives -1,
			// and adding 4 makes it 3. Offset 9 with spacing 4 gives 1.
			offset   %= spacing;
			if (offset < 0) offset += spacing;
		}
	}
}
