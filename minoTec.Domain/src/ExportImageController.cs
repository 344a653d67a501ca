/*
 * Renders the picture box's canvas together with its document into GDI+ bitmaps, and sends them to
 * a file, the clipboard or a JPEG stream. Export runs two steps over one shared ExportFileData:
 * choosing a file through the save dialog, then validating its image type. It writes the file only
 * if both steps pass. For file output, transparency is drawn only when the document background is
 * transparent and the chosen pixel format is 32bpp ARGB. Clipboard regions and the JPEG stream use
 * 24bpp bitmaps filled with a background first. PNG files also receive the original image's
 * property items.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class ExportImageController : IImageExporter
    {
        private SaveFileDialog _saveFileDialog;
        private ImageType[] _typesSupported;
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private IWin32Window _frmOwner;

        public ExportImageController(IPicBox picBox, IPicDocument picDoc, IWin32Window frmOwner)
        {
            // One array feeds both the dialog setup and the validation step, so these are the
            // formats the dialog step and the validation step are given.
            _typesSupported = new[] { ImageType.Jpeg, ImageType.MetaFile, ImageType.Png, ImageType.Tiff, };
            _saveFileDialog = new SaveFileDialog();
            ConfigSaveFileDialog();
            _picBox = picBox;
            _picDoc = picDoc;
            _frmOwner = frmOwner;
        }

        private void ConfigSaveFileDialog()
        {
            UtilDialog.InitImageFileSaveDialog(_saveFileDialog, _typesSupported);
            _saveFileDialog.Title = Properties.Resources.ExportImageController_DialogTitle;
            _saveFileDialog.InitialDirectory = UtilPath.DataPath;
            _saveFileDialog.AddExtension = true;
            _saveFileDialog.CheckPathExists = true;
            // CheckFileExists is off because a save target usually does not exist yet, and
            // OverwritePrompt asks before an existing file is replaced.
            _saveFileDialog.CheckFileExists = false;
            _saveFileDialog.OverwritePrompt = true;
            _saveFileDialog.ValidateNames = true;
        }

        /// <summary>
        /// Draws the whole canvas at canvas size in 32bpp ARGB. It returns null when either canvas
        /// dimension is 0 or less, which the clipboard export turns into false.
        /// </summary>
        private Bitmap GetBitmapFromControl()
        {
            int w = _picBox.CanvasSize.Width;
            int h = _picBox.CanvasSize.Height;
            if (w <= 0 || h <= 0)
            {
                return null;
            }
            var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp))
            {
                PicBoxHelper.DrawImage(_picBox, _picDoc, g);
            }

            ImageExporter.SetImageInfo(_picBox.GetImage(), bmp);
            return bmp;
        }

        /// <summary>
        /// Draws only region r onto a 24bpp bitmap that is first cleared with crBackground, which
        /// colors whatever the drawing leaves uncovered.
        /// </summary>
        private Bitmap GetBitmapFromControl(Rectangle r, Color crBackground)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return null;
            }

            var bmp = new Bitmap(r.Width, r.Height, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(crBackground);
                PicBoxHelper.DrawImage(_picBox, _picDoc, g, r);
            }
            ImageExporter.SetImageInfo(_picBox.GetImage(), bmp);
            return bmp;
        }

        /// <summary>
        /// A transparent background becomes white, since the 24bpp clipboard bitmap cannot hold
        /// alpha. Otherwise the canvas back color is converted from the document's SimpleColor.
        /// </summary>
        private void FillWithBackGroundColor(Graphics g, IPicDocument picDoc)
        {
            if (DocHelper.IsBackgroundTransparent(picDoc))
            {
                g.Clear(Color.White);
            }
            else
            {
                g.Clear(SimpleColor.ToDotNetColor(picDoc.ImageSettings.CanvasSettings.BackColor));
            }
        }

        /// <summary>
        /// Steps move i forward, back or to 0 until they run out or one returns Terminate. Trace:
        /// step 0 returns NextStep, so i becomes 1; step 1 returns NextStep, so i becomes 2 and the
        /// loop ends. If step 1 returns PrviousStep, the file dialog runs again. If any step
        /// returns Terminate, i stays below nStep and false is returned.
        /// </summary>
        public bool Export(string strOrgFile)
        {
            var nStep = 2;
            bool bAnswer = false;

            var data = new ExportFileData();
            var steps = new IProcessStep[nStep];
            steps[0] = new StepSpecifyFile(data, _saveFileDialog, strOrgFile, _typesSupported, _frmOwner);
            steps[1] = new StepValidateImageType(data, _typesSupported);

            bool cont = true;
            var i = 0;
            while (i < nStep && cont)
            {
                switch (steps[i].Process())
                {
                    case ProcessStepResult.NextStep:
                        i++;
                        break;
                    case ProcessStepResult.PrviousStep:
                        i--;
                        break;
                    case ProcessStepResult.Restart:
                        i = 0;
                        break;
                    case ProcessStepResult.Terminate:
                        cont = false;
                        break;
                }
            }

            // Reached with i equal to nStep only after the last step returned NextStep.
            if (i >= nStep)
            {
                bAnswer = ExportImage(data);
            }

            return bAnswer;
        }

        /// <summary>
        /// Renders the full canvas at canvas size into the format the file name calls for. It
        /// returns true unless drawing or saving throws.
        /// </summary>
        public bool ExportImage(ExportFileData data)
        {
            Bitmap bmp = null;
            bool bAnswer = false;
            bool bHasAlpha = DocHelper.IsBackgroundTransparent(_picDoc);

            var nWidth = _picBox.CanvasSize.Width;
            var nHeight = _picBox.CanvasSize.Height;
            var pixelFormat = UtilImageFormat.DecidePixelFormatForOutputFile(data.File, true);
            // Alpha is drawn only with a 32bpp ARGB format, so a transparent background saved in
            // any other format is drawn without it.
            if (pixelFormat != PixelFormat.Format32bppArgb)
            {
                bHasAlpha = false;
            }

            using (bmp = new Bitmap(nWidth, nHeight, pixelFormat))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    PicBoxHelper.DrawImage(_picBox, _picDoc, g, bHasAlpha);
                }
                ImageExporter.SetImageInfo(_picBox.GetImage(), bmp);

                // Only PNG output gets the original property items copied before saving.
                if (data.ImageType == ImageType.Png)
                {
                    var metainfos = _picBox.GetOriginalImagePropertyItems();
                    ImagePropertyHelperForExporter.SetImageMetaDataToDestImage(_picBox.GetImage(), metainfos, bmp);
                }
                UtilAppImage.ExportImageToFile(bmp, data.File);
                return true;
            }
        }

        public bool ExportImageToClipboard()
        {
            bool answer = false;
            using (Bitmap bmp = GetBitmapFromControl())
            {
                if (bmp == null)
                {
                    return false;
                }
                UtilClipBoard.CopyBitmapToClipboard(bmp);
                return true;
            }
        }

        /// <summary>
        /// With intersectWithCanvas, r is clipped to CanvasBox; r is a copied struct, so the
        /// caller's rectangle stays unchanged. A rectangle with no overlap, or one 1 pixel or less
        /// in either dimension after clipping (such as 1×50), returns false.
        /// </summary>
        public bool ExportImageToClipboard(Rectangle r, bool intersectWithCanvas = false)
        {
            Bitmap bmp = null;
            bool answer = false;

            if (intersectWithCanvas)
            {
                var rcCanvas = _picBox.CanvasBox;
                if (!r.IntersectsWith(rcCanvas))
                {
                    return false;
                }
                r.Intersect(rcCanvas);
            }
            if (r.Width <= 1 || r.Height <= 1)
            {
                return false;
            }

            using (bmp = new Bitmap(r.Width, r.Height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    FillWithBackGroundColor(g, _picDoc);
                    PicBoxHelper.DrawImageRegion(_picBox, _picDoc, g, r);
                }
                ImageExporter.SetImageInfo(_picBox.GetImage(), bmp);
                UtilClipBoard.CopyBitmapToClipboard(bmp);
                return true;
            }
        }

        /// <summary>
        /// Scales the canvas into a width×height rectangle. The pixel format is chosen from the
        /// file name and the background's transparency, and quality is passed on to the file
        /// writer.
        /// </summary>
        public bool ExportImageToFile(string file, int width, int height, int quality)
        {
            Bitmap bmp = null;
            bool answer = false;
            bool bHasAlpha = DocHelper.IsBackgroundTransparent(_picDoc);

            if (width <= 0 || height <= 0)
            {
                return false;
            }

            var pixelFormat = UtilImageFormat.DecidePixelFormatForOutputFile(file, bHasAlpha);
            if (pixelFormat != PixelFormat.Format32bppArgb)
            {
                bHasAlpha = false;
            }

            using (bmp = new Bitmap(width, height, pixelFormat))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    PicBoxHelper.DrawImage(_picBox, _picDoc, g, new Rectangle(0, 0, width, height), bHasAlpha);
                }
                ImageExporter.SetImageInfo(_picBox.GetImage(), bmp);

                if (UtilAppImage.GetImageType(file) == ImageType.Png)
                {
                    var metainfos = _picBox.GetOriginalImagePropertyItems();
                    ImagePropertyHelperForExporter.SetImageMetaDataToDestImage(_picBox.GetImage(), metainfos, bmp);
                }
                UtilAppImage.ExportImageToFile(bmp, file, quality);
                return true;
            }
        }

        /// <summary>
        /// Uses the canvas size as the output size and reports it back through the out parameters.
        /// </summary>
        public bool ExportImageToFile(string file, out int width, out int height, int quality = Constants.DefaultJpegQuality)
        {
            width = _picBox.CanvasSize.Width;
            height = _picBox.CanvasSize.Height;
            return ExportImageToFile(file, width, height, quality);
        }

        /// <summary>
        /// The requested size is first shrunk to the canvas aspect ratio. The background is cleared
        /// to white because JPEG has no alpha, and the bitmap is encoded with the given quality.
        /// </summary>
        public bool ExportJpegImageToStream(int width, int height, Stream output, int quality = Constants.DefaultJpegQuality)
        {
            bool answer = false;
            if (!DetermineActualImageSize(ref width, ref height))
            {
                return false;
            }

            using (var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    PicBoxHelper.DrawImage(_picBox, _picDoc, g, new Rectangle(0, 0, width, height));

                    var encoder = UtilImage.GetEncoderInfo("image/jpeg");
                    using (var encoderParams = UtilImage.ConstructJpegEncoderParameters(quality))
                    {
                        bmp.Save(output, encoder, encoderParams);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Fits the canvas aspect ratio inside the preferred box, shrinking one side with rounding.
        /// Example: preferred 400×300 (ratio 0.75) and canvas 800×800 (ratio 1.0) give width
        /// 300/1.0+0.5, so 300×300. A canvas of 1000×500 (ratio 0.5) gives height 400×0.5+0.5 =
        /// 200.5, so 400×200. It returns false, leaving the values unchanged, when a preferred or
        /// canvas dimension is 0 or less.
        /// </summary>
        private bool DetermineActualImageSize(ref int preferredWidth, ref int preferredHeight)
        {
            if (preferredWidth <= 0 || preferredHeight <= 0)
            {
                return false;
            }

            var actualWidth = _picBox.CanvasSize.Width;
            var actualHeight = _picBox.CanvasSize.Height;
            if (actualWidth <= 0 || actualHeight <= 0)
            {
                return false;
            }

            var preferredRatio = (double)preferredHeight / preferredWidth;
            var actualRatio = (double)actualHeight / actualWidth;
            if (actualRatio > preferredRatio)
            {
                preferredWidth = (int)(preferredHeight / actualRatio + 0.5);
            }
            else
            {
                preferredHeight = (int)(preferredWidth * actualRatio + 0.5);
            }
            return true;
        }
    }
}
