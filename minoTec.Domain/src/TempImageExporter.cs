/*
 * Exports an image to a new, uniquely named file in the system temp folder through the inherited
 * ExportImageToFile. Each ExportImage call replaces the stored name, and TempImageFile then
 * returns that latest path; before any export the name is empty.
 */
using System;
using System.IO;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class TempImageExporter : ImageExporter
    {
        private string _fileName = "";
        private ImageType _typeImage = ImageType.Bmp;

        public string TempImageFile
        {
            get
            {
                return GetTempImageFile();
            }
        }
        /// <summary>
        /// The extension is fixed when the name is generated, so a type change takes effect only on
        /// the next export.
        /// </summary>
        public void SetImageType(ImageType type)
        {
            _typeImage = type;
        }
        public bool ExportImage(ExportImageOptions options)
        {
            UpdateTempFileName();
            string tempImageFile = GetTempImageFile();
            return ExportImageToFile(tempImageFile, options.ImageWidth, options.ImageHeight, options.JpegImageQuality);
        }
        private void UpdateTempFileName()
        {
            // A GUID without hyphens gives 32 hex characters, so the name is the prefix, 32 hex
            // digits and the extension.
            string s = System.Guid.NewGuid().ToString();
            s = s.Replace("-", "");
            string ext = UtilAppImage.GetImageFileExt(_typeImage);
            _fileName = "minoTec_" + s + ext;
        }
        private string GetTempImageFile()
        {
            string tempFolder = Path.GetTempPath();
            UtilPath.CheckDirectory(tempFolder);
            return Path.Combine(tempFolder, _fileName);
        }
    }
}
