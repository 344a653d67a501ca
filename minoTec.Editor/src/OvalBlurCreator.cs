/*
 * Lets the user drag out an oval drawn in the highlight style while it is created, then commits a
 * separate blur oval with the same rectangle on left release. The preview lives in _shape and the
 * blur shape in _shapeReal, and ReleaseResource disposes and clears both.
 */
using System.Windows.Forms;
using System.Drawing;

using minoTec.Interface;

using minoTec.Render;

namespace minoTec.Editor
{
    internal class OvalBlurCreator : OvalCreator
    {
        private ShapeOvalBlur _shapeReal;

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
                _shapeReal = new ShapeOvalBlur();
                _shapeReal.PicBox = _picBox;
            }
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsEditing)
            {
                CheckShapeSize();

                // The preview's rectangle is copied into the blur shape; only _shapeReal is handed
                // to FinishCreatingGraphic.
                RectangleF data = ((ShapeRectangle)_shape).GetData();
                _shapeReal.SetData(data);

                FinishCreatingGraphic(_shapeReal, null);
            }
        }
    }
}
