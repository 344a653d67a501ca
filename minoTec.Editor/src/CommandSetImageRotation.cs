/*
 * Sets the image rotation angle as an undoable command. It recomputes the canvas box for the new
 * angle and zooms the picture box to full extent after both Execute and Unexecute.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// Set image rotation angle
    /// </summary>
    class CommandSetImageRotation : CommandImageOperation
    {
        protected double _rotation;

        public CommandSetImageRotation(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandSetImageRotation_Name;
            _rotation = 0;
        }

        /// <summary>
        /// Execute image rotation operation.
        /// </summary>
        public override void Execute()
        {
            _imageSettingsOld.CopyFrom(_doc.ImageSettings);
            _imageSettingsNew.CopyFrom(_doc.ImageSettings);

            _imageSettingsNew.Rotation = _rotation;

            Rectangle canvasBox = _doc.ImageSettings.CanvasSettings.Box;
            // An empty or zero-size canvas box means the whole image; for example, an 800x600
            // image gives a starting box of 0,0,800,600.
            if (canvasBox.Width <= 0 || canvasBox.Height <= 0)
                canvasBox = new Rectangle(0, 0, _picBox.ImageSize.Width, _picBox.ImageSize.Height);

            // The new box is derived from the original image size and from the old and new actual
            // rotations.
            _imageSettingsNew.CanvasSettings.Box = ImageRotationHelper.CalcCanvasBoxAfterRotation(
                _picBox.OriginalImageSize,
                canvasBox,
                _imageSettingsOld.ActualRotation,
                _imageSettingsNew.ActualRotation);

            _doc.ImageSettings.CopyFrom(_imageSettingsNew);

            _picBox.SetImageSettings(_imageSettingsNew);

            // Rotation can change the canvas dimensions, so the view is fitted again.
            _picBox.ZoomToFullExtent();
        }

        public override void Unexecute()
        {
            base.Unexecute();

            _picBox.ZoomToFullExtent();
        }

        public void SetData(double rotation)
        {
            _rotation = rotation;
        }
    }
}
