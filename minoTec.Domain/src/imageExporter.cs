using System.Drawing;
using System.Drawing.Imaging;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    /// <summary>
    /// Renders the current picture box document into a new bitmap of any size and writes it to a
    /// file.
    /// </summary>
    class ImageExporter
    {
        private IPicBox _picBox;
        private IPicDocument _picDoc;

        /// <summary>
        /// Initialize the ImageExporter with picBox and picDoc.
        /// So, this object can export image based on the picBox and picDoc.
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="picDoc"></param>
        public void Init(IPicBox picBox, IPicDocument picDoc)
        {
            _picBox = picBox;
            _picDoc = picDoc;
        }

        /// <summary>
        /// Export image with the specified size and quality.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        public bool ExportImageToFile(string file, int width, int height, int quality)
        {
            Bitmap bitmapOutput = null;
            bool isSucceeded = false;

            // Zero or negative sizes are refused before a Bitmap constructor could throw.
            if ((width <= 0) || (height <= 0))
            {
                return false;
            }

            //Though the width and height are adjustable by users, 
            //pixel format is determined by the output file.
            PixelFormat pixelFormat = UtilImageFormat.DecidePixelFormatForOutputFile(file, /* use default pixel format */true);
            // The bitmap is disposed when the block ends, including after an exception from
            // saving; such exceptions still pass to the caller.
            using (bitmapOutput = new Bitmap(width, height, pixelFormat))
            {
                using (Graphics g = Graphics.FromImage(bitmapOutput))
                {
                    PicBoxHelper.DrawImage(_picBox, _picDoc, g, new Rectangle(0, 0, width, height));
                }

                //set original resolution to output Bitmap before saving.
                SetImageInfo(_picBox.GetImage(), bitmapOutput);
                
                //save meta data to an image file:
                //Just support JPG image file to store meta data
                //because JPG is more popular in app's situation.
                if (UtilAppImage.GetImageType(file) == ImageType.Jpeg)
                {
                    var propertyItems = _picBox.GetOriginalImagePropertyItems();
                    ImagePropertyHelperForExporter.SetImageMetaDataToDestImage(_picBox.GetImage(), propertyItems, bitmapOutput);
                }

                // Quality is passed to the writer; for non-JPG formats how it is used depends on
                // that writer.
                UtilAppImage.ExportImageToFile(bitmapOutput, file, quality);
                isSucceeded = true;
            }

            return isSucceeded;
        }

        /// <summary>
        /// Copies the source DPI so the exported file keeps the canvas's physical size; Export
        /// image uses it too.
        /// </summary>
        internal static void SetImageInfo(Image imgSrc, Bitmap bmp)
        {
            float horRes = imgSrc.HorizontalResolution;
            float verRes = imgSrc.VerticalResolution;
            // A bitmap made in memory may carry no DPI (0), which SetResolution refuses.
            if (horRes > 0 && verRes > 0)
            {
                bmp.SetResolution(horRes, verRes);
            }
        }
    }
}
