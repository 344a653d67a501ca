/*
 * Maps IPDXFileInfo and its OriginalFileInfo to and from XML attributes and child nodes.
 * SaveFileInfo writes the version, image flag and size as attributes, the background colour as a
 * BackColor child, and an ImageFileInfo child only when an image is embedded. ReadFileInfo reads
 * the flag, size, colour and image info back, with defaults for missing attributes. Every method
 * returns without change when either argument is null.
 */
using System;
using System.Xml;
using minoTec.Document.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Document {
    /// <summary>
    /// IPDX持久化帮助类。
    /// </summary>
    internal class IPDXPersistHelper {
        /// <summary>
        /// SaveFileInfo
        /// 保存IPDX文件信息。
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="data">符合IPDX文件标准的IPDX文件信息。</param>
        public static void SaveFileInfo(XmlNode node, IPDXFileInfo data) {
            if (node == null || data == null) {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Version", data.Version);

            UtilXML.SaveXMLAttrValue(node, "HasImageFile", data.HasImageFile);
            UtilXML.SaveXMLAttrValue(node, "ImageWidth", data.ImageWidth);
            UtilXML.SaveXMLAttrValue(node, "ImageHeight", data.ImageHeight);

            CommonDataPersister.SaveSimpleColor(UtilXML.AppendChildNode(node, "BackColor"),
                data.ImageBackgroundColor);

            // The ImageFileInfo child exists only when HasImageFile is true, which ReadFileInfo
            // relies on when it decides whether to read or clear the image info.
            if (data.HasImageFile) {
                SaveImageFileInfo(UtilXML.AppendChildNode(node,
                    "ImageFileInfo"), data.ImageFileInfo);
            }
        }

        /// <summary>
        /// ReadFileInfo
        /// 读取IPDX文件信息。
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="data">符合IPDX文件标准的IPDX文件信息。</param>
        public static void ReadFileInfo(XmlNode node, IPDXFileInfo data) {
            if (node == null || data == null) {
                return;
            }

            // Missing attributes fall back to false and 0, so an info node without them reads as
            // having no embedded image and zero size.
            data.HasImageFile = UtilXML.GetXMLAttrWithDefaultValue(node, "HasImageFile", false);
            data.ImageWidth = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageWidth", 0);
            data.ImageHeight = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageHeight", 0);

            CommonDataPersister.ReadSimpleColor(node.SelectSingleNode("BackColor"),
                data.ImageBackgroundColor);

            // If HasImageFile is true but the ImageFileInfo child is absent, SelectSingleNode
            // yields null and ReadImageFileInfo leaves the existing values untouched.
            if (data.HasImageFile) {
                ReadImageFileInfo(node.SelectSingleNode("ImageFileInfo"), data.ImageFileInfo);
            } else {
                // Clearing drops any image info left in data from an earlier read, keeping it
                // consistent with HasImageFile being false.
                data.ImageFileInfo.Clear();
            }
        }

        /// <summary>
        /// SaveImageFileInfo
        /// 保存原始图像文件信息。
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="data">OriginalFileInfo</param>
        private static void SaveImageFileInfo(XmlNode node, OriginalFileInfo data) {
            if (node == null || data == null) {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "OriginalImageName", data.OriginalImageFileName);
            UtilXML.SaveXMLAttrValue(node, "InternalImageName", data.InternalImageFileName);
            // The attribute name is spelled CreatioinTimeUTC here and in ReadImageFileInfo; both
            // must change together, or files already written lose their creation time on load.
            UtilXML.SaveXMLAttrValue(node, "CreatioinTimeUTC", data.CreationTimeUTC);
            UtilXML.SaveXMLAttrValue(node, "LastWriteTimeUTC", data.LastWriteTimeUTC);
            UtilXML.SaveXMLAttrValue(node, "LastAccessTimeUTC", data.LastAccessTimeUTC);
        }

        /// <summary>
        /// ReadImageFileInfo
        /// 读取原始图像文件信息。
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="data">OriginalFileInfo</param>
        public static void ReadImageFileInfo(XmlNode node, OriginalFileInfo data) {
            if (node == null || data == null) {
                return;
            }

            // Taken once, so every missing timestamp attribute gets the same fallback value.
            DateTime now = DateTime.UtcNow;

            data.OriginalImageFileName =
                UtilXML.GetXMLAttrWithDefaultValue(node, "OriginalImageName", string.Empty);
            data.InternalImageFileName =
                UtilXML.GetXMLAttrWithDefaultValue(node, "InternalImageName", string.Empty);
            data.CreationTimeUTC =
                UtilXML.GetXMLAttrWithDefaultValue(node, "CreatioinTimeUTC", now);
            data.LastWriteTimeUTC =
                UtilXML.GetXMLAttrWithDefaultValue(node, "LastWriteTimeUTC", now);
            data.LastAccessTimeUTC =
                UtilXML.GetXMLAttrWithDefaultValue(node, "LastAccessTimeUTC", now);
        }
    }
}
