/*
 * Reads the software update list XML into a SoftwareReleaseCollection. ReadXml walks each Release
 * element under the root. ReadSoftwareRelease fills a release's version, date and Updates groups,
 * and ReadSoftwareUpdateInfo fills one group's language and Update lines.
 */
using minoTec.Utility;
using System;
using System.Windows.Forms;
using System.Xml;

namespace minoTec.Domain
{
    /// <summary>
    /// 软件更新列表文件（SoftwareUpdates.xml）解析器
    /// </summary>
    internal static class SoftwareUpdatesPersister
    {
        /// <summary>
        /// 读取一个xml文档对象，获取一个软件版本集合。
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static SoftwareReleaseCollection ReadXml(XmlDocument xml)
        {
            SoftwareReleaseCollection release = new SoftwareReleaseCollection();
            // A null document gives an empty collection rather than null.
            if (xml == null)
            {
                return release;
            }

            // Only direct children of the root element named Release are read, and their order in
            // the file becomes the order in the collection.
            XmlNodeList rootNodes = xml.DocumentElement.SelectNodes("Release");
            foreach (XmlNode rootNode in rootNodes)
            {
                SoftwareReleaseInfo item = new SoftwareReleaseInfo();
                ReadSoftwareRelease(rootNode, item);
                release.AddItem(item);
            }
            return release;
        }

        private static void ReadSoftwareRelease(XmlNode node, SoftwareReleaseInfo data)
        {
            if (node == null || data == null) return;

            string versionText = UtilXML.GetXMLAttrWithDefaultValue(node, "Version", string.Empty);
            // A missing Version attribute defaults to an empty string, and the Version constructor
            // throws on that or on any malformed text. The exception is not caught and leaves
            // ReadXml.
            data.Version = new Version(versionText);

            string dateText = UtilXML.GetXMLAttrWithDefaultValue(node, "ReleaseDate", string.Empty);
            data.ReleaseDate = UtilConverter.ToDateE(dateText);

            XmlNodeList childNodes = node.SelectNodes("Updates");
            foreach (XmlNode item in childNodes)
            {
                SoftwareUpdateInfo info = new SoftwareUpdateInfo();
                ReadSoftwareUpdateInfo(item, info);
                data.AddUpdates(info);
            }
        }

        private static void ReadSoftwareUpdateInfo(XmlNode node, SoftwareUpdateInfo data)
        {
            if (node == null || data == null) return;

            string languageText = UtilXML.GetXMLAttrWithDefaultValue(node, "Language", string.Empty);
            // An Updates element without a Language attribute gets an empty language.
            data.Language = languageText;

            XmlNodeList childNodes = node.SelectNodes("Update");
            foreach (XmlNode item in childNodes)
            {
                string strValue = string.Empty;
                // Each Update element's value becomes one line, kept in file order.
                UtilXML.GetNodeValue(item, ref strValue);
                data.AddItem(strValue);
            }
        }

    }
}
