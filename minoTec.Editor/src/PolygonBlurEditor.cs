/*
 * Draws the drag preview for blur polygons. Once the drag has moved, the whole-shape move or
 * control-point move is applied to the shape from CreateDummyShape rather than to _shape; that
 * shape is drawn and then disposed.
 */
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

using Graphics = System.Drawing.Graphics;
using PointF = System.Drawing.PointF;

namespace minoTec.Editor
{
	class PolygonBlurEditor : PolygonEditor
	{
		public override void DrawShapeDragged(Graphics g)
		{
			if (!_dragShape.IsMoved) { return; }

			using (IShape dummyShape = SpecialShapeHelper.CreateDummyShape(_shape))
			{
				if (_dragShape.DragOperation == DragOperation.MoveWhole)
				{
					MoveShape(dummyShape);
				}
				else
				{
					MoveControlPoint(dummyShape, _currentControlPoint);
				}

				dummyShape.Draw(g, _imageSpaceConverter);
			}
		}
	}
}
