/*
 * Resizes a chord by a frame control point, then flips it as decided from the original box and the
 * drag point.
 */
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;

namespace minoTec.Editor
{
	class ChordEditor : ArcEditor
	{
		protected override void MoveFrameControlPointTo(IShape shape, 
			ControlPointType type, float x, float y)
		{
			ShapeChord chord = shape as ShapeChord;
			// Read before the base resize changes the box, so the flip test compares against the
			// old bounds.
			RectangleF orgExtents = chord.BodyBox;

			base.MoveFrameControlPointTo(shape, type, x, y);

			FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(orgExtents, 
				type, x, y);
			chord.FlipShape(flip);
		} // end MoveFrameControlPointTo
	} // end class ChordEditor
} // end namespace minoTec.Editor
