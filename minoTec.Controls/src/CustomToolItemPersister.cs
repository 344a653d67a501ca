/*
 * Saves a CustomToolItemCategories collection to an XML file and reads it back. Under the root
 * element, each category is a Category element with ID, Name and DefaultItem attributes. Its items
 * are Item children with ID, Name, Rotation, Alpha and Type attributes. An ImageData or ShapeData
 * child carries the item's payload, depending on its type. Reading goes ReadItemsFromFile,
 * ReadDataFromXml, ReadCategory, ReadItem. Saving walks the mirror path SaveItemsToFile, SaveData,
 * SaveCategory, SaveItem. Missing attributes fall back to defaults during reading, and load
 * failures come back as an exception carrying a localized message.
 */
namespace minoTec.Controls
{
    #region ---- CustomToolItemPersister ----
    /// <summary>
    /// Loading / Saving Custom Tool Item. 
    /// </summary>
    public class CustomToolItemPersister
    {
        #region ---- xml definitions ----
        private const string XMLDef_ExtToolboxItems = "ExtendedToolboxItems";
        private const string XMLDef_Category = "Category";
        private const string XMLDef_Item = "Item";
        private const string XMLDef_ID = "ID";
        private const string XMLDef_Name = "Name";
        private const string XMLDef_DefaultItem = "DefaultItem";
        private const string XMLDef_Rotation = "Rotation";
        private const string XMLDef_Alpha = "Alpha";
        private const string XMLDef_Type = "Type";
        private const string XMLDef_ImageData = "ImageData";
        private const string XMLDef_ShapeData = "ShapeData";
        #endregion

        #region ---- static method ----
        /// <summary>
        /// Reads data from file.
        /// </summary>
        /// <param name="file">File directory, this method will return at once if parameter is empty.</param>
        /// <param name="data">Data to fill, all records are clear when this parameter is not null. </param>
        public static void ReadItemsFromFile(string file, CustomToolItemCategories data)
        {
            System.Xml.XmlDocument doc = null;

            // A null target returns before the file is looked at.
            if (data == null)
            {
                return;
            }
            // The collection is cleared before the existence check, so a missing file, or a null
            // or empty path for which File.Exists returns false, leaves it empty.
            data.Clear();

            //- load from file -//
            if (System.IO.File.Exists(file))
            {
                try
                {
                    // Any load or parse error is rethrown with the file name in a resource
                    // message, and the original exception is kept as the inner exception.
                    doc = minoTec.Utility.UtilXML.LoadXml(file);
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception(
                        string.Format(Properties.Resources.CustomToolItemPersister_ErrLoadFile, file)
                        , ex
                        );
                }

                if (doc != null)
                {
                    ReadDataFromXml(doc.DocumentElement, data);
                }
            }
        }

        /// <summary>
        /// Saves data to file. 
        /// </summary>
        public static void SaveItemsToFile(string file, CustomToolItemCategories data)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // The root element is appended first and categories are written beneath it. A null
            // collection still produces a file holding only the root.
            SaveData(minoTec.Utility.UtilXML.AppendRootNode(doc, XMLDef_ExtToolboxItems), data);
            minoTec.Utility.UtilXML.SaveXml(file, doc);
        }

        #region ---- helper method ----
        public static void ReadDataFromXml(System.Xml.XmlNode node, CustomToolItemCategories data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // Only direct Category children of the given node are selected. Elements nested deeper
            // are ignored.
            System.Xml.XmlNodeList nodes = node.SelectNodes(XMLDef_Category);
            if (nodes == null)
            {
                return;
            }

            //- clear data before appending to list -//
            data.Clear();

            foreach (System.Xml.XmlNode nd in nodes)
            {
                CustomToolItemCategory cat = new CustomToolItemCategory();
                ReadCategory(nd, cat);
                data.AddCategory(cat);
            }
        }

        public static void SaveData(System.Xml.XmlNode node, CustomToolItemCategories data)
        {
            if (data == null)
            {
                return;
            }
            foreach (CustomToolItemCategory cat in data)
            {
                SaveCategory(minoTec.Utility.UtilXML.AppendChildNode(node, XMLDef_Category), cat);
            }
        }

        private static void ReadCategory(System.Xml.XmlNode node, CustomToolItemCategory data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // A category without an ID attribute gets a new Guid on every load, so its identity is
            // not stable across loads until it is saved.
            data.ID = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_ID, System.Guid.NewGuid());
            data.Name = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_Name, "");
            data.DefaultItem = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_DefaultItem, System.Guid.Empty);

            //- reads all items in category -//
            System.Xml.XmlNodeList nodes = node.SelectNodes(XMLDef_Item);
            if (nodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode nd in nodes)
            {
                minoTec.Interface.CustomToolItem item = new minoTec.Interface.CustomToolItem();
                ReadItem(nd, item);
                data.AddItem(item);
            }
        }

        private static void ReadItem(System.Xml.XmlNode node, minoTec.Interface.CustomToolItem data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            data.ID = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_ID, System.Guid.NewGuid());
            data.Name = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_Name, "");
            data.Rotation = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_Rotation, 0.0d);
            // A missing Alpha reads as 255 and a missing Rotation as 0.
            data.Alpha = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_Alpha, 255);

            //- extract by type - //
            string sName = minoTec.Utility.UtilXML.GetXMLAttrWithDefaultValue(node, XMLDef_Type, "");
            // The Type name picks the payload child. Types other than Image and Shape read no
            // payload at all.
            data.ItemType = minoTec.Utility.NameTypeConverter.GetCustomToolItemTypeByName(sName);
            switch( data.ItemType )
            {
                case minoTec.Interface.ExtendedToolboxItemType.Image:
                    {
                        System.Xml.XmlNode nodeData = node.SelectSingleNode(XMLDef_ImageData);
                        // The ImageData child is passed straight to GetBinaryData and may be null
                        // when the element is absent.
                        data.ImageData = minoTec.Utility.UtilXML.GetBinaryData(nodeData);
                        break;
                    }
                case minoTec.Interface.ExtendedToolboxItemType.Shape:
                    {
                        System.Xml.XmlNode nodeData = node.SelectSingleNode(XMLDef_ShapeData);
                        data.ShapeData = minoTec.Utility.UtilXML.GetInnerXmlString(nodeData);
                        break;
                    }
            }
        }

        private static void SaveCategory(System.Xml.XmlNode node, CustomToolItemCategory data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            // Guids are written as strings so that GetXMLAttrWithDefaultValue can read them back
            // as Guid attributes.
            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_ID, data.ID.ToString());
            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_Name, data.Name);
            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_DefaultItem, data.DefaultItem.ToString());

            foreach (minoTec.Interface.CustomToolItem item in data)
            {
                SaveItem(minoTec.Utility.UtilXML.AppendChildNode(node, XMLDef_Item), item);
            }
        }

        private static void SaveItem(System.Xml.XmlNode node, minoTec.Interface.CustomToolItem data)
        {
            if ((node == null) || (data == null))
            {
                return;
            }

            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_ID, data.ID.ToString());
            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_Name, data.Name);
            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_Rotation, data.Rotation);
            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_Alpha, data.Alpha);
            // Type is written by name through NameTypeConverter, the counterpart of
            // GetCustomToolItemTypeByName in ReadItem.
            minoTec.Utility.UtilXML.SaveXMLAttrValue(node, XMLDef_Type, minoTec.Utility.NameTypeConverter.GetCustomToolItemTypeName(data.ItemType));

            //- save by type - //
            switch (data.ItemType)
            {
                case minoTec.Interface.ExtendedToolboxItemType.Image:
                    {
                        // Only Image and Shape items get a payload child. Other types are saved as
                        // attributes alone.
                        minoTec.Utility.UtilXML.SaveBinaryData(minoTec.Utility.UtilXML.AppendChildNode(node, XMLDef_ImageData), data.ImageData);
                        break;
                    }
                case minoTec.Interface.ExtendedToolboxItemType.Shape:
                    {
                        minoTec.Utility.UtilXML.SetInnerXmlString(minoTec.Utility.UtilXML.AppendChildNode(node, XMLDef_ShapeData), data.ShapeData);
                        break;
                    }
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
