/*
 * Lets the user drag out an oval shown in the highlight style, then on left release commits a
 * separate pixelation oval taking the preview's rectangle. The preview (_shape) and the pixelation
 * shape (_shapeReal) are both disposed and cleared by ReleaseResource.
 */
using System.Windows.Forms;
using System.Drawing;

using minoTec.Interface;

using minoTec.Render;

namespace minoTec.Editor
{
    internal class OvalPixelationCreator : OvalCreator
    {
        private ShapeOvalPixelation _shapeReal;

        public override void ReleaseResource()
        {
            if (_shape != null)
            {
                _shape.Dispose();
                _shape = null;
            }
            if (_shapeReal != null)
            {
                _shapeReal.Dispose();
                _shapeReal = null;
            }
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeOval();
                EditorHelper.ConfigHighlightStyleForShape(_shape);
            }

            if (_shapeReal == null)
            {
                _shapeReal = new ShapeOvalPixelation();
                _shapeReal.PicBox = _picBox;
            }
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsEditing)
            {
                CheckShapeSize();

                // Only the pixelation shape is finished as the new graphic; the preview just
                // supplies its rectangle.
                RectangleF data = ((ShapeOval)_shape).GetData();
                _shapeReal.SetData(data);

                FinishCreatingGraphic(_shapeReal, null);
            }
        }
    }
}
