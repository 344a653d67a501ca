/*
 * Edits a rectangular highlighter. Only the plain frame drawing is overridden here, so the
 * transformed frame inherited from RectangleEditor still draws control points. The dragged state
 * is drawn on a temporary shape made from _shape.
 */
using minoTec.Interface;
using minoTec.Render;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// the editor for rectangular highlighter
    /// </summary>
    internal class RectangularHighlighterEditor : RectangleEditor
    {
        protected override void DrawFrame(Graphics g)
        {
            if (_supportBoundary)
            {
                RectangleF rBody = GetBodyBox();
                rBody = CoordConverterHelper.Image2View(_imageSpaceConverter, rBody);
                _selectedShapeDrawer.DrawFrame(g, rBody);
            }
        }

        /// <summary>
        /// Draws nothing before the drag moves. The whole-shape move or the control point move is
        /// applied to the shape from CreateDummyShape, which is drawn and then disposed.
        /// </summary>
        public override void DrawShapeDragged(Graphics g)
        {
            if (!_dragShape.IsMoved)
            {
                return;
            }

            // move and other editing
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
