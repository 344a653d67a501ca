/*
 * Writes and reads IPDX files, which are System.IO.Packaging packages holding Info.xml and
 * Thumbnail.jpg at the root, plus the document XML as Data.xml and the embedded image under the
 * Image folder. The Save overloads and SaveNewImage differ in whether they replace the embedded
 * image, but each writes Info.xml, a thumbnail and Data.xml; UpdateDataXml rewrites Data.xml
 * alone. Load reads Info.xml first, since its HasImageFile flag decides whether the bitmap comes
 * from the package or is made blank at the stored size. Image size comes from the global picture
 * box and the thumbnail from the global image exporter, not from the Document passed in.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Packaging;
using System.Xml;
using minoTec.Document.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Document {
    public static class IPDXPersister {
        /// <summary>
        /// Save
        /// 保存。
        /// </summary>
        /// <param name="ipdxFile">保存目标文件名。</param>
        /// <param name="imageFile">原始图像文件。</param>
        /// <param name="doc">绘图文档。</param>
        /// <param name="updateImageFile">是否更新图像文件。</param>
        public static void Save(string ipdxFile, string imageFile,
            Document doc, bool updateImageFile = true) {
            using (Package package = Package.Open(ipdxFile,
                FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                // Size comes from the picture box, and the file name and timestamps from
                // imageFile, before anything in the package changes.
                IPDXFileInfo info = ConstructFileInfo(imageFile);

                SaveThumbnail(package);
                
                // Clearing the Image folder also removes Data.xml, which is why the document XML
                // is written after this block.
                if (updateImageFile && info.HasImageFile) {
                    RemoveFilesInImageFolder(package);
                    // If the source file no longer exists HasImageFile turns false, and since
                    // Info.xml is written only after this, the stored flag matches what the
                    // package holds.
                    info.HasImageFile = SaveImage(package, imageFile, info.ImageFileInfo);
                }

                SaveIPDXInfo(package, info);

                XmlDocument xmlData = DocumentPersister.SaveDocumentToXml(doc);
                PackagingHelper.AddXmlToPackage(package, xmlData,
                    "Image", "Data.xml");
            }
        }

        /// <summary>
        /// Save
        /// 保存。
        /// </summary>
        /// <param name="ipdxFile">保存目标文件名。</param>
        /// <param name="doc">绘图文档。</param>
        /// <param name="fileInfo">文件信息。</param>
        public static void Save(string ipdxFile, Document doc,
            IPDXFileInfo fileInfo) {
            using (Package package = Package.Open(ipdxFile,
                FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                // The caller's info is stored as given, and the embedded image and other Image
                // parts are left as they are.
                SaveIPDXInfo(package, fileInfo);
                SaveThumbnail(package);

                XmlDocument xmlData = DocumentPersister.SaveDocumentToXml(doc);
                PackagingHelper.AddXmlToPackage(package, xmlData,
                    "Image", "Data.xml");
            }
        }

        /// <summary>
        /// SaveNewImage
        /// 保存。
        /// </summary>
        /// <param name="ipdxFile">保存目标文件名。</param>
        /// <param name="doc">绘图文档。</param>
        /// <param name="img">图片。</param>
        /// <param name="imageBGColor">图像背影色。</param>
        public static IPDXFileInfo SaveNewImage(string ipdxFile, Document doc,
            Image img, SimpleColor imageBGColor) {
            IPDXFileInfo fileInfo = ConstructFileInfoForNewImage(imageBGColor);

            using (Package package = Package.Open(ipdxFile,
                FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                // Info.xml lives at the package root, so removing the Image folder next does not
                // affect it.
                SaveIPDXInfo(package, fileInfo);
                RemoveFilesInImageFolder(package);

                // The image goes in as PNG under the internal name derived from Untitled.png,
                // matching what the returned info records.
                PackagingHelper.AddPNGImageToPackage(package, img,
                    "Image", fileInfo.ImageFileInfo.InternalImageFileName);
                SaveThumbnail(package);

                XmlDocument xmlData = DocumentPersister.SaveDocumentToXml(doc);
                PackagingHelper.AddXmlToPackage(package, xmlData,
                    "Image", "Data.xml");
                return fileInfo;
            }
        }

        /// <summary>
        /// Load
        /// 载入图像和数据。
        /// </summary>
        /// <param name="ipdxFile">IPDX文件名。</param>
        /// <param name="bitmap">返回位图。</param>
        /// <param name="stream">返回流。</param>
        /// <param name="info">返回IPDX文件信息。</param>
        /// <param name="xmlData">返回信息Xml数据。</param>
        public static void Load(string ipdxFile,
            out Bitmap bitmap, out Stream stream, out IPDXFileInfo info,
            out XmlDocument xmlData) {
            bitmap = null;
            stream = null;
            info = new IPDXFileInfo();
            xmlData = null;

            using (Package package = Package.Open(ipdxFile,
                FileMode.Open, FileAccess.Read)) {
                // A package without Info.xml cannot be read, so loading stops with an exception.
                if (!LoadIPDXInfo(package, info)) {
                    throw new Exception();
                }

                xmlData = PackagingHelper.LoadXmlFromPackage(package,
                    "Image", "Data.xml");

                if (xmlData == null) {
                    throw new Exception(Resources.IPDXPersister_ErrLoadXmlData);
                }

                // With an embedded image both the bitmap and its stream are returned; without one,
                // stream stays null and a blank bitmap is built.
                if (info.HasImageFile) {
                    PackagingHelper.LoadImageFromPackage(package, "Image",
                        info.ImageFileInfo.InternalImageFileName, out bitmap, out stream);
                } else {
                    // 生成一个空白的图像。
                    ValidateImageSize(info, xmlData);

                    Color bgColor = SimpleColor.ToDotNetColor(info.ImageBackgroundColor);
                    bitmap = UtilImage.CreateBlankImage(info.ImageWidth, info.ImageHeight, bgColor);
                }
            }
        }

        /// <summary>
        /// Rewrites only Data.xml, leaving Info.xml, the thumbnail and the image unchanged; with
        /// OpenOrCreate, a missing file becomes a package holding only Data.xml.
        /// </summary>
        public static void UpdateDataXml(string ipdxFile, Document doc) {
            using (Package package = Package.Open(ipdxFile,
                FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                XmlDocument xmlData = DocumentPersister.SaveDocumentToXml(doc);
                PackagingHelper.AddXmlToPackage(package, xmlData,
                    "Image", "Data.xml");
            }
        }

        /// <summary>
        /// SaveThumbnail
        /// 保存图像Thumbnail文件。
        /// 图像大小最大为200*200，且保持图像的横纵比不变，采取等比例缩放。
        /// </summary>
        /// <param name="package">文件包。</param>
        private static void SaveThumbnail(Package package) {
            // 获取图形导出器。
            IImageExporter exporter = SystemEnv.GetInstance().ImageExporter;

            // The exporter writes into memory first, and that stream is then added at the package
            // root as Thumbnail.jpg with the image/jpeg content type.
            using (MemoryStream stream = new MemoryStream()) {
                exporter.ExportJpegImageToStream(200, 200, stream, 95);
                PackagingHelper.AddStreamToPackage(package, stream, string.Empty,
                    "Thumbnail.jpg", "image/jpeg");
            }
        }

        /// <summary>
        /// SaveImage
        /// 保存图像文件。
        /// </summary>
        /// <param name="package">文件包。</param>
        /// <param name="imageFile">原始图像文件。</param>
        /// <param name="fileInfo">文件信息。</param>
        /// <returns>成功返回真。</returns>
        private static bool SaveImage(Package package, string imageFile,
            OriginalFileInfo fileInfo) {
            bool success = false;

            // A missing source file is not an error here: nothing is added and false is returned
            // for the caller to record.
            if (File.Exists(imageFile)) {
                PackagingHelper.AddFileToPackage(package, imageFile,
                    "Image", fileInfo.InternalImageFileName);
                success = true;
            }

            return success;
        }

        /// <summary>
        /// SaveIPDXInfo
        /// 保存IPDX文件信息。
        /// </summary>
        /// <param name="package">文件包。</param>
        /// <param name="info">IPDX文件信息。</param>
        /// <returns>返回成功真。</returns>
        private static bool SaveIPDXInfo(Package package, IPDXFileInfo info) {
            // Info.xml gets a MetaData root holding the file info, and is stored at the package
            // root rather than in the Image folder.
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode nodeInfo = UtilXML.AppendRootNode(xmlDoc, "MetaData");

            IPDXPersistHelper.SaveFileInfo(nodeInfo, info);
            PackagingHelper.AddXmlToPackage(package, xmlDoc, string.Empty,
                "Info.xml");
            return true;
        }

        /// <summary>
        /// ConstructFileInfo
        /// 构造文件信息。
        /// </summary>
        /// <param name="imageFile">原始图像文件。</param>
        /// <returns>返回IPDX文件信息。</returns>
        private static IPDXFileInfo ConstructFileInfo(string imageFile) {
            IPDXFileInfo info = new IPDXFileInfo();
            IPicBox picBox = SystemEnv.GetInstance().PicBox;

            info.ImageWidth = picBox.OriginalImageSize.Width;
            info.ImageHeight = picBox.OriginalImageSize.Height;

            // A blank or whitespace path means the document has no source image, so no file
            // details are read.
            if (string.IsNullOrWhiteSpace(imageFile)) {
                info.HasImageFile = false;
            } else {
                info.HasImageFile = true;

                OriginalFileInfo fileInfo = info.ImageFileInfo;
                // Only the file name is kept; the internal part name is derived from it by
                // PackagingHelper.GetInternalFileName.
                string fileName = Path.GetFileName(imageFile);

                fileInfo.OriginalImageFileName = fileName;
                fileInfo.InternalImageFileName = PackagingHelper.GetInternalFileName(fileName);

                FileInfo fi = new FileInfo(imageFile);
                
                fileInfo.CreationTimeUTC = fi.CreationTimeUtc;
                fileInfo.LastWriteTimeUTC = fi.LastWriteTimeUtc;
                fileInfo.LastAccessTimeUTC = fi.LastAccessTimeUtc;
            }

            return info;
        }

        /// <summary>
        /// ConstructFileInfoForNewImage
        /// 构造文件信息(新图片)。
        /// </summary>
        /// <param name="imageBGColor">图片背影色。</param>
        private static IPDXFileInfo ConstructFileInfoForNewImage(
            SimpleColor imageBGColor) {
            IPicBox pictureBox = SystemEnv.GetInstance().PicBox;
            IPDXFileInfo info = new IPDXFileInfo();

            info.ImageWidth = pictureBox.OriginalImageSize.Width;
            info.ImageHeight = pictureBox.OriginalImageSize.Height;
            info.ImageBackgroundColor.CopyFrom(imageBGColor);

            info.HasImageFile = true;
            OriginalFileInfo fileInfo = ConstructOriginalFileInfoForNewImage();
            info.ImageFileInfo.CopyFrom(fileInfo);

            return info;
        }

        /// <summary>
        /// ConstructFileInfo
        /// 构造文件信息。
        /// </summary>
        /// <param name="hasImage"></param>
        /// <returns>返回IPDX文件信息。</returns>
        private static IPDXFileInfo ConstructFileInfo(bool hasImage = true) {
            // Sets only the size and the flag; the image file details are not filled in here.
            IPDXFileInfo info = new IPDXFileInfo();
            IPicBox pictureBox = SystemEnv.GetInstance().PicBox;

            info.ImageWidth = pictureBox.OriginalImageSize.Width;
            info.ImageHeight = pictureBox.OriginalImageSize.Height;
            info.HasImageFile = hasImage;

            return info;
        }

        /// <summary>
        /// LoadIPDXInfo
        /// 载入 IPDX 信息。
        /// </summary>
        /// <param name="package">文件包。</param>
        /// <param name="info">返回IPDX文件信息。</param>
        /// <returns></returns>
        private static bool LoadIPDXInfo(Package package, IPDXFileInfo info) {
            bool success = false;
            XmlDocument xmlDoc = PackagingHelper.LoadXmlFromPackage(package, string.Empty,
                "Info.xml");

            // A missing Info.xml gives false and leaves info as it was.
            if (xmlDoc != null) {
                IPDXPersistHelper.ReadFileInfo(xmlDoc.DocumentElement, info);
                success = true;
            }

            return success;
        }

        /// <summary>
        /// RemoveFilesInImageFolder
        /// 移除Image文件夹中的文件。
        /// </summary>
        /// <param name="package">Package</param>
        private static void RemoveFilesInImageFolder(Package package) {
            // Formats to /Image/, the folder that holds both Data.xml and the embedded image.
            string parentFolder = string.Format("/{0}/", "Image");
            PackagingHelper.RemoveFilesInFolder(package, parentFolder);
        }

        /// <summary>
        /// ConstructOriginalFileInfoForNewImage
        /// 构造原始图像文件信息(新图片)。
        /// </summary>
        private static OriginalFileInfo ConstructOriginalFileInfoForNewImage() {
            string imageFileName = "Untitled.png";
            OriginalFileInfo fileInfo = new OriginalFileInfo {
                OriginalImageFileName = imageFileName,
                InternalImageFileName = PackagingHelper.GetInternalFileName(imageFileName)
            };

            DateTime now = DateTime.UtcNow;

            // All three timestamps share one instant.
            fileInfo.CreationTimeUTC = fileInfo.LastAccessTimeUTC = fileInfo.LastWriteTimeUTC = now;

            return fileInfo;
        }

        /// <summary>
        /// ValidateImageSize
        /// 核实图像的大小。
        /// </summary>
        /// <param name="info">IPDXFileInfo</param>
        /// <param name="xmlData">XmlDocument， 数据文件。</param>
        private static void ValidateImageSize(IPDXFileInfo info, XmlDocument xmlData) {
            if (info == null || xmlData == null) {
                return;
            }

            // Only a non-positive width or height triggers this. The canvas box in the document
            // XML then supplies the size, each dimension defaulting to 1 if its attribute is
            // missing, and nothing changes if the Box node is absent.
            if (info.ImageWidth <= 0 || info.ImageHeight <= 0) {
                XmlNode node = xmlData.SelectSingleNode(
                    "/Document/ImageOptions/Canvas/Box");

                if (node != null) {
                    info.ImageWidth = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 1);
                    info.ImageHeight = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 1);
                }
            }
        }
    }
}
