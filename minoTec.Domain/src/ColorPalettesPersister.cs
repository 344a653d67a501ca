using System;
using System.Linq;

using System.IO;

using System.Xml;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class ColorPalettesPersister
    {
        //--------------------------- load/save data from xml file -------------------

        /// <summary>
        /// Reads the data from file.
        /// 
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="data">The data.</param>
        public static void ReadDataFromFile(string file, ColorPalettes data)
        {
            XmlDocument doc = null;
            if (data == null)
            {
                return;
            }

            // load custom palettes from file
            data.ClearCustomPalettes();
            if (File.Exists(file))
            {
                // NOTE: exception would be typically thrown here if file is not a valid xml file.
                // or more accurately if file is not user .color file with user data residing in.
                try
                {
                    doc = UtilXML.LoadXml(file);
                }
                catch (Exception exp)
                {
                    // Wraps parse failures with the file name; ColorPalettesImporter catches this
                    // and reports it.
                    throw new Exception(CommonErrorMessage.FailedToLoadFile(file), exp);
                }

                // fail silently
                if (doc != null)
                {
                    ReadDataFromXml(doc.DocumentElement, data);
                }
            }
        }

        /// <summary>
        /// Saves the data to file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="palettes">The palettes.</param>
        /// <param name="saveDefaultPalette">if set to <c>true</c> [should save default palette].</param>
        public static void SaveDataToFile(string file, ColorPalettes palettes, bool saveDefaultPalette = true)
        {
            XmlDocument doc = new XmlDocument();
            SaveDataToXml(UtilXML.AppendRootNode(doc, "ColorPalettes"), palettes, saveDefaultPalette);
            UtilXML.SaveXml(file, doc);
            return;
        }

        //----------- load/save specific parts of data ---------------

        /// <summary>
        /// Reads data from XML node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        public static void ReadDataFromXml(XmlNode node, ColorPalettes data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // general
            data.DefaultPaletteID = UtilXML.GetXMLAttrWithDefaultValue(node, "DefaultPalette", Guid.Empty);
            data.ShowColorName = UtilXML.GetXMLAttrWithDefaultValue(node, "ShowColorName", false);

            // custom palette
            XmlNodeList nodeList = node.SelectNodes("ColorPalette");
            if (nodeList == null)
            {
                return;
            }

            // Replaces the custom palettes instead of appending to them.
            data.ClearCustomPalettes();
            foreach (XmlNode childNode in nodeList)
            {
                MyColorPalette palette = new MyColorPalette();
                ReadColorPalette(childNode, palette);
                // Set after reading, so every palette loaded from XML becomes Custom whatever it
                // was before.
                palette.PaletteType = ColorPaletteType.Custom;
                data.AddPalette(palette);
            }
        }

        /// <summary>
        /// Saves the data to XML node.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        /// <param name="saveDefaultPalette">if set to <c>true</c> [should save default palette].</param>
        public static void SaveDataToXml(XmlNode node, ColorPalettes data, bool saveDefaultPalette = true)
        {
            if (data == null)
            {
                return;
            }

            // general
            if (saveDefaultPalette)
            {
                UtilXML.SaveXMLAttrValue(node, "DefaultPalette", data.DefaultPaletteID);
            }
            UtilXML.SaveXMLAttrValue(node, "ShowColorName", data.ShowColorName);

            // custom palette
            foreach (MyColorPalette palette in data.GetCustomPalettes())
            {
                SaveColorPalette(UtilXML.AppendChildNode(node, "ColorPalette"), palette);
            }
        }

        #region Helper

        /// <summary>
        /// Save the color palette.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        private static void SaveColorPalette(XmlNode node, MyColorPalette data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // attributes
            // Because this is not the root element, save the Guid as an attribute
            UtilXML.SaveXMLAttrValue(node, "ID", data.Id);
            UtilXML.SaveXMLAttrValue(node, "Name", data.Name);

            // swatch groups
            foreach (ColorSwatchGroup group in data)
            {
                SaveSwatchGroup(UtilXML.AppendChildNode(node, "ColorSwatchGroup"), group);
            }
        }

        /// <summary>
        /// Save the color swatch group
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        private static void SaveSwatchGroup(XmlNode node, ColorSwatchGroup data)
        {
            if (node == null || data == null)
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Name", data.Name);

            // swatches
            foreach (ColorSwatch swatch in data)
            {
                SaveSwatch(UtilXML.AppendChildNode(node, "ColorSwatch"), swatch);
            }
        }

        /// <summary>
        /// Save the color swatch.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        private static void SaveSwatch(XmlNode node, ColorSwatch data)
        {
            if (node == null || data == null)
            {
                return;
            }

            UtilXML.SaveXMLAttrValue(node, "Name", data.Name);
            // Written as int so that the reader's int default parses the value back into a byte.
            UtilXML.SaveXMLAttrValue(node, "R", (int)data.R);
            UtilXML.SaveXMLAttrValue(node, "G", (int)data.G);
            UtilXML.SaveXMLAttrValue(node, "B", (int)data.B);
        }

        /// <summary>
        /// Reads the color palette.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        private static void ReadColorPalette(XmlNode node, MyColorPalette data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // attributes
            data.Id = UtilXML.GetXMLAttrWithDefaultValue(node, "ID", Guid.Empty);
            data.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", string.Empty);

            // swatches
            XmlNodeList nodeList = node.SelectNodes("ColorSwatchGroup");
            if (nodeList == null)
            {
                return;
            }

            foreach (XmlNode childNode in nodeList)
            {
                ColorSwatchGroup group = new ColorSwatchGroup();
                ReadSwatchGroup(childNode, group);
                data.AddSwatchGroup(group);
            }
        }

        /// <summary>
        /// Reads the swatch group.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        private static void ReadSwatchGroup(XmlNode node, ColorSwatchGroup data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // attributes
            data.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", string.Empty);

            // swatches
            XmlNodeList nodeList = node.SelectNodes("ColorSwatch");
            if (nodeList == null)
            {
                return;
            }

            foreach (XmlNode childNode in nodeList)
            {
                ColorSwatch swatch = new ColorSwatch();
                ReadSwatch(childNode, swatch);
                data.AddSwatch(swatch);
            }
        }

        /// <summary>
        /// Reads the swatch.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="data">The data.</param>
        private static void ReadSwatch(XmlNode node, ColorSwatch data)
        {
            if (node == null || data == null)
            {
                return;
            }

            data.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", string.Empty);
            // The cast to byte does not check the range; in the default unchecked context, 256
            // becomes 0 and 300 becomes 44.
            data.R = (byte)UtilXML.GetXMLAttrWithDefaultValue(node, "R", 0);
            data.G = (byte)UtilXML.GetXMLAttrWithDefaultValue(node, "G", 0);
            data.B = (byte)UtilXML.GetXMLAttrWithDefaultValue(node, "B", 0);
        }

        #endregion
    } // end of class
}
