/*
 * Tool that places an image: it shows a crosshair while the pointer moves. On a left-button
 * release it asks the service for an image file. If no bytes come back, the operation is
 * cancelled. Otherwise a ShapeImage is built from the file's name and bytes, placed at the clamped
 * click point and sized to the image. FinishCreatingGraphic is called after either branch.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Editor
{
    internal class ImageCreator : ShapeCreator
    {
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is set again on every move.
            Cursor cs = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            SetCursor(cs);
        }        

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string fileName;
                byte[] imageBytes;
                _service.ChooseOpenImage(out fileName, out imageBytes);

                // A null byte array is treated as no image chosen.
                if (imageBytes == null)
                {
                    Cancel();
                }
                else
                {
                    this._shape = new ShapeImage();

                    // Only the file name part of the chosen path is stored with the image data.
                    this._shape.UpdateImageData(System.IO.Path.GetFileName(fileName), imageBytes);

                    float xImage = 0;
                    float yImage = 0;

                    // The click is converted from view to image coordinates and clamped before it
                    // becomes the image's origin.
                    FromViewToImage(e.X, e.Y, out xImage, out yImage);
                    ConstrainMovement(ref xImage, ref yImage);

                    (this._shape as ShapeImage).SetOrgiginPosition(xImage, yImage);
                    (this._shape as ShapeImage).UpdateSizeWithImage();
                }

                this.FinishCreatingGraphic(_shape);
            }
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeImage();
                SetDefaultSettingsForShape();
            }
        }
    }
}
