/*
 * Creates a rectangular pixelation. A styled ShapeRectangle shows the outline while dragging. On
 * release its box is copied into a ShapeRectangularPixelation, which is finished directly with no
 * dialog. The pixelation shape is created together with the outline and is given the picture box.
 */
using minoTec.Interface;
using minoTec.Render;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// rectangular pixelation creaor
    /// </summary>
    internal class RectangularPixelationCreator : RectangleCreator
    {
        /// <summary>
        /// Created in CheckShapeObject at the start of a drag and reused by later drags until
        /// ReleaseResource.
        /// </summary>
        private ShapeRectangularPixelation _shapeReal = null;
        /// <summary>
        /// Disposes both the outline and the pixelation shape and nulls them, so CheckShapeObject
        /// recreates them.
        /// </summary>
        public override void ReleaseResource()
        {
            if (_shape != null)
            {
                // _shape is an auxiliary object of user manual editing, dispose it now.
                (_shape as System.IDisposable).Dispose();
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
                _shape = new ShapeRectangle();
                EditorHelper.ConfigHighlightStyleForShape(_shape);
            }

            // The pixelation shape is given _picBox when it is created.
            if (_shapeReal == null)
            {
                _shapeReal = new ShapeRectangularPixelation();
                _shapeReal.PicBox = _picBox;
            }
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsEditing)
                {
                    // CheckShapeSize runs first, so a click without drag sends the default 120 by
                    // 90 box to the pixelation shape.
                    CheckShapeSize();

                    RectangleF rSrc = (_shape as ShapeRectangle).GetData();
                    _shapeReal.SetData(rSrc);

                    FinishCreatingGraphic(_shapeReal, null);
                }
            }
        }
    }
}
