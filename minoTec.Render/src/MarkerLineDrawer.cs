/*
 * Places copies of a marker shape at even intervals along a polyline and draws them. The
 * factor-taking entry points first reduce their geometry to a point list. Rectangles, ovals and
 * arcs go through the interpolation helpers, and closed shapes repeat their first point. These
 * entry points then scale the shared MarkerData by factor, draw, and restore it in a finally
 * block. The core DrawLine measures cumulative distances and puts markers at offset + i * spacing,
 * moving and rotating the shape for each one before drawing it.
 */
namespace minoTec.Render
{
using System.Collections.Generic;
using System.Drawing;
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;
public static class MarkerLineDrawer
{
	public static void DrawLine(Graphics g, List<PointF> pts,
								MarkerData marker)
	{
		// Null or single-point input, or a marker without a positive-size body box, draws nothing.
		int ptCount = pts?.Count ?? 0;
		if (ptCount <= 1 || !MarkerLineDrawer.NeedDrawMarker(marker))
		{
			return;
		}

		double offset = marker.Offset;
		double spacing = marker.Spacing;
		// Example: offset -3 with spacing 10 becomes 7, and offset 25 becomes 5.
		offset = MarkerLineDrawer.NormalizeOffset(spacing, offset);
		// ptDistances[k] is the length along the line up to pts[k], so the last entry is the total
		// length.
		List<double> ptDistances = MarkerLineDrawer.CalcLineDistance(pts);
		double lineLength = ptDistances[ptCount - 1];

		int i = 0, j = 1;
		double markerDistance = offset;
		double lineRotationInDegree = 0;
		bool needCalcLineRotation = true;
		// i counts the markers placed and j is the end index of the current segment. Trace for
		// (0,0),(10,0),(10,10) with offset 5 and spacing 10: the marker at 5 lands at (5,0). The
		// next distance, 15, exceeds 10, so j advances and that marker lands at (10,5). The one
		// after, 25, exceeds 20, and j runs past the end.
		while (j < ptCount && markerDistance < lineLength)
		{
			markerDistance = offset + i * spacing;
			// A marker beyond this segment's end moves on to the next segment without placing
			// anything, and the same i is retried there.
			if (markerDistance > ptDistances[j])
			{
				j++;
				needCalcLineRotation = true;
				continue;
			}

			PointF pt0 = pts[j - 1];
			PointF pt1 = pts[j];
			// d is the marker's distance from the segment start pt0.
			double d = markerDistance - ptDistances[j - 1];
			PointF pt = UtilGraphic.CalcPointOnLine(pt0, pt1, d);
			// The angle is recomputed only for the first marker on each segment, since every
			// marker on one straight segment shares it.
			if (needCalcLineRotation)
			{
				lineRotationInDegree = UtilGraphic.CalcLineAngleDegree(pt0, pt1);
			}

			MarkerLineDrawer.DrawMarkerAt(g, pt.X, pt.Y, lineRotationInDegree, marker);
			i++;
			needCalcLineRotation = false;
		}
	}

	public static void DrawLine(Graphics g, List<PointF> pts, double factor, MarkerData marker)
	{
		if (pts == null || pts.Count < 2 || factor <= 0 || !MarkerLineDrawer.NeedDrawMarker(marker))
		{
			return;
		}

		// The backup is taken before scaling, so the finally block returns the marker to its
		// unscaled values even if drawing throws.
		MarkerDataBackup backup = MarkerDataHelper.BackupData(marker);
		MarkerDataHelper.ScaleMarker(marker, factor);
		try
		{
			MarkerLineDrawer.DrawLine(g, pts, marker);
		}
		finally
		{
			MarkerDataHelper.RestoreFrom(marker, backup);
		}
	}

	public static void DrawLine(Graphics g, PointF pt0, PointF pt1,
		double thickness, double factor, MarkerData marker)
	{
		var pts = new List<PointF>()
		{
			pt0,
			pt1
		};
		MarkerLineDrawer.DrawLine(g, pts, factor, marker);
	}

	public static void DrawPolygon(Graphics g, List<PointF> pts, double factor, MarkerData marker)
	{
		if (pts == null || pts.Count < 2 || factor <= 0 || !MarkerLineDrawer.NeedDrawMarker(marker))
		{
			return;
		}

		MarkerDataBackup backup = MarkerDataHelper.BackupData(marker);
		MarkerDataHelper.ScaleMarker(marker, factor);
		try
		{
			// Copies the points and repeats the first one, so markers also run along the closing
			// edge back to the start.
			var pts2 = new List<PointF>();
			pts2.AddRange(pts);
			pts2.Add(pts[0]);
			MarkerLineDrawer.DrawLine(g, pts2, marker);
		}
		finally
		{
			MarkerDataHelper.RestoreFrom(marker, backup);
		}
	}

	public static void DrawRectangle(Graphics g, RectangleF r,
		float cornerRadius, double factor, MarkerData marker)
	{
		if (factor <= 0 || !MarkerLineDrawer.NeedDrawMarker(marker))
		{
			return;
		}

		// The rounded rectangle is traced as points and drawn as a closed loop.
		List<PointF> pts = InterpolationRoundRect.GetPoints(r, cornerRadius);
		MarkerLineDrawer.DrawPolygon(g, pts, factor, marker);
	}

	public static void DrawOval(Graphics g, RectangleF r, double factor, MarkerData marker)
	{
		if (factor <= 0 || !MarkerLineDrawer.NeedDrawMarker(marker))
		{
			return;
		}

		List<PointF> pts = InterpolationOval.GetPoints(r);
		MarkerLineDrawer.DrawPolygon(g, pts, factor, marker);
	}

	public static void DrawArc(Graphics g, RectangleF r, double angleStart,
								double angleSweep, double factor, MarkerData marker)
	{
		if (factor <= 0 || !MarkerLineDrawer.NeedDrawMarker(marker))
		{
			return;
		}

		// Arcs stay open, so they go through DrawLine rather than DrawPolygon.
		List<PointF> pts = InterpolationArc.GetPoints(r, angleStart, angleSweep);

		MarkerLineDrawer.DrawLine(g, pts, factor, marker);
	}

	private static List<double> CalcLineDistance(List<PointF> pts)
	{
		var distances = new List<double>();
		double d = 0;
		// Capacity is preset to the point count, since there is one distance per point.
		int count = distances.Capacity = pts.Count;
		distances.Add(0);
		for (int i = 1; i < count; i++)
		{
			double len = UtilGraphic.CalcDistance(pts[i - 1].X, pts[i - 1].Y,
				pts[i].X, pts[i].Y);
			d += len;
			distances.Add(d);
		}

		return distances;
	}

	private static double NormalizeOffset(double spacing, double offset)
	{
		// Maps offset into [0, spacing); the C# % operator keeps the dividend's sign, hence the
		// correction for negative values.
		offset = offset % spacing;
		if (offset < 0)
		{
			offset += spacing;
		}

		return offset;
	}

	private static void DrawMarkerAt(Graphics g, double x, double y, double lineRotation,
		MarkerData marker)
	{
		IShape shape = marker?.Shape;
		if (shape == null)
		{
			return;
		}

		// This backup holds the already scaled state, so restoring undoes only the move and
		// rotation made for this one marker.
		MarkerDataBackup backup = MarkerDataHelper.BackupData(marker);
		try
		{
			UtilShape.CenterShapeAt(shape, (float)x, (float)y);
			if (marker.RotateWithLine)
			{
				// Adds the segment angle and a quarter turn to the shape's own rotation.
				shape.Rotation = lineRotation + shape.Rotation + 90.0;
			}

			shape.Draw(g, ImageSpaceConverterHelper.DefaultImageSpaceConverter);
		}
		finally
		{
			MarkerDataHelper.RestoreFrom(marker, backup);
		}
	}

	private static bool NeedDrawMarker(MarkerData marker)
	{
		// A marker needs a shape whose body box has positive width and height.
		return (marker != null &&
				marker.Shape != null &&
				marker.Shape.BodyBox.Width > 0 &&
				marker.Shape.BodyBox.Height > 0);
	}
}
}
