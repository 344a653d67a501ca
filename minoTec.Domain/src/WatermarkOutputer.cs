/*
 * Stamps watermarks onto one image file and writes the result under the configured output folder.
 * OutputImageFile reads the bitmap and turns it upright with ImageOrientationRotator. It then
 * fills text variables in a new WatermarkInfoGroup built from the passed group, using this file's
 * name and size, draws the watermarks through WatermarkDrawer into a Graphics over the bitmap,
 * rotates the bitmap back and exports it. ConstructOutputFile and GetOutputImageType derive the
 * target path and format from the BatchWatermarkSettings kept for the life of the object.
 */
using System;
using System.Drawing;
using System.IO;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Document;

namespace minoTec.Domain
{
	internal class WatermarkOutputer
	{
		private BatchWatermarkSettings _settings;
		/// <summary>
		/// One drawer is created with the object and reused for every file this instance outputs.
		/// </summary>
		private WatermarkDrawer _watermarkDrawer;

        public WatermarkOutputer(BatchWatermarkSettings settings)
        {
            _watermarkDrawer = new WatermarkDrawer();
            _settings = settings;
        }

        /// <summary>
        /// Returns false with a message in strErr when the file cannot be read or the image has
        /// zero width or height; a thrown exception has its full text put into strErr.
        /// </summary>
        public bool OutputImageFile(FileInfo sourceFile, SourceImageFileInfo sourceImageInfo, WatermarkInfoGroup watermarks, out string strErr)
        {
            strErr = "";
            Bitmap img = null;
            Stream stream = null;

            try
            {
                string strSourceFile = sourceFile.FullName;
                // The stream returned with the bitmap stays open until the finally block, where it
                // is disposed after the bitmap.
                if (!UtilImage.ReadImageFromFile(strSourceFile, out img, out stream, null))
                {
                    strErr = "Failed to read '" + strSourceFile + "'.";
                    return false;
                }

                if (!(img != null && img.Width > 0 && img.Height > 0))
                {
                    strErr = "Image '" + strSourceFile + "' is empty.";
                    return false;
                }

                // Rotation if necessary
                ImageOrientationRotator imageOrientationRotator = new ImageOrientationRotator();
                // InitWithImageInfo reads the orientation from img before any rotation, and the
                // rotation back after drawing relies on that state, so these calls must bracket
                // the drawing.
                imageOrientationRotator.InitWithImageInfo(img);
                imageOrientationRotator.RotateImageToHorizontal(img);

                Graphics g;
                ImageSpaceConverter converter;

                using (g = Graphics.FromImage(img))
                {
                    // The converter's image size and canvas are both the full bitmap at the
                    // origin, so watermark positions map one to one onto image pixels, measured
                    // after rotation.
                    converter = new ImageSpaceConverter(img.Width, img.Height);
                    converter.UpdateCanvas(0, 0, img.Width, img.Height);

                    // Watermarks
                    using (WatermarkInfoGroup workingWatermarks = new WatermarkInfoGroup(watermarks))
                    {
                        // Substitution writes each watermark's text in place, which is why it runs
                        // on workingWatermarks; it gets the full path and the post-rotation size,
                        // and the Graphics for refitting text shapes.
                        WatermarkVariableSubstituter.SubstituteTextVariables(workingWatermarks, strSourceFile, img.Width, img.Height, g);
                        _watermarkDrawer.DrawWatermark(workingWatermarks, g, converter);
                    }
                }

                // Transform it back
                imageOrientationRotator.RotateImageBackToOriginalOrientation(img);

                string strOutputFile;
                ImageType imgType;
                // The target is OutputFolder, then the source's SubFolder, then the name
                // GetImageFileName builds for the chosen type.
                ConstructOutputFile(sourceImageInfo, out strOutputFile, out imgType);

                UtilAppImage.ExportImageToFile(img, strOutputFile);
            }
            catch (Exception e)
            {
                strErr = e.ToString();
            }
            finally
            {
                // The bitmap is disposed before the stream it was read with.
                if (img != null)
                    img.Dispose();
                if (stream != null)
                    stream.Dispose();
            }

            return true;
        }

        private void ConstructOutputFile(SourceImageFileInfo sourceFile, out string strOutputFile, out ImageType type)
        {
            type = GetOutputImageType(sourceFile);
            string strOutputName = UtilImageFileName.GetImageFileName(sourceFile.FileName, type);

            // Get folder
            string strFolder = Path.Combine(_settings.OutputFolder, sourceFile.SubFolder);
            strOutputFile = Path.Combine(strFolder, strOutputName);
        }

        /// <summary>
        /// SameAsOriginal keeps the source file's type; any format value not listed falls back to
        /// Png.
        /// </summary>
        private ImageType GetOutputImageType(SourceImageFileInfo sourceFile)
        {
            ImageType type = ImageType.Png;
            switch (_settings.OutputImageFormat)
            {
                case OutputImageFormat.SameAsOriginal: type = sourceFile.ImageType; break;
                case OutputImageFormat.Jpeg: type = ImageType.Jpeg; break;
                case OutputImageFormat.Png: type = ImageType.Png; break;
                case OutputImageFormat.Bmp: type = ImageType.Bmp; break;
            }
            return type;
        }
	}

}
