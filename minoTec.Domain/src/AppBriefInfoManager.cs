/*
 * Keeps the start-up language in a static field and reads and writes it as the StartUpLanguage
 * attribute of the AppBriefInfo root in the application's brief-info XML file. It can also apply
 * that language to the current thread's culture. LoadAndApplyData loads before applying, so the
 * culture follows the file when the file exists and otherwise uses the field's current value.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;

using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// 保存应用程序简要信息用的类
    /// </summary>
    public static class AppBriefInfoManager
    {
        /// <summary>
        /// 启动时默认的多语言
        /// </summary>
        public static string s_startUpLanguage = ""; 
        /// <summary>
        /// Reads and writes the same static field that the load, apply and save methods use.
        /// </summary>
        public static string StartUpLanguage
        {
            get { return s_startUpLanguage; }
            set { s_startUpLanguage = value; }
        }

        /// <summary>
        /// 重载读取数据并应用
        /// </summary>
        public static void LoadAndApplyData()
        {
            LoadFromFile();
             // An empty language, whether missing from the file or never set, leaves the thread
             // culture unchanged.
             if (!string.IsNullOrEmpty(s_startUpLanguage))
             {
                 CultureManager.GetInstance().ApplyCultureToThread(s_startUpLanguage, Thread.CurrentThread);
             }
        }

        /// <summary>
        /// 从文件中读取并刷新相应属性
        /// </summary>
        public static void LoadFromFile()
        {
            string FileFullName = UtilAppFilePath.GetAppBriefInfoFile();
            // When the file is absent, the field keeps the value it already had, which is empty by
            // default.
            if (File.Exists(FileFullName))
            {
                XmlDocument xmlDoc = UtilXML.LoadXml(FileFullName);
                s_startUpLanguage = UtilXML.GetXMLAttrWithDefaultValue(xmlDoc.DocumentElement, "StartUpLanguage", "");
                // Trimming makes a value of only spaces count as empty in LoadAndApplyData.
                s_startUpLanguage = s_startUpLanguage.Trim();
            }
        }

        /// <summary>
        /// 保存属性值到文件中
        /// </summary>
        public static void SaveToFile()
        {
            string FileFullName = UtilAppFilePath.GetAppBriefInfoFile();

            // A new document is built on each save, so the saved XML holds only this root element
            // and its one attribute.
            XmlDocument xmlDoc = new XmlDocument();

            XmlNode rootNode = UtilXML.AppendRootNode(xmlDoc, "AppBriefInfo");

            UtilXML.SaveXMLAttrValue(rootNode, "StartUpLanguage", s_startUpLanguage);

            UtilXML.SaveXml(FileFullName, xmlDoc);
        }
    
    }
}
