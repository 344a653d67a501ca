/*
 * Resizes a cloud by a frame control point, then flips it as determined from the pre-resize box
 * and the drag point.
 */
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;

namespace minoTec.Editor
{
	class CloudEditor : RectangleEditor
	{
		protected override void MoveFrameControlPointTo(IShape shape, 
			ControlPointType type, float x, float y)
		{
			ShapeCloud cloud = shape as ShapeCloud;
			// Read before the base resize so the flip test sees the old bounds.
			RectangleF orgExtents = cloud.BodyBox;

			base.MoveFrameControlPointTo(shape, type, x, y);

			FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(orgExtents, 
				type, x, y);
			cloud.FlipShape(flip);
		} // end MoveFrameControlPointTo
	} // end class CloudEditor
} // end namespace minoTec.Editor
