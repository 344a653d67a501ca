/*
 * Runs the new-image dialog against the settings, page sizes and general settings given at
 * construction, and turns its result into an image plus canvas settings. The dialog writes its
 * choices back into the same NewImageSettings object the caller passed in, so the caller sees them
 * after an OK.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Editor;

namespace minoTec.Domain
{
    internal class NewImageController
    {
        public NewImageController(NewImageSettings settings, PageSizes systemPages, GeneralSettings generalSettings)
        {
            _settings = settings;
            _systemPageSizes = systemPages;
            _generalSettings = generalSettings;
        }

        //Prompt the new image dialog to input required data and create image.
        public void PromptNewImage(out Image img, out bool isBlankImage, out CanvasSettings canvasSettings)
        {
            // These defaults are what the caller gets on cancel: no image, isBlankImage true and a
            // fresh CanvasSettings.
            img = null;
            isBlankImage = true;
            canvasSettings = new CanvasSettings();            
            using (FormNewImage frm = new FormNewImage())
            {
                frm.Init(_systemPageSizes, _generalSettings);
                frm.SetData(_settings);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    img = frm.GetImageData();
                    frm.GetData(_settings, out isBlankImage);
                    ConfigCanvasSettings(img, _settings, canvasSettings);
                }
            }
        }

        private void ConfigCanvasSettings(Image img, NewImageSettings imgSettings, CanvasSettings canvas)
        {
            if (img == null || imgSettings == null || canvas == null)
                return;

            //Update the background color.
            canvas.BackColor.CopyFrom(imgSettings.BackgroundColor);
            
            //Update the canvas area.
            Size s = img.Size;
            // Centers the canvas box in the image: an 800x600 image with 600x400 settings gives x
            // = 100 and y = 100; if the image is smaller than the settings the offsets are
            // negative.
            int x = (s.Width - imgSettings.ImageWidth) / 2;
            int y = (s.Height - imgSettings.ImageHeight) / 2;
            int width = imgSettings.ImageWidth;
            int height = imgSettings.ImageHeight;
            canvas.Box = new Rectangle(x, y, width, height);
        }

        private NewImageSettings _settings = null;
        private PageSizes _systemPageSizes = null;
        private GeneralSettings _generalSettings = null;
    }
}
