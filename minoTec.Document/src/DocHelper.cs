/*
 * Builds default canvas and display settings from an image and reports whether a document's canvas
 * is transparent. Canvas defaults come from the image's pixel format and size. Width and height
 * are swapped when the EXIF orientation shows the picture is turned by a quarter.
 * UpdateCanvasSettingsWithImage and ConstructDefaultDisplaySettings both call
 * ConstructDefaultCanvasSettings and copy its result into existing settings with CopyFrom.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Document
{
    public class DocHelper
    {
        public static void UpdateCanvasSettingsWithImage(IImageDisplaySettings settings, Image img)
        {
            if (settings != null && settings.CanvasSettings != null && img != null)
            {
                CanvasSettings curSettings = ConstructDefaultCanvasSettings(img);
                settings.CanvasSettings.CopyFrom(curSettings);
            }
        }

        public static CanvasSettings ConstructDefaultCanvasSettings(Image img)
        {
            if (img == null)
            {
                return null;
            }
            CanvasSettings curSetting = new CanvasSettings();

            // Only 32-bit ARGB sets IsTransparent here; other pixel formats, including other alpha
            // formats, do not set it.
            if (img.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                curSetting.IsTransparent = true;
            }

            int nWidth = img.Size.Width;
            int nHeight = img.Size.Height;
            // Example: a 4000 by 3000 photo tagged RotateRight90 gives a 3000 by 4000 canvas,
            // which matches the picture as shown upright.
            if (ImageNeedRotation(img))
            {
                curSetting.SetSize(nHeight, nWidth);
            }
            else
            {
                curSetting.SetSize(nWidth, nHeight);
            }

            return curSetting;
        }

        public static IImageDisplaySettings ConstructDefaultDisplaySettings(Image img)
        {
            if (img == null)
            {
                return null;
            }

            ImageDisplaySettings curSetting = new ImageDisplaySettings();
            CanvasSettings canvasSetting = ConstructDefaultCanvasSettings(img);
            curSetting.CanvasSettings.CopyFrom(canvasSetting);

            return curSetting;
        }

        /// <summary>
        /// Returns false when the document, its image settings or its canvas settings are null.
        /// </summary>
        public static bool IsBackgroundTransparent(IPicDocument picDoc)
        {
            bool bTransparent = false;

            if (picDoc != null && picDoc.ImageSettings != null && picDoc.ImageSettings.CanvasSettings != null)
            {
                return picDoc.ImageSettings.CanvasSettings.IsTransparent;
            }
            return bTransparent;
        }

        // Private functions
        private static bool ImageNeedRotation(Image img)
        {
            bool bNeedRotation = false;
            if (img == null)
            {
                return false;
            }

            ImageBasicMetaData basicMetaData = new ImageBasicMetaData();
            UtilImageBasicMetaData.ReadBasicMetaData(img, basicMetaData);
            ExifImageOrientation orientation = basicMetaData.ImageExifOrientation;
            // Only these four quarter-turn orientations swap the sides; any other value keeps
            // width and height in their original order.
            if (orientation == ExifImageOrientation.VerticalFlipRotateRight90 ||
                orientation == ExifImageOrientation.RotateRight90 ||
                orientation == ExifImageOrientation.HorizontalFlipRotateRight90 ||
                orientation == ExifImageOrientation.RotateLeft90)
            {
                bNeedRotation = true;
            }

            return bNeedRotation;
        }


    }
}
