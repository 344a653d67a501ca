/*
 * Draws outlines with a layered LineStyle, whose items are basic strokes, tracks or repeated
 * marker shapes. Each drawing method first turns the requested thickness into a scale factor by
 * dividing it by the style's widest layer. It then walks the layers from the last item to the
 * first and hands each one, with that factor, to BasicLineDrawer, TrackLineDrawer or
 * MarkerLineDrawer by layer type. The WithStyleLayer variants draw only one layer, chosen by
 * counting from the bottom of that order. Array overloads copy the points into a list and forward
 * to the list versions.
 */
namespace minoTec.Render
{
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;
public static class LineStyleHelper
{
	/// <summary>
	/// The sample thickness is the style's widest layer, capped at 24. For example, a widest layer
	/// of 30 yields 24, which DrawPolyline turns into factor 0.8. A widest layer of 10 is drawn at
	/// its own size, with factor 1.
	/// </summary>
	public static double DetermineSampleLineThickness(LineStyle line)
	{
		return Math.Min(LineStyleHelper.GetMaxLineThickness(line), 24);
	}

	public static void DrawLine(Graphics g, LineStyle line, double thickness,
		PointF ptFrom, PointF ptTo)
	{
		// Only a null Graphics is rejected here; the remaining checks happen in DrawPolyline.
		if (g == null)
		{
			return;
		}

		var pts = new List<PointF>()
		{
			ptFrom,
			ptTo
		};
		// Draws a two-point polyline with round joins and no round caps.
		LineStyleHelper.DrawPolyline(g, pts, line, thickness, LineJoin.Round,
			false, false);
	}

	public static void DrawPolyline(Graphics g, List<PointF> pts,
		LineStyle line, double thickness,
		LineJoin lineJoin = LineJoin.Round,
		bool startRoundCap = false, bool endRoundCap = false)
	{
		// Fewer than two points, a non-positive thickness or a missing style draws nothing.
		if (g == null || pts == null || pts.Count <= 1 || thickness <= 0 ||
			line == null)
		{
			return;
		}

		// Example: a basic layer of thickness 2 and a track of height 8, drawn at thickness 16,
		// give factor 2. The widest layer then comes out 16 wide and the basic layer 4.
		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		// A zero factor means the style has no layers or all of them measure 0, so there is
		// nothing to scale.
		if (factor <= 0)
		{
			return;
		}

		// Layers are drawn from the last item to the first, so item 0 is painted last and ends up
		// on top.
		for (int i = line.ItemCount - 1; i >= 0; i--)
		{
			BasicLine bl = line[i];
			switch (bl.BasicLineType)
			{
				case BasicLineType.Basic:
					BasicLineDrawer.DrawLine(g, pts, bl, factor, lineJoin, startRoundCap, endRoundCap);
					break;
				case BasicLineType.Track:
					// Track layers pass their own color, height, thickness, offset and spacing
					// unscaled, alongside factor.
					TrackLineDrawer.DrawLine(g, bl.Color, pts, bl.BasicTrack.Height, bl.Thickness, bl.BasicTrack.Offset, bl.BasicTrack.Spacing, factor);
					break;
				case BasicLineType.Marker:
					// The marker drawer scales the marker by factor only for the duration of the
					// call and restores it afterwards.
					MarkerLineDrawer.DrawLine(g, pts, factor, bl.Marker);
					break;
			}
		}
	}

	public static void DrawPolylineWithStyleLayer(Graphics g, List<PointF> pts,
		LineStyle line, double thickness, int indexFromBottom,
		LineJoin lineJoin = LineJoin.Round,
		bool startRoundCap = false, bool endRoundCap = false)
	{
		// indexFromBottom must lie in 0..ItemCount-1; otherwise nothing is drawn.
		if (g == null || pts == null || pts.Count <= 1 || thickness <= 0 ||
			line == null || indexFromBottom < 0 || indexFromBottom >= line.ItemCount)
		{
			return;
		}

		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		if (factor <= 0)
		{
			return;
		}

		// Bottom means first drawn in the reverse order of DrawPolyline. With 3 items,
		// indexFromBottom 0 picks item 2 and indexFromBottom 2 picks item 0.
		int index = line.ItemCount - indexFromBottom - 1;
		BasicLine bl = line[index];
		switch (bl.BasicLineType)
		{
			case BasicLineType.Basic:
				BasicLineDrawer.DrawLine(g, pts, bl, factor, lineJoin, startRoundCap, endRoundCap);
				break;
			case BasicLineType.Track:
				TrackLineDrawer.DrawLine(g, bl.Color, pts, bl.BasicTrack.Height, bl.Thickness, bl.BasicTrack.Offset, bl.BasicTrack.Spacing, factor);
				break;
			case BasicLineType.Marker:
				MarkerLineDrawer.DrawLine(g, pts, factor, bl.Marker);
				break;
		}
	}

	public static void DrawPolyline(Graphics g, PointF[] pts, LineStyle line,
		double thickness, LineJoin lineJoin = LineJoin.Round,
		bool startRoundCap = false, bool endRoundCap = false)
	{
		// This gives the same early exit as the list version for null input or fewer than two
		// points; the other checks are left to that version.
		if (g == null || pts == null || pts.Length <= 1)
		{
			return;
		}

		var points = new List<PointF>();
		// The points are copied because the layer drawers take a List<PointF>.
		points.AddRange(pts);
		LineStyleHelper.DrawPolyline(g, points, line, thickness, lineJoin,
			startRoundCap, endRoundCap);
	}

	public static void DrawPolylineWithStyleLayer(Graphics g, PointF[] pts,
		LineStyle line, double thickness, int indexFromBottom,
		LineJoin lineJoin = LineJoin.Round,
		bool startRoundCap = false, bool endRoundCap = false)
	{
		if (g == null || pts == null || pts.Length <= 1)
		{
			return;
		}

		var points = new List<PointF>();
		points.AddRange(pts);
		// Forwards to the list version, which validates thickness, the style and indexFromBottom.
		LineStyleHelper.DrawPolylineWithStyleLayer(g, points, line,
			thickness, indexFromBottom, lineJoin,
			startRoundCap, endRoundCap);
	}

	public static void DrawPolygon(Graphics g, List<PointF> pts, LineStyle line, double thickness)
	{
		// Two points are enough here; for marker layers, the marker drawer closes the outline by
		// repeating the first point.
		if (g == null || pts == null || pts.Count <= 1 || thickness <= 0 ||
			line == null)
		{
			return;
		}

		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		if (factor <= 0)
		{
			return;
		}

		// Uses the same reverse layer order as DrawPolyline, so item 0 ends on top.
		for (int i = line.ItemCount - 1; i >= 0; i--)
		{
			BasicLine bl = line[i];
			switch (bl.BasicLineType)
			{
				case BasicLineType.Basic:
					BasicLineDrawer.DrawPolygon(g, pts, bl, factor);
					break;
				case BasicLineType.Track:
					TrackLineDrawer.DrawPolygon(g, bl.Color, pts, bl.BasicTrack.Height, bl.Thickness, bl.BasicTrack.Offset, bl.BasicTrack.Spacing, factor);
					break;
				case BasicLineType.Marker:
					MarkerLineDrawer.DrawPolygon(g, pts, factor, bl.Marker);
					break;
			}
		}
	}

	public static void DrawRectangle(Graphics g, RectangleF r, float cornerRadius,
		LineStyle line, double thickness)
	{
		// There are no geometry checks here; r and cornerRadius go unchanged to each layer drawer.
		if (g == null || thickness <= 0 || line == null)
		{
			return;
		}

		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		if (factor <= 0)
		{
			return;
		}

		for (int i = line.ItemCount - 1; i >= 0; i--)
		{
			BasicLine cur = line[i];
			switch (cur.BasicLineType)
			{
				case BasicLineType.Basic:
					BasicLineDrawer.DrawRectangle(g, r, cornerRadius, cur, factor);
					break;
				case BasicLineType.Track:
					TrackLineDrawer.DrawRectangle(g, cur.Color, r, cornerRadius, cur.BasicTrack.Height, cur.Thickness, cur.BasicTrack.Offset, cur.BasicTrack.Spacing, factor);
					break;
				case BasicLineType.Marker:
					MarkerLineDrawer.DrawRectangle(g, r, cornerRadius, factor, cur.Marker);
					break;
			}
		}
	}

	public static void DrawArc(Graphics g, RectangleF r, double angleStart, double angleSweep, LineStyle line,
		double thickness, LineJoin lineJoin = LineJoin.Round,
		bool startRoundCap = false, bool endRoudnCap = false)
	{
		if (g == null || thickness <= 0 || line == null)
		{
			return;
		}

		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		if (factor <= 0)
		{
			return;
		}

		for (int i = line.ItemCount - 1; i >= 0; i--)
		{
			BasicLine cur = line[i];
			switch (cur.BasicLineType)
			{
				case BasicLineType.Basic:
					// Only basic layers receive the join and cap settings; track and marker layers
					// are drawn without them.
					BasicLineDrawer.DrawArc(g, r, angleStart, angleSweep, cur, factor, lineJoin, startRoundCap, endRoudnCap);
					break;
				case BasicLineType.Track:
					TrackLineDrawer.DrawArc(g, cur.Color, r, angleStart, angleSweep, cur.BasicTrack.Height, cur.Thickness, cur.BasicTrack.Offset, cur.BasicTrack.Spacing, factor);
					break;
				case BasicLineType.Marker:
					MarkerLineDrawer.DrawArc(g, r, angleStart, angleSweep, factor, cur.Marker);
					break;
			}
		}
	}

	public static void DrawArcWithStyleLayer(Graphics g, RectangleF r, double angleStart, double angleSweep, LineStyle line,
		double thickness, int styleLayerIndexFromBottom)
	{
		if (g == null || thickness <= 0 || line == null)
		{
			return;
		}

		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		if (factor <= 0)
		{
			return;
		}

		// Counts from the bottom as DrawPolylineWithStyleLayer does; for example, 4 items and
		// index 1 select item 2.
		int index = line.ItemCount - styleLayerIndexFromBottom - 1;
		BasicLine bl = line[index];
		switch (bl.BasicLineType)
		{
			case BasicLineType.Basic:
				// Basic layers here always use round joins without round caps.
				BasicLineDrawer.DrawArc(g, r, angleStart, angleSweep, bl, factor, LineJoin.Round, false, false);
				break;
			case BasicLineType.Track:
				TrackLineDrawer.DrawArc(g, bl.Color, r, angleStart, angleSweep, bl.BasicTrack.Height, bl.Thickness, bl.BasicTrack.Offset, bl.BasicTrack.Spacing, factor);
				break;
			case BasicLineType.Marker:
				MarkerLineDrawer.DrawArc(g, r, angleStart, angleSweep, factor, bl.Marker);
				break;
		}
	}

	public static void DrawOval(Graphics g, RectangleF r, LineStyle line, double thickness)
	{
		if (g == null || thickness <= 0 || line == null)
		{
			return;
		}

		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		if (factor <= 0)
		{
			return;
		}

		// Uses the same reverse order; marker layers follow the oval as a closed loop of points.
		for (int i = line.ItemCount - 1; i >= 0; i--)
		{
			BasicLine cur = line[i];
			switch (cur.BasicLineType)
			{
				case BasicLineType.Basic:
					BasicLineDrawer.DrawOval(g, r, cur, factor);
					break;
				case BasicLineType.Track:
					TrackLineDrawer.DrawOval(g, cur.Color, r, cur.BasicTrack.Height, cur.Thickness, cur.BasicTrack.Offset, cur.BasicTrack.Spacing, factor);
					break;
				case BasicLineType.Marker:
					MarkerLineDrawer.DrawOval(g, r, factor, cur.Marker);
					break;
			}
		}
	}

	public static void DrawPath(Graphics g, GraphicsPath path,
		LineStyle line, double thickness,
		List<PointF> ptsPath = null, bool closedPath = true)
	{
		if (g == null || thickness <= 0 || line == null)
		{
			return;
		}

		double factor = LineStyleHelper.CalcThicknessFactor(line, thickness);
		if (factor <= 0)
		{
			return;
		}

		for (int i = line.ItemCount - 1; i >= 0; i--)
		{
			BasicLine cur = line[i];
			switch (cur.BasicLineType)
			{
				case BasicLineType.Basic:
					// Basic layers stroke the GraphicsPath itself. Track and marker layers instead
					// need the point list ptsPath, which NeedFlattenGraphicsPath tells callers to
					// prepare.
					BasicLineDrawer.DrawPath(g, path, cur, factor);
					break;
				case BasicLineType.Track:
				{
					// closedPath chooses between a closed loop (polygon) and an open run (line)
					// along ptsPath.
					if (closedPath)
					{
						TrackLineDrawer.DrawPolygon(g, cur.Color, ptsPath, cur.BasicTrack.Height, cur.Thickness, cur.BasicTrack.Offset, cur.BasicTrack.Spacing, factor);
					}
					else
					{
						TrackLineDrawer.DrawLine(g, cur.Color, ptsPath, cur.BasicTrack.Height, cur.Thickness, cur.BasicTrack.Offset, cur.BasicTrack.Spacing, factor);
					}

					break;
				}

				case BasicLineType.Marker:
				{
					if (closedPath)
					{
						MarkerLineDrawer.DrawPolygon(g, ptsPath, factor, cur.Marker);
					}
					else
					{
						MarkerLineDrawer.DrawLine(g, ptsPath, factor, cur.Marker);
					}

					break;
				}
			}
		}
	}

	public static void DrawSampleLineInRect(LineStyle line, Graphics g, Rectangle r)
	{
		// The sample runs horizontally from the left edge of r to its right edge, through its
		// vertical middle. For example, Top 10 and Height 20 give y = 20.
		float y = (float)(r.Top + r.Height / 2.0);
		PointF ptFrom = new PointF(r.Left, y);
		PointF ptTo = new PointF(r.Right, y);
		double thickness = LineStyleHelper.DetermineSampleLineThickness(line);
		LineStyleHelper.DrawLine(g, line, thickness, ptFrom, ptTo);
	}

	/// <summary>
	/// Does the <c>LineStyle</c> composed of track or marker need to flatten
	/// <c>GraphicsPath</c>?
	/// </summary>
	/// <param name="lineSettings">style settings</param>
	/// <returns>True if the <c>LineStyle</c> composed of track or marker</returns>
	public static bool NeedFlattenGraphicsPath(OutlineSettings lineSettings)
	{
		// Returns false for null settings, a non-LineStyle outline type, a missing style, or a
		// style made only of basic layers.
		bool needFlattenPath = false;
		if (lineSettings != null && lineSettings.OutlineType == OutlineType.LineStyle &&
			lineSettings.LineStyle != null)
		{
			// Stops at the first track or marker layer.
			foreach (BasicLine bl in lineSettings.LineStyle)
			{
				if (bl.BasicLineType == BasicLineType.Track ||
					bl.BasicLineType == BasicLineType.Marker)
				{
					needFlattenPath = true;
					break;
				}
			}
		}

		return needFlattenPath;
	}

	/// <summary>
	/// Returns the widest layer of the style, or 0 for a null or empty style.
	/// </summary>
	public static double GetMaxLineThickness(LineStyle data)
	{
		if (data == null)
		{
			return 0;
		}

		double maxValue = 0;
		foreach (BasicLine bl in data)
		{
			double v;
			switch (bl.BasicLineType)
			{
				// Tracks are measured by height, markers by their shape's height, and basic lines
				// and any other type by thickness.
				case BasicLineType.Track:
					v = bl.BasicTrack.Height;
					break;
				case BasicLineType.Marker:
					v = MarkerDataHelper.GetMarkerHeight(bl.Marker);
					break;
				default:
					v = bl.Thickness;
					break;
			}

			// The maximum starts at 0, so negative sizes never raise it.
			if (v > maxValue)
			{
				maxValue = v;
			}
		}

		return maxValue;
	}

	/// <summary>
	/// Returns a factor that has a value less than or equal to 0 if the line
	/// is empty or <c>lineThickness</c> thickness is less than or equal to 0,
	/// otherwise returns a positive value.
	/// </summary>
	private static double CalcThicknessFactor(LineStyle line, double lineThickness)
	{
		double maxThickness = LineStyleHelper.GetMaxLineThickness(line);
		double factor = 0;
		// Guards the division; for example, thickness 12 over a widest layer of 4 gives factor 3.
		if (maxThickness > 0)
		{
			factor = lineThickness / maxThickness;
		}

		return factor;
	}
}
}
