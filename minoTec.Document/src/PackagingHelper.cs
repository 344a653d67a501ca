/*
 * Static helpers that read and write parts of a System.IO.Packaging package. Every writer builds a
 * relative part URI from folder and name, replaces any existing part at that URI, fills the part's
 * stream, then adds a package-level relationship of the given type. The readers build the same
 * URI, fetch the part, and copy its bytes into a MemoryStream, a Bitmap or the caller's stream.
 * The XML and image readers check the part's content type first. The overloads that take a file
 * path open the package read-only and close it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Packaging;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Document
{
    public static class PackagingHelper
    {
        /// <summary>
        /// Filled once by the static constructor. Path.GetInvalidFileNameChars differs by platform,
        /// so which characters GetInternalFileName replaces depends on the OS.
        /// </summary>
        private static List<char> s_invalidFileNameChars = null;
        static PackagingHelper()
        {
            s_invalidFileNameChars = new List<char>();
            s_invalidFileNameChars.AddRange(Path.GetInvalidFileNameChars());
        }

        /// <summary>
        /// 添加文件到压缩包
        /// </summary>
        /// <param name="package"></param>
        /// <param name="file"></param>
        /// <param name="folderInPackage"> 压缩包内的目录 </param>
        /// <param name="nameInPackage"> 压缩包内的文件名 </param>
        public static void AddFileToPackage(System.IO.Packaging.Package package
            , string file
            , string folderInPackage
            , string nameInPackage
            , string relationshiptType = "Regular")
        {
            // The content type comes from the file extension. It is empty only when the file has
            // no extension, since every other extension maps to some type, at worst
            // application/octet-stream.
            Uri vUri = ConstructFileUri(folderInPackage, nameInPackage);

            string sContentType = GetMIMEContentTypeForFile(file);
            if (String.IsNullOrWhiteSpace(sContentType))
            {
                throw new System.Exception(String.Format(minoTec.Document.Properties.Resources.PackagingHelper_UnknownContentTypeForFile, file));
            }

            PackagePart part = CreatePackagePart(package, vUri, sContentType);

            WriteFileContentToPart(file, part);

            package.CreateRelationship(part.Uri, TargetMode.Internal, relationshiptType);
        }

        /// <summary>
        /// 添加png图片到压缩包
        /// </summary>
        /// <param name="package"></param>
        /// <param name="img"></param>
        /// <param name="folderInPackage"> 压缩包内的目录 </param>
        /// <param name="nameInPackage"> 压缩包内的文件名 </param>
        public static void AddPNGImageToPackage(System.IO.Packaging.Package package
            , Image img
            , string folderInPackage
            , string nameInPackage
            , string relationshiptType = "Regular")
        {
            Uri vUri = ConstructFileUri(folderInPackage, nameInPackage);

            string sContentType = "image/png";

            PackagePart part = CreatePackagePart(package, vUri, sContentType);

            using (Stream stream = part.GetStream())
            {
                stream.SetLength(0);
                // Image.Save re-encodes the image as PNG, whatever format it was loaded from.
                img.Save(stream, ImageFormat.Png);
            }

            package.CreateRelationship(part.Uri, TargetMode.Internal, relationshiptType);
        }

        /// <summary>
        /// Stores the part as application/xml, the only content type LoadXmlFromPackage accepts.
        /// </summary>
        public static void AddXmlToPackage(System.IO.Packaging.Package package
            , XmlDocument xml
            , string folderInPackage
            , string nameInPackage
            , string relationshiptType = "Regular")
        {
            Uri vUri = ConstructFileUri(folderInPackage, nameInPackage);

            string sContentType = "application/xml";

            PackagePart part = CreatePackagePart(package, vUri, sContentType);

            WriteXmlContentToPart(xml, part);

            package.CreateRelationship(part.Uri, TargetMode.Internal, relationshiptType);
        }

        public static void AddStreamToPackage(System.IO.Packaging.Package package
            , System.IO.Stream stream
            , string folderInPackage
            , string nameInPackage
            , string contentType = "application/octet-stream"
            , string relationshiptType = "Regular")
        {
            Uri vUri = ConstructFileUri(folderInPackage, nameInPackage);

            PackagePart part = CreatePackagePart(package, vUri, contentType);

            using (Stream partStream = part.GetStream())
            {
                // Rewinds the source so the whole stream is copied whatever the caller's position.
                // The source must therefore be seekable, and it is left at its end, not closed.
                stream.Seek(0, SeekOrigin.Begin);
                partStream.SetLength(0);
                stream.CopyTo(partStream);
            }

            package.CreateRelationship(part.Uri, TargetMode.Internal, relationshiptType);
        }

        /// <summary>
        /// Load xml from package, return null if xml part not exists
        /// </summary>
        /// <param name="package"></param>
        /// <param name="folderInPackage"></param>
        /// <param name="nameInPackage"></param>
        /// <returns></returns>
        public static XmlDocument LoadXmlFromPackage(System.IO.Packaging.Package package
            , string folderInPackage
            , string nameInPackage)
        {
            Uri vUri = ConstructFileUri(folderInPackage, nameInPackage);

            string sXmlContentType = "application/xml";

            // check if xmlpart exists
            PackagePart xmlPart = package.PartExists(vUri) ? package.GetPart(vUri) : null;
            // Also returns null when the part exists with another content type. String.Equals is
            // ordinal here, so the type must be exactly "application/xml", as AddXmlToPackage
            // writes it.
            if (xmlPart == null || !String.Equals(xmlPart.ContentType, sXmlContentType))
                return null;

            using (Stream xmlPartStream = xmlPart.GetStream())
            {
                return UtilXML.LoadXmlFromStream(xmlPartStream);
            }
        }

        /// <summary>
        /// Load image from package
        /// </summary>
        /// <param name="package"></param>
        /// <param name="folderInPackage"></param>
        /// <param name="nameInPackage"></param>
        /// <returns></returns>
        public static void LoadImageFromPackage(System.IO.Packaging.Package package
            , string folderInPackage
            , string nameInPackage
            , out Bitmap bmp
            , out Stream stream)
        {
            bmp = null;
            stream = null;

            Uri vUri = ConstructFileUri(folderInPackage, nameInPackage);

            // check if image part exists
            PackagePart imgPart = package.GetPart(vUri);
            if (imgPart == null)
            {
                throw new System.Exception(String.Format(minoTec.Document.Properties.Resources.PackagingHelper_CannotFindPart, nameInPackage));
            }

            // Only the five types accepted by IsImageContentType pass; any other type throws with
            // the part name.
            if (!IsImageContentType(imgPart.ContentType))
            {
                throw new System.Exception(String.Format(minoTec.Document.Properties.Resources.PackagingHelper_NotImageContent, nameInPackage));
            }

            // Read in bitmap from part stream.
            stream = new MemoryStream();

            using (Stream imgPartStream = imgPart.GetStream())
            {
                imgPartStream.CopyTo(stream);
            }
            stream.Seek(0, SeekOrigin.Begin);

            // GDI+ needs the source stream to stay open for the whole life of a Bitmap made by
            // FromStream. The bytes are therefore copied into a MemoryStream that outlives the
            // part stream and is returned through the out parameter, and the caller must dispose
            // it only after the bitmap.
            bmp = (Bitmap)Bitmap.FromStream(stream);
        }

        public static Stream LoadBinaryDataFromPackage(System.IO.Packaging.Package package
            , string folderInPackage
            , string nameInPackage)
        {
            // The stream is returned positioned after the copied bytes, so rewind it before
            // reading.
            Stream destinationStream = new MemoryStream();

            CopyBinaryDataFromPackageToStream(package, folderInPackage, nameInPackage, destinationStream);

            return destinationStream;
        }

        public static void CopyBinaryDataFromPackageToStream(System.IO.Packaging.Package package
            , string folderInPackage
            , string nameInPackage
            , Stream destinationStream)
        {
            Uri vUri = ConstructFileUri(folderInPackage, nameInPackage);

            PackagePart dataPart = package.GetPart(vUri);
            if (dataPart == null)
                throw new System.Exception(String.Format(minoTec.Document.Properties.Resources.PackagingHelper_CannotFindPart, nameInPackage));

            using (Stream dataPartStream = dataPart.GetStream())
            {
                // Bytes are written at the destination's current position, and the destination is
                // neither rewound nor closed.
                dataPartStream.CopyTo(destinationStream);
            }
        }

        public static Stream LoadBinaryDataFromPackage(string packageFile
            , string folderInPackage
            , string nameInPackage)
        {
            // The package is opened read-only and disposed before return. The result is a
            // standalone MemoryStream, so it stays usable after the package is closed.
            using (Package package = System.IO.Packaging.Package.Open(packageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                return LoadBinaryDataFromPackage(package, folderInPackage, nameInPackage);
            }
        }

        public static void CopyBinaryDataToStream(string packageFile
            , string folderInPackage
            , string nameInPackage
            , Stream destinationStream)
        {
            using (Package package = System.IO.Packaging.Package.Open(packageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                CopyBinaryDataFromPackageToStream(package, folderInPackage, nameInPackage, destinationStream);
            }
        }

        #region Utilities

        /// <summary>
        /// Generates what the new file name will be inside the ZIP archive.  This is important because those names have to
        /// be file-system-safe
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static String GetInternalFileName(String file)
        {
            // Null or empty input is returned unchanged. Example: "a b/c.png" becomes "a_b_c.png";
            // the space is changed by Replace, and the '/' because it is an invalid file-name
            // character on every platform.
            String sRet = file;
            if (!String.IsNullOrEmpty(file))
            {
                //  Let's strip spaces
                sRet = file.Replace(' ', '_');

                bool bFoundInvalidChar = false;
                StringBuilder sb = new StringBuilder();
                foreach (char nextChar in sRet)
                {
                    //  We also want to save our internal filenames in ASCII.  This is a legefty from Windows 98...
                    if (nextChar >= 256 || s_invalidFileNameChars.Contains(nextChar))
                    {
                        sb.Append('_');
                        bFoundInvalidChar = true;
                    }
                    else
                    {
                        sb.Append(nextChar);
                    }
                }
                // The builder's text is used only when something was replaced; otherwise sRet
                // already holds the same text.
                if (bFoundInvalidChar)
                {
                    sRet = sb.ToString();
                }
            }
            return sRet;
        }

        public static void RemoveFilesInFolder(Package package, string folder)
        {
            PackagePartCollection parts = package.GetParts();
            List<Uri> vParts = new List<Uri>();

            foreach (PackagePart part in parts)
            {
                // This is a plain prefix test on the URI string as written. The folder should
                // start with '/' like the URIs ConstructFileUri builds, and "/img" also matches
                // "/img2/x.png".
                if (part.Uri != null && part.Uri.OriginalString.StartsWith(folder))
                {
                    vParts.Add(part.Uri);
                }
            }

            // The URIs are collected first and deleted afterwards, so the parts collection is not
            // changed while it is being enumerated.
            foreach (Uri uri in vParts)
                package.DeletePart(uri);
        }

        public static bool IsImageContentType(string contentType)
        {
            bool bRet = false;

            // Lower-casing makes the match case-insensitive. Null or empty input falls to the
            // default branch and yields false.
            if (!String.IsNullOrEmpty(contentType))
                contentType = contentType.ToLower();

            switch (contentType)
            {
                case "image/bmp":
                case "image/gif":
                case "image/jpeg":
                case "image/png":
                case "image/tiff":
                    bRet = true;
                    break;
                default:
                    break;
            }

            return bRet;
        }
        #endregion

        #region Methods
        private static void WriteFileContentToPart(System.String file, PackagePart part)
        {
            using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                using (Stream partStream = part.GetStream())
                {
                    // Truncating before the copy ensures no trailing bytes remain from earlier
                    // part content.
                    partStream.SetLength(0);
                    fileStream.CopyTo(partStream);
                }
            }
        }

        /// <summary>
        /// Write xml to part
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="part"></param>
        private static void WriteXmlContentToPart(XmlDocument xml, PackagePart part)
        {
            using (Stream partStream = part.GetStream())
            {
                // Truncates first, as the other writers do, so a shorter XML cannot leave the end
                // of a longer earlier one behind (Mono's package keeps the old part's bytes).
                partStream.SetLength(0);
                UtilXML.SaveXmlToStream(xml, partStream);
            }
        }

        /// <summary>
        /// Only the exact extension ".xml" maps to application/xml. Every other extension goes to
        /// UtilAppImage, and anything it does not report as one of the five image types becomes
        /// application/octet-stream.
        /// </summary>
        private static string GetMIMEContentTypeForFile(System.String fileName)
        {
            // Get the file extension
            string fileExtension = Path.GetExtension(fileName);
            if (String.IsNullOrWhiteSpace(fileExtension))
                return String.Empty;

            if(fileExtension.Equals(".xml"))
            {
                return "application/xml";
            }
            else
            {
                ImageType imageType = UtilAppImage.GetImageTypeByExt(fileExtension);
                String sImageMimeType;
                switch (imageType)
                {
                    case ImageType.Bmp:
                        sImageMimeType = ("image/bmp");
                        break;
                    case ImageType.Jpeg:
                        sImageMimeType = ("image/jpeg");
                        break;
                    case ImageType.Gif:
                        sImageMimeType = ("image/gif");
                        break;
                    case ImageType.Tiff:
                        sImageMimeType = ("image/tiff");
                        break;
                    case ImageType.Png:
                        sImageMimeType = ("image/png");
                        break;
                    default:
                        sImageMimeType = ("application/octet-stream");
                        break;
                }
                return sImageMimeType;
            }
        }

        private static Uri ConstructFileUri(string folder, string file)
        {
            // Example: folder "images" and file "a.png" give "/images/a.png", and a blank folder
            // gives "/a.png". Names are used as given; GetInternalFileName is not applied here.
            String sPartInPackage = String.IsNullOrWhiteSpace(folder) ? "/" + file : "/" + folder + "/" + file;
            return new Uri(sPartInPackage, UriKind.Relative);
        }

        private static PackagePart CreatePackagePart(Package package, Uri uri, String contentType)
        {
            // Package.CreatePart throws when the URI is already taken, so an existing part is
            // deleted first. This makes every Add call a replace.
            if (package.PartExists(uri))
            {
                package.GetPart(uri); // This is testing, because of forward references...
                package.DeletePart(uri);
            }
            return package.CreatePart(uri, contentType);
        }
        #endregion
    }
}
