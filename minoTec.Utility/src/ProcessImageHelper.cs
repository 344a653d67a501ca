/*
 * Applies image display settings to bitmaps by working on a flat Color array read from the bitmap
 * and building a new bitmap from the result. The full pipeline runs brightness/contrast,
 * hue/saturation, negative, grayscale, sepia, emboss, flip, color replacement and rotation, in
 * that order; the ImageSimpleOptions variant uses only negative, flip, color replacement and
 * rotation. Rotations the pixel array can do are applied in place and may change width and height
 * through ref parameters. Arbitrary angles are flagged and rotated afterwards on a bitmap. The
 * NeedProcessImage overloads let callers skip the whole copy when no step applies.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class ProcessImageHelper
    {
        /// <summary>
        /// return a new process BMP
        /// </summary>
        /// <param name="srcBitmap">original image</param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static Bitmap ProcessImage(Bitmap srcBitmap, IImageDisplaySettings settings)
        {
            if (srcBitmap == null || settings == null)
                return null;

            // width and height are passed by ref because a regular rotation may change them, so
            // the new bitmap is built from the updated values, not the source's.
            Color[] vPixels = UtilBitmap.GetBitmapPixels(srcBitmap);
            int width = srcBitmap.Width;
            int height = srcBitmap.Height;
            bool needArbitraryRotation = false;
            ProcessImage(vPixels, ref width, ref height, settings, out needArbitraryRotation);
            Bitmap newBmpRegularRotated = UtilBitmap.CreateBitmapFromPixels(width, height, vPixels);
            Bitmap newBmpGenerateBitmap = newBmpRegularRotated;
            // Arbitrary angles are rotated on the intermediate bitmap using the canvas back color.
            // The intermediate is then disposed, and only the rotated bitmap is returned for the
            // caller to own.
            if (newBmpRegularRotated != null && needArbitraryRotation)
            {
                Color crBG = SimpleColor.ToDotNetColor(settings.CanvasSettings.BackColor);
                newBmpGenerateBitmap = UtilImageRotation.RotateImageInArbitraryRotation(newBmpRegularRotated, 
                    settings.ActualRotation, crBG);
                newBmpRegularRotated.Dispose();
                newBmpRegularRotated = null;
            }

            return newBmpGenerateBitmap;
        }

        /// <summary>
        /// Mirrors the steps of the full pipeline: flip and color replacement count only when
        /// HasFlip or HasData is set, and rotation counts only when the normalized angle is
        /// non-zero.
        /// </summary>
        public static bool NeedProcessImage(IImageDisplaySettings settings)
        {
            if (settings == null)
                return false;

            if (settings.BrightnessContrastAdjustment.HasValue)
                return true;
            if (settings.HueSaturationAdjustment.HasValue)
                return true;
            if (settings.IsNegative)
                return true;
            if (settings.IsGrayscale)
                return true;
            if (settings.IsSepia)
                return true;
            if (settings.EmbossSettings.UseEmboss)
                return true;
            if (settings.ImageFlip.HasFlip)
                return true;
            if (settings.ColorReplacementSettings.HasData)
                return true;
            if (NeedRotation(settings.ActualRotation))
                return true;

            return false;
        }

        /// <summary>
        /// Changes vPixels in place. Invalid input returns early with needArbitraryRotation false.
        /// Flip and color replacement are called without checking HasFlip or HasData. On return,
        /// width and height hold the dimensions after any regular rotation, and
        /// needArbitraryRotation tells the caller to rotate the bitmap itself.
        /// </summary>
        public static void ProcessImage(Color[] vPixels, ref int width, ref int height, IImageDisplaySettings settings, out bool needArbitraryRotation)
        {
            needArbitraryRotation = false;
            if (vPixels == null || settings == null || width <= 0 || height <= 0)
                return;

            // Order matters because each step reads the previous step's output; sepia, for
            // example, works on gray values when grayscale is also set.
            if (settings.BrightnessContrastAdjustment.HasValue)
            {
                UtilImageProcessing.ApplyBrightnessContract(vPixels, settings.BrightnessContrastAdjustment.Brightness, settings.BrightnessContrastAdjustment.Contrast);
            }

            if (settings.HueSaturationAdjustment.HasValue)
            {
                UtilAdjustHueSaturation.AdjustHueSaturation(vPixels, settings.HueSaturationAdjustment.Hue, settings.HueSaturationAdjustment.Saturation, settings.HueSaturationAdjustment.Lightness);
            }

            if (settings.IsNegative)
            {
                UtilImageProcessing.InvertColor(vPixels);
            }

            if (settings.IsGrayscale)
            {
                UtilImageProcessing.ApplyGrayscale(vPixels);
            }

            if (settings.IsSepia)
            {
                UtilImageProcessing.ApplySepia(vPixels);
            }

            if (settings.EmbossSettings.UseEmboss)
            {
                UtilEmbossImage.ApplyEmboss(vPixels, width, height, settings.EmbossSettings);
            }

            UtilImageFlip.FlipImage(vPixels, width, height, settings.ImageFlip);

            UtilImageReplaceColors.ReplaceColors(vPixels, settings.ColorReplacementSettings);
            Color crBG = SimpleColor.ToDotNetColor(settings.CanvasSettings.BackColor);
            RotateImage(vPixels, ref width, ref height, settings.ActualRotation, out needArbitraryRotation);
        }

        /// <summary>
        /// Runs the same steps as the full pipeline up to flip, with no color replacement or
        /// rotation, so the dimensions never change and are passed by value.
        /// </summary>
        public static void ProcessImageNoRotation(Color[] vPixels, int width, int height, IImageDisplaySettings settings)
        {
            if (vPixels == null || settings == null || width <= 0 || height <= 0)
                return;

            if (settings.BrightnessContrastAdjustment.HasValue)
            {
                UtilImageProcessing.ApplyBrightnessContract(vPixels, settings.BrightnessContrastAdjustment.Brightness, settings.BrightnessContrastAdjustment.Contrast);
            }

            if (settings.HueSaturationAdjustment.HasValue)
            {
                UtilAdjustHueSaturation.AdjustHueSaturation(vPixels, settings.HueSaturationAdjustment.Hue, settings.HueSaturationAdjustment.Saturation, settings.HueSaturationAdjustment.Lightness);
            }

            if (settings.IsNegative)
            {
                UtilImageProcessing.InvertColor(vPixels);
            }

            if (settings.IsGrayscale)
            {
                UtilImageProcessing.ApplyGrayscale(vPixels);
            }

            if (settings.IsSepia)
            {
                UtilImageProcessing.ApplySepia(vPixels);
            }

            if (settings.EmbossSettings.UseEmboss)
            {
                UtilEmbossImage.ApplyEmboss(vPixels, width, height, settings.EmbossSettings);
            }

            UtilImageFlip.FlipImage(vPixels, width, height, settings.ImageFlip);
        }

        /// <summary>
        /// Checks only the four steps that the ImageSimpleOptions pipeline performs.
        /// </summary>
        public static bool NeedProcessImage(ImageSimpleOptions settings)
        {
            if (settings == null)
                return false;

            if (settings.IsNegative)
                return true;
            if (settings.ImageFlip.HasFlip)
                return true;
            if (settings.ColorReplacementSettings.HasData)
                return true;
            if (NeedRotation(settings.Rotation))
                return true;

            return false;
        }

        /// <summary>
        /// Returns a new bitmap built from the pixel array; img is not disposed here and stays with
        /// the caller.
        /// </summary>
        public static Bitmap ProcessImage(Bitmap img, ImageSimpleOptions settings)
        {
            if (img == null || settings == null)
                return null;

            Color[] vPixels = UtilBitmap.GetBitmapPixels(img);
            int width = img.Width;
            int height = img.Height;
            ProcessImage(vPixels, ref width, ref height, settings);
            return UtilBitmap.CreateBitmapFromPixels(width, height, vPixels);
        }


        /// <summary>
        /// return a new process BMP without image cropping
        /// </summary>
        /// <param name="bmp">original image</param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static Bitmap FullProcessImage(Bitmap bmp, IImageDisplaySettings settings, Color bgColor)
        {
            Bitmap target = null;
            if (bmp == null || settings == null)
                return null;

            // Runs the no-rotation pipeline and then color replacement. Any non-zero angle,
            // regular or not, is rotated through GenerateRotatedImage with the caller's bgColor
            // rather than the canvas color, and the unrotated intermediate is disposed by the
            // using block.
            Color[] vPixels = UtilBitmap.GetBitmapPixels(bmp);
            int width = bmp.Width;
            int height = bmp.Height;
            ProcessImageNoRotation(vPixels, width, height, settings);
            UtilImageReplaceColors.ReplaceColors(vPixels, settings.ColorReplacementSettings);
            double rotation = settings.ActualRotation;
            if (NeedRotation(rotation))
            {
                using (Bitmap newBmp = UtilBitmap.CreateBitmapFromPixels(width, height, vPixels))
                {
                    target = UtilImageRotation.GenerateRotatedImage(newBmp, rotation, bgColor);
                }
            }
            else
            {
                target = UtilBitmap.CreateBitmapFromPixels(width, height, vPixels);
            }

            return target;
        }

        /// <summary>
        /// Changes vPixels in place and may change width and height for a regular rotation.
        /// </summary>
        public static void ProcessImage(Color[] vPixels, ref int width, ref int height, ImageSimpleOptions settings)
        {
            if (vPixels == null || settings == null || width <= 0 || height <= 0)
                return;

            if (settings.IsNegative)
            {
                UtilImageProcessing.InvertColor(vPixels);
            }

            UtilImageFlip.FlipImage(vPixels, width, height, settings.ImageFlip);

            UtilImageReplaceColors.ReplaceColors(vPixels, settings.ColorReplacementSettings);

            // The arbitrary-rotation flag is discarded, so only rotations done on the pixel array
            // take effect in this path.
            bool bNeedArbitraryRotation = false;
            RotateImage(vPixels, ref width, ref height, settings.Rotation, out bNeedArbitraryRotation);
        }

        /// <summary>
        /// Normalizes the angle with UtilValue and reports a rotation only when the result is not
        /// identical to 0.
        /// </summary>
        private static bool NeedRotation(double rotation)
        {
            rotation = UtilValue.NormalizeRotation(rotation);
            return !UtilValue.DoubleValueIdentical(rotation, 0);
        }

        /// <summary>
        /// Regular angles rotate the bitmap in place. Other angles produce a new bitmap, dispose
        /// the old one and return the new one through ref, so callers must not keep the old
        /// reference.
        /// </summary>
        private static void RotateImage(ref Bitmap bmp, double rotation, Color crBG)
        {
            if (bmp == null)
                return;

            if (UtilImageRotation.IsRegularRotation(rotation))
            {
                UtilImageRotation.ApplyRegularRotationOnImage(bmp, rotation);
            }
            else
            {
                Bitmap bmpTemp = UtilImageRotation.GenerateRotatedImage(bmp, rotation, crBG);
                bmp.Dispose();
                bmp = bmpTemp;
            }
        }

        /// <summary>
        /// Dispatches on UtilValue's rotation type: None leaves the pixels alone, Arbitrary only
        /// sets the flag for the caller, and any other type is applied to the array, updating width
        /// and height.
        /// </summary>
        private static void RotateImage(Color[] vPixels, ref int width, ref int height, double rotation, out bool needArbitraryRotation)
        {
            RotationType rotationType = UtilValue.DetermineRotationType(rotation);
            needArbitraryRotation = false;
            switch (rotationType)
            {
                case RotationType.Arbitrary:
                    needArbitraryRotation = true;
                    break;
                case RotationType.None:
                    break;
                default:
                    UtilImageRotation.ApplyRegularRotationOnImage(vPixels, ref width, ref height, rotation);
                    break;
            }
        }
    }
}
