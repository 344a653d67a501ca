/*
 * Measures, scales, saves and restores the MarkerData that marker drawing changes in place.
 * BackupData snapshots the offset, the spacing and the shape's rotation, body box, center and
 * outline thickness. ScaleMarker multiplies the size values, and RestoreFrom writes the snapshot
 * back and recentres the shape. Callers therefore bracket any temporary change between BackupData
 * and RestoreFrom.
 */
namespace minoTec.Render
{
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
public static class MarkerDataHelper
{
	public static double GetMarkerHeight(MarkerData data)
	{
		double h = 0;
		IShape shape = (data == null) ? null : data.Shape;
		if (shape != null)
		{
			// Prefers the body box height and falls back to the extent; null data or a null shape
			// gives 0.
			h = (shape.HasBodyBox) ? shape.BodyBox.Height : shape.Extent.Height;
		}

		return h;
	}

	public static void ScaleMarker(MarkerData data, double factor)
	{
		// Negative factors are ignored, while 0 is accepted and collapses the marker.
		if (data == null || factor < 0)
		{
			return;
		}

		data.Offset *= factor;
		data.Spacing *= factor;
		MarkerDataHelper.ScaleShape(data.Shape, factor);
	}

	public static MarkerDataBackup BackupData(MarkerData data)
	{
		MarkerDataBackup backup = null;
		if (data != null)
		{
			backup = new MarkerDataBackup();
			backup.Offset = data.Offset;
			backup.Spacing = data.Spacing;
			IShape shape = data.Shape;
			if (shape != null)
			{
				// Shape fields are captured only when a shape exists; otherwise the backup keeps
				// its constructor defaults for them.
				backup.Rotation = shape.Rotation;
				backup.BodyBox = UtilShape.GetShapeOriginalBodyBox(shape);
				backup.Center = shape.Center;
				backup.OutlineThickness = shape.StyleSettings.LineSettings.Thickness;
			}
		}

		return backup;
	}

	public static void RestoreFrom(MarkerData data, MarkerDataBackup backup)
	{
		if (data == null || backup == null)
		{
			return;
		}

		data.Offset = backup.Offset;
		data.Spacing = backup.Spacing;
		IShape shape = data.Shape;
		if (shape != null)
		{
			shape.Rotation = backup.Rotation;
			UtilShape.SetShapeBodyBox(shape, backup.BodyBox);
			shape.StyleSettings.LineSettings.Thickness = backup.OutlineThickness;
			// Recentring comes last, so the snapshot's position wins over wherever setting the box
			// left the shape.
			ShapeHelper.CenterShapeAt(shape, backup.Center.X, backup.Center.Y);
		}
	}

	public static bool AssignMarkerShape(MarkerData marker, IShape shape)
	{
		if (marker == null || shape == null)
		{
			return false;
		}

		// Shapes rejected by CanBeMarker leave the marker unchanged and make the method return
		// false.
		if (!ShapeTraverseHelper.CanBeMarker(shape))
		{
			return false;
		}

		marker.AssignShape(shape);
		return true;
	}

	private static void ScaleShape(IShape shape, double factor)
	{
		if (shape == null)
		{
			return;
		}

		RectangleF box = (shape.HasBodyBox) ? shape.BodyBox : shape.Extent;
		// A box with no height is left unscaled, outline included.
		if (box.Height <= 0.0f)
		{
			return;
		}

		// Example: a 10 by 4 box with factor 1.5 becomes 15 by 6, placed at the origin; drawing
		// recentres it afterwards.
		var newBox = new RectangleF(0, 0,
									(float)(box.Width * factor),
									(float)(box.Height * factor));
		UtilShape.SetShapeBodyBox(shape, newBox);
		shape.StyleSettings.LineSettings.Thickness *= factor;
	}
}
}
