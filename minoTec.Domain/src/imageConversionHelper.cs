/*
 * Converts one source image file into a new bitmap according to batch conversion options, and can
 * save the result to a computed output path. ConvertImage reads the file and its metadata, then
 * computes the target size, swapping width and height when the EXIF orientation involves a quarter
 * turn. It creates an output bitmap, passes the source to an orientation rotator when auto
 * orientation is on, and draws it scaled or cropped. After drawing, it applies color inversion and
 * writes the orientation tag. Failures are reported through the strErr out parameter rather than
 * thrown. ConvertImageToNewFile runs ConvertImage, builds the file name from the prefix, source
 * name, appendix and output type, exports the bitmap and disposes it.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    class ImageConversionHelper
    {
        /// <summary>
        /// Convert an image from source file and its conversion settings, 
        /// then return the newly generated image.
        /// So that, both sourceFile and conversion settings are required parameters to 
        /// this convert function.
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="settings"></param>
        /// <param name="bmp"></param>
        /// <param name="strErr"></param>
        public static void ConvertImage(string sourceFile, 
            BatchImageConversionSettings settings,
            out Bitmap bmp, out string strErr)
        {
            // The bitmap and stream produced by ReadImageFromFile belong to this method and are
            // released in the finally block on every path, including early returns.
            Bitmap bmpInUse = null;
            Stream streamInUse = null;

            // The out parameters are reset first, so every early return leaves bmp null or strErr
            // set.
            bmp = null;
            strErr = string.Empty;
            ImageBasicMetaData metaData = new ImageBasicMetaData();
            try
            {
                if (!UtilImage.ReadImageFromFile(sourceFile, out bmpInUse, out streamInUse ,null))
                {
                    strErr = "Failed to read '" + sourceFile + "'.";
                    return;
                }
                // A readable file that yields a null bitmap or one with zero width or height is
                // reported as empty rather than converted.
                if (null == bmpInUse || (bmpInUse.Width <= 0) || (bmpInUse.Height <= 0))
                {
                    strErr = "Image '" + sourceFile + "' is empty.";
                    return;
                }

                //READ basic meta data of the image
                UtilImageBasicMetaData.ReadBasicMetaData(bmpInUse, metaData);

                //calculate output image size
                Size outputSize = DetermineOutputImageSize(bmpInUse, metaData, settings.Options);

                //generate a destination bitmap with specified width, height and pixel format 
                //according to the original image pixel format
                PixelFormat pixelFormat = DeterminePixelFormatForOutputBitmap(bmpInUse.PixelFormat);
                // The caller owns this bitmap. If a later step throws, bmp stays non-null while
                // strErr holds the exception text, so callers must check both.
                bmp = new Bitmap(outputSize.Width, outputSize.Height, pixelFormat);


                //some original image need to rotate 90 degree to be normal or horizontal display,
                //so check rotation for the condition.
                CheckRotationForImage(bmpInUse, settings.Options.AutoOrientation);

                //draw new image 
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    //resize image, crop image
                    OutputImage(bmpInUse, g, settings.Options.ResizeSettings, outputSize);

                    //apply effect to output image, such as color inversion
                    ApplyEffectToBitmap(bmp, settings.Options);

                    //write meta data to the output image
                    SetMetaDataForBitmap(bmp, metaData, settings.Options);
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes its full text in strErr. The method itself never throws.
                strErr = ex.ToString();
            }
            finally
            {
                // The source bitmap is disposed before the stream it was read from.
                if (null != bmpInUse)
                {
                    bmpInUse.Dispose();
                }
                if (null != streamInUse)
                {
                    streamInUse.Dispose();
                }
            }
        }

        /// <summary>
        /// Convert source image into output image file,
        /// returns true for success, false for failure.
        /// 
        /// The destination file will be constructed according these parameters:
        /// sourceImageInfo, output format, output folder, file prefix and file appendix.
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="sourceImageInfo"></param>
        /// <param name="settings"></param>
        /// <param name="strErr"></param>
        /// <returns></returns>
        public static bool ConvertImageToNewFile(string sourceFile, 
                            SourceImageFileInfo sourceImageInfo,
                            BatchImageConversionSettings settings,
                            out string strErr)
        {
            bool isSuccess = false;
            Bitmap bmp = null;

            try
            {
                // bmp is checked together with strErr because a failure after the output bitmap
                // was created leaves both set. The finally block below still disposes that bitmap.
                ConvertImage(sourceFile, settings, out bmp, out strErr);
                if (null == bmp || !string.IsNullOrEmpty(strErr))
                {
                    return false;
                }

                string outputFilePath;
                ImageType imageType;
                // The image type chosen here comes from the source file's ImageType and the
                // requested output format.
                ConstructOutputFile(sourceImageInfo, 
                    settings.DestinationImageFormat, 
                    settings.DestinationFolder, 
                    settings.Options.FileNamePrefix, 
                    settings.Options.FileNameAppendix,
                    out outputFilePath, out imageType);

                UtilAppImage.ExportImageToFile(bmp, outputFilePath);
                isSuccess = true;
            }
            finally
            {
                if (null != bmp)
                {
                    bmp.Dispose();
                }
            }
            return isSuccess;
        }

        private static void ConstructOutputFile(
            SourceImageFileInfo sourceFile, OutputImageFormat outputFormat,
            string outputFolder, string filePrefix, string fileAppendix,
            out string strOutputFile, out ImageType type)
        {
            //Trim blanks for file prefix and file appendix
            if (!string.IsNullOrEmpty(filePrefix))
            {
                // Null or empty prefix and appendix are left as they are. In the concatenation
                // below, null contributes nothing.
                filePrefix = filePrefix.Trim();
            }
            if (!string.IsNullOrEmpty(fileAppendix))
            {
                fileAppendix = fileAppendix.Trim();
            }

            // For example, prefix " new_" trimmed to "new_", source name "photo" and appendix "_s"
            // give "new_photo_s" before the type-specific name is formed.
            string fileName = filePrefix + sourceFile.FileName + fileAppendix;
            type = GetOutputImageType(sourceFile.ImageType, outputFormat);
            string file = UtilImageFileName.GetImageFileName(fileName, type);

            // Keeps the source's relative subfolder under the output folder, so the input tree
            // layout is mirrored.
            string subFolder = Path.Combine(outputFolder, sourceFile.SubFolder);
            strOutputFile = Path.Combine(subFolder, file);
        }

        private static ImageType GetOutputImageType(string sourceImageFile, OutputImageFormat outputFormat)
        {
            ImageType soureImageType = UtilAppImage.GetImageType(sourceImageFile);
            return GetOutputImageType(soureImageType, /* source image type */
                                        outputFormat); /* destination image type */
        }

        private static ImageFormat GetOutputImageFormat(string sourceImageFile, OutputImageFormat outputFormat)
        {
            ImageType soureImageType = UtilAppImage.GetImageType(sourceImageFile);
            return GetOutputImageFormat(soureImageType, /* source image type */
                                        outputFormat); /* destination image type */
        }

        /// <summary>
        /// SameAsOriginal passes the source type through unchanged. Any format not listed falls
        /// back to Png.
        /// </summary>
        private static ImageType GetOutputImageType(ImageType soureImageType, OutputImageFormat outputFormat)
        {
            ImageType imageType = ImageType.Png;
            switch (outputFormat)
            {
                case OutputImageFormat.SameAsOriginal:
                    imageType = soureImageType;
                    break;

                case OutputImageFormat.Bmp:
                    imageType = ImageType.Bmp;
                    break;

                case OutputImageFormat.Png:
                    imageType = ImageType.Png;
                    break;

                case OutputImageFormat.Jpeg:
                    imageType = ImageType.Jpeg;
                    break;
            }
            return imageType;
        }

        /// <summary>
        /// Maps the resolved ImageType to a GDI+ ImageFormat. Png and any type not listed both map
        /// to ImageFormat.Png.
        /// </summary>
        private static ImageFormat GetOutputImageFormat(ImageType sourceImageType, OutputImageFormat outputFormat)
        {
            ImageType destImageType = GetOutputImageType(sourceImageType, outputFormat);
            ImageFormat destImageFormat;

            switch (destImageType)
            {
                case ImageType.Bmp:
                    destImageFormat = ImageFormat.Bmp;
                    break;

                case ImageType.Gif:
                    destImageFormat = ImageFormat.Gif;
                    break;

                case ImageType.Tiff:
                    destImageFormat = ImageFormat.Tiff;
                    break;

                case ImageType.Jpeg:
                    destImageFormat = ImageFormat.Jpeg;
                    break;

                case ImageType.Png:
                default:
                    destImageFormat = ImageFormat.Png;
                    break;
            }
            return destImageFormat;
        }
        
        /// <summary>
        /// Returns pixel dimensions rounded to the nearest integer. It receives the bitmap before
        /// CheckRotationForImage runs, so the source orientation is taken from the metadata.
        /// </summary>
        private static Size DetermineOutputImageSize(Bitmap bmpSource, ImageBasicMetaData metaData, BatchImageConversionOptions options)
        {
            double newWidth = 0;
            double newHeight = 0;
            int originalWidth = bmpSource.Width;
            int originalHeight = bmpSource.Height;

            //need rotate 90 degree?
            if (NeedRotate90Degree(metaData, options.AutoOrientation))
            {
                // When a quarter turn is pending, width and height are swapped so the target is
                // computed for the upright image. For example, 4000x3000 tagged RotateRight90 is
                // treated as 3000x4000.
                UtilValue.SwapValue<int>(ref originalWidth, ref originalHeight);
            }

            ImageResizeSettings settings = options.ResizeSettings;
            switch (settings.ResizeType)
            {
                case ImageResizeMode.ByPercentage:
                    // Percentages are relative to the possibly swapped size. For example, 50% of
                    // 3000x4000 gives 1500x2000 before the enlarge and aspect-ratio limits are
                    // applied.
                    newWidth = (settings.WidthPercentage / 100.0) * originalWidth;
                    newHeight = (settings.HeightPercentage / 100.0) * originalHeight;
                    DetermineNewImageSize(originalWidth, originalHeight,
                        settings.DoNotEnlarge, settings.KeepAspectRatio,
                        ref newWidth, ref newHeight);
                    break;

                case ImageResizeMode.ByPixel:
                    newWidth = settings.WidthPixels;
                    newHeight = settings.HeightPixels;
                    DetermineNewImageSize(originalWidth, originalHeight, 
                        settings.DoNotEnlarge, settings.KeepAspectRatio,
                        ref newWidth, ref newHeight);
                    break;

                // The original size is kept for this mode and for any unknown mode, with no
                // enlarge or aspect-ratio adjustment.
                case ImageResizeMode.KeepOriginalSize:
                default:
                    newWidth = originalWidth;
                    newHeight = originalHeight;
                    break;
            }
            // Adding 0.5 before truncating rounds half up for positive values. For example, 1500.4
            // gives 1500 and 1500.5 gives 1501.
            return new Size((int)(newWidth + 0.5), (int)(newHeight + 0.5));
        }

        private static void DetermineNewImageSize(int originalWidth, int originalHeight,
            bool doNotEnlarge, bool keepAspectRatio, 
            ref double newWidth, ref double newHeight)
        {
            //adjust width and height
            if (doNotEnlarge)
            {
                // Clamping happens before the aspect-ratio step, so that step works from sizes
                // already bounded by the original dimensions.
                UtilValueRange.ClampDouble(ref newWidth, 0, originalWidth);
                UtilValueRange.ClampDouble(ref newHeight, 0, originalHeight);
            }

            if (keepAspectRatio)
            {
                UtilGraphic.MaintainAspectRatio(
                    (double)originalWidth, (double)originalHeight, 
                    ref newWidth, ref newHeight);
            }
        }

        /// <summary>
        /// Only the four orientations that combine a quarter turn with an optional flip return
        /// true. Flip-only, normal and unknown orientations, as well as any orientation when auto
        /// orientation is off, return false.
        /// </summary>
        private static bool NeedRotate90Degree(ImageBasicMetaData metaData, bool autoRotation)
        {
            bool needRotation = false;

            if (autoRotation)
            {
                ExifImageOrientation sourceOrientation = metaData.ImageExifOrientation;
                switch (sourceOrientation)
                {
                    case ExifImageOrientation.VerticalFlipRotateRight90:
                    case ExifImageOrientation.RotateRight90:
                    case ExifImageOrientation.HorizontalFlipRotateRight90:
                    case ExifImageOrientation.RotateLeft90:
                        needRotation = true;
                        break;
                }
            }
            return needRotation;
        }

        private static void CheckRotationForImage(Bitmap bmp, bool autoRotation)
        {
            if (autoRotation)
            {
                // This runs only when auto orientation is on and receives the source bitmap
                // itself, before anything is drawn from it.
                ImageOrientationRotator orientationRotator = new ImageOrientationRotator();
                orientationRotator.InitWithImageInfo(bmp);
                orientationRotator.RotateImageToHorizontal(bmp);
            }
        }

        private static void OutputImage(Bitmap bmpSource,
            Graphics g, 
            ImageResizeSettings resizeSettings,
            Size outputSize)
        {
            // The canvas is cleared to transparent, so areas the draw does not cover stay
            // transparent when the output format has alpha.
            UtilDrawing.SetHighQualityForGraphics(g);

            //clear
            g.Clear(Color.Transparent);

            //output image
            int sourceWidth = bmpSource.Width;
            int sourceHeight = bmpSource.Height;

            Rectangle displayRect = new Rectangle(0, 0, 
                outputSize.Width, outputSize.Height);

            Rectangle sourceRect = new Rectangle(0, 0, sourceWidth, sourceHeight);

            // For ByPixel without aspect ratio, the source rectangle takes the output size, so
            // DrawImage copies that top-left region at 1:1 scale (a crop). In every other case the
            // whole source is scaled into the output rectangle.
            if (ImageResizeMode.ByPixel == resizeSettings.ResizeType &&
               !resizeSettings.KeepAspectRatio)
            {
                sourceRect.Width = outputSize.Width;
                sourceRect.Height = outputSize.Height;
            }

            g.DrawImage(bmpSource, displayRect, sourceRect, GraphicsUnit.Pixel);
        }

        private static void ApplyEffectToBitmap(Bitmap bmp, BatchImageConversionOptions options)
        {
            // This is called after DrawImage, so inversion acts on the resized pixels of the
            // output bitmap, not on the source.
            if (options.InvertColors)
            {
                UtilImageProcessing.InvertColor(bmp);
            }
        }

        private static void SetMetaDataForBitmap(Bitmap bmp, 
                        ImageBasicMetaData sourceImageMetaData,
                        BatchImageConversionOptions options)
        {
            // With auto orientation the pixels are already upright, so the source orientation tag
            // is copied only when the image was left unrotated, and only when the source has one.
            if (!options.AutoOrientation && sourceImageMetaData.ImageExifOrientation != ExifImageOrientation.Unknown)
            {
                UtilImageMetaData.SetImageOrientation(bmp, sourceImageMetaData.ImageExifOrientation);
            }
        }

        /// <summary>
        /// For example, an 8bpp indexed source gets a 24bpp RGB output. This also keeps
        /// Graphics.FromImage usable, since it rejects indexed pixel formats.
        /// </summary>
        private static PixelFormat DeterminePixelFormatForOutputBitmap(PixelFormat originalFormat)
        {
            PixelFormat format = PixelFormat.Format24bppRgb;
            // Both premultiplied and straight 32-bit ARGB sources map to straight 32bpp ARGB.
            // Every other format loses any alpha channel.
            if ((originalFormat == PixelFormat.Format32bppPArgb) ||
                (originalFormat == PixelFormat.Format32bppArgb))
            {
                format = PixelFormat.Format32bppArgb;
            }
            return format;
        }
    }
}
