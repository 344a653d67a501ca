/*
 * While an oval blur is dragged, draws a dummy copy that is moved or reshaped by the drag instead
 * of changing the real shape; the copy is disposed after drawing, and nothing is drawn until the
 * drag has moved.
 */
using System.Windows.Forms;
using System.Drawing;

using minoTec.Utility;

using minoTec.Render;

using minoTec.Interface;

namespace minoTec.Editor
{
    internal class OvalBlurEditor : OvalEditor
    {
        public override void DrawShapeDragged(Graphics g)
        {
            if (!_dragShape.IsMoved)
                return;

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
