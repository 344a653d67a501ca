/*
 * Maps image file names and extensions to ImageType values and back, builds companion file names,
 * and saves a Bitmap in the format its target name implies. GetImageType is the hub: the encoder
 * lookup and both export overloads decide what to do from the type it reads off a file's
 * extension, so a name with an unlisted extension yields Unknown and nothing is encoded. Encoders
 * are found by MIME type among those GDI+ has installed. Every member is static, and the only
 * shared state is the default JPEG quality.
 */
using System;
using System.Text;

using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using minoTec.Interface;

namespace minoTec.Utility
{
    public class UtilAppImage
    {
        /// <summary>
        /// Default JPEG quality on the 0 to 100 scale, used by the two-argument export and whenever
        /// a given quality falls outside 1 to 100.
        /// </summary>
        private static int JPEGQuality = 95;

        /// <summary>
        /// Only the last extension counts and case is ignored, so "scan.Final.JPEG" gives Jpeg,
        /// while a null, empty or extensionless name gives Unknown.
        /// </summary>
        public static ImageType GetImageType(string file)
        {
            ImageType type = ImageType.Unknown;
            if (string.IsNullOrEmpty(file))
            {
                return type;
            }

            string strExt = Path.GetExtension(file);
            strExt = strExt.ToLower();
            if (strExt.Equals(".bmp"))
            {
                type = ImageType.Bmp;
            }
            else if (strExt.Equals(".jpg") || strExt.Equals(".jpeg"))
            {
                type = ImageType.Jpeg;
            }
            else if (strExt.Equals(".png"))
            {
                type = ImageType.Png;
            }
            else if (strExt.Equals(".gif"))
            {
                type = ImageType.Gif;
            }
            else if (strExt.Equals(".tif") || strExt.Equals(".tiff"))
            {
                type = ImageType.Tiff;
            }
            else if (strExt.Equals(".ipdx"))
            {
                type = ImageType.Ipdx;
            }

            return type;
        }

        /// <summary>
        /// Takes the extension itself with its leading dot, as Path.GetExtension returns it;
        /// comparison ignores case, and any string not listed below gives Unknown.
        /// </summary>
        public static ImageType GetImageTypeByExt(string strExt)
        {
            ImageType type = ImageType.Unknown;
            string strExtLower = strExt.ToLower();
            if (strExtLower.Equals(".bmp"))
            {
                type = ImageType.Bmp;
            }
            else if (strExtLower.Equals(".jpg"))
            {
                type = ImageType.Jpeg;
            }
            else if (strExtLower.Equals(".png"))
            {
                type = ImageType.Png;
            }
            else if (strExtLower.Equals(".gif"))
            {
                type = ImageType.Gif;
            }
            else if (strExtLower.Equals(".tif"))
            {
                type = ImageType.Tiff;
            }
            else if (strExtLower.Equals(".ipdx"))
            {
                type = ImageType.Ipdx;
            }

            return type;
        }

        /// <summary>
        /// Gives the short forms ".jpg" and ".tif" for Jpeg and Tiff; Unknown and any other value
        /// give an empty string.
        /// </summary>
        public static string GetImageFileExt(ImageType type)
        {
            string strExt = "";
            switch (type)
            {
                case ImageType.Bmp:
                    strExt = ".bmp";
                    break;
                case ImageType.Gif:
                    strExt = ".gif";
                    break;
                case ImageType.Jpeg:
                    strExt = ".jpg";
                    break;
                case ImageType.Png:
                    strExt = ".png";
                    break;
                case ImageType.Tiff:
                    strExt = ".tif";
                    break;
                case ImageType.Ipdx:
                    strExt = ".ipdx";
                    break;
            }

            return strExt;
        }

        public static bool IsIPDXImage(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }

            string ext = Path.GetExtension(file).ToLower();
            return ext.Equals(".ipdx");
        }

        /// <summary>
        /// The companion file is looked for beside the image under the name ConstructDataFileName
        /// builds; an empty name gives an empty path, for which File.Exists is false.
        /// </summary>
        public static bool HasDataFile(string file)
        {
            string strDataFile = ConstructDataFileName(file);
            return File.Exists(strDataFile);
        }

        /// <summary>
        /// Replaces the last extension with the suffix "_data.xml", so "C:\scans\page.1.png"
        /// becomes "C:\scans\page.1_data.xml" and "page" becomes "page_data.xml".
        /// </summary>
        public static string ConstructDataFileName(string strImageFile)
        {
            if (string.IsNullOrEmpty(strImageFile))
            {
                return string.Empty;
            }

            string ext = Path.GetExtension(strImageFile);
            // Path.GetExtension returns an empty string when there is no extension, in which case
            // the whole name is kept.
            string name = (ext != null && ext.Length > 0) ? strImageFile.Substring(0, strImageFile.Length - ext.Length) : strImageFile;

            return name + "_data.xml";
        }

        /// <summary>
        /// An Unknown type adds no extension, leaving the name as given.
        /// </summary>
        public static string ConstructImageFileName(string nameImage, ImageType typeImage)
        {
            string strExt = GetImageFileExt(typeImage);
            return nameImage + strExt;
        }

        /// <summary>
        /// Linear search over the encoders GDI+ has installed, matching the MIME type exactly;
        /// returns null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            for (int i = 0; i < encoders.Length; i++)
            {
                if (encoders[i].MimeType == mimeType)
                {
                    return encoders[i];
                }
            }
            return null;
        }

        public static ImageCodecInfo GetImageEncoder(string file)
        {
            ImageCodecInfo pImageEncoder = null;

            ImageType eTypeImg = GetImageType(file);
            // Types without a case here, Unknown among them, leave the result null.
            switch (eTypeImg)
            {
                case ImageType.Bmp:
                    pImageEncoder = GetEncoderInfo("image/bmp");
                    break;
                case ImageType.Gif:
                    pImageEncoder = GetEncoderInfo("image/gif");
                    break;
                case ImageType.Jpeg:
                    pImageEncoder = GetEncoderInfo("image/jpeg");
                    break;
                case ImageType.Tiff:
                    pImageEncoder = GetEncoderInfo("image/tiff");
                    break;
            }

            return pImageEncoder;
        }

        public static bool ExportImageToFile(Bitmap bmp, string strFile)
        {
            // A two-argument call binds to this overload rather than the one with the optional
            // parameter, because C# prefers the candidate that needs no default filled in; it then
            // passes the class default explicitly.
            return ExportImageToFile(bmp, strFile, UtilAppImage.JPEGQuality);
        }

        public static bool ExportImageToFile(Bitmap bmp, string strFile, int quality=95)
        {
            ImageCodecInfo pImageEncoder = null;
            ImageType eTypeImg = GetImageType(strFile);
            EncoderParameters pEncoderParams = null;
            bool bRetVal = false;

            // Out-of-range quality, such as 0 or 150, is replaced by the default of 95 rather than
            // rejected.
            if (quality <= 0 || quality > 100)
            {
                quality = JPEGQuality;
            }

            switch (eTypeImg)
            {
                // Only JPEG goes through an explicit encoder, since the Quality parameter must be
                // passed together with the codec; the other formats use the built-in ImageFormat
                // values.
                case ImageType.Jpeg:
                    pImageEncoder = GetEncoderInfo("image/jpeg");
                    pEncoderParams = new EncoderParameters(1);
                    pEncoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                    bmp.Save(strFile, pImageEncoder, pEncoderParams);
                    bRetVal = true;
                    break;
                case ImageType.Bmp:
                    bmp.Save(strFile, ImageFormat.Bmp);
                    bRetVal = true;
                    break;
                case ImageType.Gif:
                    bmp.Save(strFile, ImageFormat.Gif);
                    bRetVal = true;
                    break;
                case ImageType.Png:
                    bmp.Save(strFile, ImageFormat.Png);
                    bRetVal = true;
                    break;
                case ImageType.Tiff:
                    bmp.Save(strFile, ImageFormat.Tiff);
                    bRetVal = true;
                    break;
            }

            // False means the extension maps to no format handled here and no file was written;
            // save failures surface as exceptions from Bitmap.Save.
            return bRetVal;
        }
    }
}
