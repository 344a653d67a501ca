/*
 * Turns metadata tag ids and raw values into display text. The data is loaded once from an
 * embedded XML resource into two dictionaries keyed by tag id: one for tags with integer values
 * and one for tags with string values. GetInstance creates the single shared instance lazily under
 * a lock, and the constructor reads the resource through ReadIntTags and ReadStrTags. Those
 * methods parse each tag element with ReadIntTag or ReadStrTag and each child element with the
 * matching value reader. The lookup methods return true for a known tag even when the value is
 * unknown, so callers can tell that case apart from an unknown tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.IO;

namespace minoTec.Utility
{
    public class ImagePropertyDictionary
    {
        private Dictionary<Int32, ImagePropertyIntTagItem> _vIntTags;
        private Dictionary<Int32, ImagePropertyStrTagItem> _vStrTags;
        private static ImagePropertyDictionary _instance;
        /// <summary>
        /// The constructor is private, so instances come only from GetInstance, and building one
        /// reads and parses the whole resource.
        /// </summary>
        private ImagePropertyDictionary()
        {
            _vIntTags = new Dictionary<int, ImagePropertyIntTagItem>();
            _vStrTags = new Dictionary<int, ImagePropertyStrTagItem>();
            this.ReadResource();
        }

        #region public methodss
        public static ImagePropertyDictionary GetInstance()
        {
            // The lock makes the check-and-create step atomic, so concurrent first callers share
            // one instance and the resource is read once. If the constructor throws, _instance
            // stays null and the next call tries again.
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new ImagePropertyDictionary();
                }
            }

            return _instance;
        }

        /// <remarks>
        /// Creation Time : 2011/10/09
        /// </remarks>
        public bool GetImagePropertyItemValue(Int32 idTag, Int32 idValue, out String strValue)
        {
            strValue = "";
            bool bRet = false;

            if (_vIntTags.ContainsKey(idTag))
            {
                ImagePropertyIntTagItem item = _vIntTags[idTag];
                if (item.ContainsKey(idValue))
                {
                    strValue = item.GetValue(idValue);              
                }
                else
                {
                    strValue = string.Format("Unknown value ({0})", idValue);
                }

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Same contract as the integer lookup, but values are matched as strings. For example, a
        /// known tag with the unlisted value abc yields "Unknown value (abc)" and true.
        /// </summary>
        public bool GetImagePropertyStrItemValue(Int32 idTag, String idValue, out String strValue)
        {
            strValue = "";
            bool bRet = false;

            if (_vStrTags.ContainsKey(idTag))
            {
                ImagePropertyStrTagItem item = _vStrTags[idTag];
                if (item.ContainsKey(idValue))
                {
                    strValue = item.GetValue(idValue);
                }
                else
                {
                    strValue = "Unknown value (" + idValue + ")";
                }

                bRet = true;
            }

            return bRet;
        }
        #endregion

        #region utility methods
        private void ReadResource()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            
            // GetManifestResourceStream returns null when no resource with this name is embedded.
            // StreamReader then throws ArgumentNullException, and that exception surfaces from
            // GetInstance.
            Stream stream =  assembly.GetManifestResourceStream("minoTec.Utility.Resources.ExifDict.xml");
            using (StreamReader sr = new StreamReader(stream))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(sr.ReadToEnd());

                // SelectSingleNode looks for a child of the root element named IntTags. If there
                // is none, it returns null and ReadIntTags leaves the dictionary empty.
                XmlNode intTagsNode = xmlDoc.DocumentElement.SelectSingleNode("IntTags");
                this.ReadIntTags(intTagsNode, _vIntTags);

                XmlNode strTagsNode = xmlDoc.DocumentElement.SelectSingleNode("StrTags");
                this.ReadStrTags(strTagsNode, _vStrTags);
            }
        }

        /// <remarks>
        /// Creation Time : 2011/10/09
        /// </remarks>
        private void ReadIntTags(XmlNode node, Dictionary<Int32, ImagePropertyIntTagItem> data)
        {
            // The dictionary is cleared first, so a read replaces earlier content instead of
            // merging with it.
            data.Clear();
            if (node == null)
            {
                return;
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                ImagePropertyIntTagItem item = ReadIntTag(childNode);
                if (item != null)
                {
                    // When two tag elements share an id, the later one replaces the earlier one.
                    // Tags without an ID attribute all land under key -1.
                    if (data.ContainsKey(item.ID))
                    {
                        data[item.ID] = item;
                    }
                    else
                    {
                        data.Add(item.ID, item);
                    }
                }
            }
        }

        /// <remarks>
        /// Creation Time : 2011/10/09
        /// </remarks>
        private ImagePropertyIntTagItem ReadIntTag(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }


            ImagePropertyIntTagItem item = new ImagePropertyIntTagItem();

            // A missing ID attribute becomes -1 and a missing Name becomes empty text. Each child
            // element is read as one value entry.
            item.ID = UtilXML.GetXMLAttrWithDefaultValue(node, "ID", -1);
            item.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", "");

            foreach (XmlNode childNode in node.ChildNodes)
            {
                ImagePropertyIntValueItem valItem = ReadIntValueItem(childNode);
                item.AddItem(valItem);
            }

            return item;
        }

        /// <remarks>
        /// Creation Time : 2011/10/09
        /// </remarks>
        private ImagePropertyIntValueItem ReadIntValueItem(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }

            // The placeholder arguments are overwritten below. A missing Key attribute becomes -1
            // and a missing Value becomes empty text.
            ImagePropertyIntValueItem item = new ImagePropertyIntValueItem(-1, "");
            item.ID = UtilXML.GetXMLAttrWithDefaultValue(node, "Key", -1);
            item.Value = UtilXML.GetXMLAttrWithDefaultValue(node, "Value", "");
            return item;
        }

        /// <remarks>
        /// Creation Time : 2011/10/09
        /// </remarks>
        private void ReadStrTags(XmlNode node, Dictionary<Int32, ImagePropertyStrTagItem> data)
        {
            data.Clear();
            if (node == null)
            {
                return;
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                ImagePropertyStrTagItem item = ReadStrTag(childNode);
                if (item != null)
                {
                    // As with integer tags, a repeated tag id keeps the last element read, and
                    // tags without an ID share key -1.
                    if (data.ContainsKey(item.ID))
                    {
                        data[item.ID] = item;
                    }
                    else
                    {
                        data.Add(item.ID, item);
                    }
                }
            }
        }

        /// <remarks>
        /// Creation Time : 2011/10/09
        /// </remarks>
        private ImagePropertyStrTagItem ReadStrTag(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }

            ImagePropertyStrTagItem item = new ImagePropertyStrTagItem();

            item.ID = UtilXML.GetXMLAttrWithDefaultValue(node, "ID", -1);
            item.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", "");

            foreach (XmlNode childNode in node.ChildNodes)
            {
                ImagePropertyStrValueItem valItem = ReadStrValueItem(childNode);
                item.AddItem(valItem);
            }

            return item;
        }

        /// <remarks>
        /// Creation Time : 2011/10/09
        /// </remarks>
        private ImagePropertyStrValueItem ReadStrValueItem(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }

            // Missing Key or Value attributes default to empty text.
            ImagePropertyStrValueItem item = new ImagePropertyStrValueItem("", "");
            item.Key = UtilXML.GetXMLAttrWithDefaultValue(node, "Key", "");
            item.Value = UtilXML.GetXMLAttrWithDefaultValue(node, "Value", "");
            return item;
        }

        #endregion
        #region private members

        /// <summary>
        /// Shared by all GetInstance callers. As a static field initializer it is set before
        /// GetInstance first runs.
        /// </summary>
        private static object s_syncObject = new object();
        #endregion
    }
}
