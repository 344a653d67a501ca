/*
 * Builds a chord shape while the user drags out a box: the shape is created on demand with default
 * settings, its bounds follow the dragged corners, and its start angle is mirrored to suit the
 * drag direction.
 */
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;
using minoTec.Interface;

namespace minoTec.Editor
{
	class ChordCreator : ArcCreator
	{
		protected override void UpdateShapeData()
		{
			ShapeChord chord = _shape as ShapeChord;
			chord.SetData(_left, _top, _right, _bottom);

			double orgStartAngle = Constants.DefaultChordStartAngle;
			// This is start plus sweep, the default end angle; a one-axis flip starts from its
			// mirror, while a flip on both axes mirrors the start angle itself.
			double orgSweepAngle = Constants.DefaultChordStartAngle + Constants.DefaultChordSweepAngle;
			FlipResult result = UtilFlip.DetermineFlipResultForBox(_left, _top, _right, _bottom);
			switch (result)
			{
				case FlipResult.FlipX:
					chord.StartAngle = UtilFlip.HorizontalFlipAngle(orgSweepAngle);
					break;
				case FlipResult.FlipY:
					chord.StartAngle = UtilFlip.VerticalFlipAngle(orgSweepAngle);
					break;
				case FlipResult.FlipXY:
					chord.StartAngle = UtilFlip.XYFlipAngle(orgStartAngle);
					break;
				default:
					chord.StartAngle = orgStartAngle;
					break;
			}
		} // end UpdateShapeData

		protected override void CheckShapeObject()
		{
			if(_shape == null)
			{
				_shape = new ShapeChord();
				SetDefaultSettingsForShape();
			}
		} // end CheckShapeObject

	} // end class ChordCreator
} // end namespace minoTec.Editor
