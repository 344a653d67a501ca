/*
 * Locates, removes and validates the sample image used for watermark previews, which lives in the
 * application data folder under the base name WatermarkSample with any supported image extension.
 * Every method builds its path from UtilPath.DataPath and its extensions from UtilImageFileName,
 * so the helpers agree on which files count as the sample.
 */
using System;
using System.Collections.Generic;
using System.IO;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class WatermarkSampleImageHelper
    {
        public static string GetCurrentWatermarkSampleImageFile()
        {
            string path = UtilPath.DataPath;
            List<string> lstExt = UtilImageFileName.GetSupportedImageFileExtensions();
			return UtilFile.SearchFile(path, "WatermarkSample", lstExt);
        }

        public static void DeleteWatermarkSampleImageFiles()
        {
            string path = UtilPath.DataPath;
            List<string> lstExt = UtilImageFileName.GetSupportedImageFileExtensions();
            UtilFile.RemoveFiles(path, "WatermarkSample", lstExt);
        }

        /// <summary>
        /// Compares the extension as Path.GetExtension returns it, with its leading dot, against
        /// each supported extension ignoring case, so "photo.JPG" and "photo.jpg" give the same
        /// answer; a name without an extension or a null list gives false.
        /// </summary>
        public static bool IsFileFormatSupported(string file)
        {
            string ext = Path.GetExtension(file);

            // Get the list
            List<string> lstExt = UtilImageFileName.GetSupportedImageFileExtensions();
            if (lstExt == null || string.IsNullOrEmpty(ext))
                return false;

            // Check
            bool bOK = false;
            foreach (string s in lstExt)
            {
                if (ext.Equals(s, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    bOK = true;
                    break;
                }
            }

            return bOK;
        }

        public static string GetFullPathForSampleImageFile(string fileName)
        {
            return Path.Combine(UtilPath.DataPath, fileName);
        }
    }

}
