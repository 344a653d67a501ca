/*
 * Creates a cloud shape from a dragged box, storing the box and the flip implied by the drag
 * direction, and gives a click without a drag a default size.
 */
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;
using minoTec.Interface;

namespace minoTec.Editor
{
	class CloudCreator : RectangleCreator
	{
		protected override void CheckShapeObject()
		{
			if(_shape == null)
			{
				_shape = new ShapeCloud();
				SetDefaultSettingsForShape();
			}
		} // end CheckShapeObject

		protected override void UpdateShapeData()
		{
			ShapeCloud cloud = (ShapeCloud)_shape;
			RectangleF rect = UtilGraphic.ConstructRectangle(_left, _top, _right, _bottom);
			cloud.SetData(rect);

			FlipResult result = UtilFlip.DetermineFlipResultForBox(_left, _top, _right, _bottom);
			cloud.CurrentFlip = result;
		} // end UpdateShapeData

		protected override void CheckShapeSize()
		{
			// When the mouse never moved, the cloud gets a fixed 120 by 90 extent anchored at
			// _xImageOrg, _yImageOrg.
			if(_shape != null && !_mouseMoved)
			{
				RectangleF rect = new RectangleF(_xImageOrg, _yImageOrg, 120, 90);
				_shape.Extent = rect;
			}
		} // end CheckShapeSize

	} // end class CloudCreator
} // end namespace minoTec.Editor
