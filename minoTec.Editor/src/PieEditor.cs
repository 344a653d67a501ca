/*
 * Edits a pie as an arc, but after a frame control point moves it flips the pie to match the
 * resize, judged against the body box read before the base resize.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// PieEditor.
	/// </summary>
	internal class PieEditor : ArcEditor
	{
        // Custom editing functions
        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
		{
			ShapePie spie = shape as ShapePie;
			RectangleF r = spie.BodyBox;
			base.MoveFrameControlPointTo(shape, type, x, y);

			// Update ShapePie for flip
			FlipResult fr = UtilEditShape.DetermineFlipForBoxResize(r, type, x, y);
			spie.FlipShape(fr);
		}
    }
}
