using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Class used to save the necessary data to Xml or read from Xml
    /// </summary>
    public class CommonDataPersister
    {
        /// <summary>
        /// Writes Simple color to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Simple color to write</param>
        public static void SaveSimpleColor(XmlNode node, SimpleColor data)
        {
            // When node or data is null nothing is written; every Save and Read method here
            // follows the same rule.
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "Alpha", data.Alpha);
                UtilXML.SaveXMLAttrValue(node, "R", data.R);
                UtilXML.SaveXMLAttrValue(node, "G", data.G);
                UtilXML.SaveXMLAttrValue(node, "B", data.B);
            }
        }

        /// <summary>
        /// Reads SimpleColor to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">SimpleColor to set values</param>
        public static void ReadSimpleColor(XmlNode node, SimpleColor data)
        {
            if ((null != node) && (null != data))
            {
                // A missing attribute gives 0, and the result is cast to byte.
                data.Alpha = (byte)UtilXML.GetXMLAttrWithDefaultValue(node, "Alpha", 0);
                data.R = (byte)UtilXML.GetXMLAttrWithDefaultValue(node, "R", 0);
                data.G = (byte)UtilXML.GetXMLAttrWithDefaultValue(node, "G", 0);
                data.B = (byte)UtilXML.GetXMLAttrWithDefaultValue(node, "B", 0);
            }
        } // ReadSimpleColor

        /// <summary>
        /// Writes Simple color to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Simple color to write</param>
        public static void SaveSimpleColor2(XmlNode node, SimpleColor data)
        {
            if ((null != node) && (null != data))
            {
                // The components are written as child element text, not as attributes, so this
                // layout is read only by ReadSimpleColor2.
                UtilXML.SaveText(node, "Alpha", data.Alpha);
                UtilXML.SaveText(node, "R", data.R);
                UtilXML.SaveText(node, "G", data.G);
                UtilXML.SaveText(node, "B", data.B);
            }
        }

        /// <summary>
        /// Reads SimpleColor to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">SimpleColor to set values</param>
        public static void ReadSimpleColor2(XmlNode node, SimpleColor data)
        {
            if ((null != node) && (null != data))
            {
                // A missing child gives a null node, and that component falls back to 0.
                XmlNode child = node.SelectSingleNode("Alpha");
                data.Alpha = (byte)UtilXML.GetNodeValueWithDefaultValue(child, 0);

                child = node.SelectSingleNode("R");
                data.R = (byte)UtilXML.GetNodeValueWithDefaultValue(child, 0);

                child = node.SelectSingleNode("G");
                data.G = (byte)UtilXML.GetNodeValueWithDefaultValue(child, 0);

                child = node.SelectSingleNode("B");
                data.B = (byte)UtilXML.GetNodeValueWithDefaultValue(child, 0);

            }
        } // ReadSimpleColor2

        /// <summary>
        /// Saves CheckboardSettings into xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Data object to persist</param>
        public static void SaveCheckerBoard(XmlNode node, CheckerboardSettings data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "Size", data.Size);
                // The two colours are written as two children with the same name, so their order
                // is what tells Color1 from Color2 when reading back.
                SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"), data.Color1);
                SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"), data.Color2);
            }
        }

        /// <summary>
        /// Reads CheckerboardSettings data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Data object</param>
        public static void ReadCheckerBoard(XmlNode node, CheckerboardSettings data)
        {
            if ((null != node) && (null != data))
            {
                data.Size = UtilXML.GetXMLAttrWithDefaultValue(node, "Size", 8);
                // Colours are reset to defaults first so a node with missing or incomplete Color
                // children still leaves a defined pair of colours.
                data.InitWithDefaultColor();

                XmlNodeList childs = node.SelectNodes("Color");
                // Both colours are read only when at least two Color children exist; with fewer,
                // the default colours set just above stay in place. Extra Color children beyond
                // the second are ignored.
                if ((null != childs) && (2 <= childs.Count))
                {
                    ReadSimpleColor(childs[0], data.Color1);
                    ReadSimpleColor(childs[1], data.Color2);
                }

            }
        } // ReadCheckerBoard

        /// <summary>
        /// Writes the margin setings into xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Data object to persist</param>
        public static void SaveMargin(XmlNode node, Margin data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "Left", data.Left);
                UtilXML.SaveXMLAttrValue(node, "Top", data.Top);
                UtilXML.SaveXMLAttrValue(node, "Right", data.Right);
                UtilXML.SaveXMLAttrValue(node, "Bottom", data.Bottom);
            }
        }

        /// <summary>
        /// Reads the margin setwings from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Data object</param>
        public static void ReadMargin(XmlNode node, Margin data)
        {
            if ((null != node) && (null != data))
            {
                // The default is given as a double and the result is cast to Single.
                data.Left = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Left", 0.0);
                data.Top = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Top", 0.0);
                data.Right = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Right", 0.0);
                data.Bottom = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Bottom", 0.0);
            }
        }

        /// <summary>
        /// Reads a margin
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static Margin ReadMargin(XmlNode node)
        {
            // A null node still returns a new Margin with default values instead of null.
            Margin r = new Margin();

            if (null != node)
            {
                r.Left = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Left", 0.0);
                r.Top = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Top", 0.0);
                r.Right = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Right", 0.0);
                r.Bottom = (System.Single)UtilXML.GetXMLAttrWithDefaultValue(node, "Bottom", 0.0);
            }

            return r;
        } // ReadMargin

        /// <summary>
        /// Writes the margin setings into xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Data object to persist</param>
        public static void SaveMargin2(XmlNode node, Margin data)
        {
            if ((null != node) && (null != data))
            {
                // Unlike SaveMargin, each side is written as a child element's text; ReadMargin2
                // reads this layout, not ReadMargin.
                UtilXML.SaveText(node, "Left", data.Left);
                UtilXML.SaveText(node, "Top", data.Top);
                UtilXML.SaveText(node, "Right", data.Right);
                UtilXML.SaveText(node, "Bottom", data.Bottom);
            }
        } // SaveMargin2

        /// <summary>
        /// Reads the margin setwings from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Data object</param>
        public static void ReadMargin2(XmlNode node, Margin data)
        {
            if ((null != node) && (null != data))
            {
                XmlNode child = node.SelectSingleNode("Left");
                // The default is a double 0.0 and the value is cast to Single, as in the attribute
                // form ReadMargin.
                data.Left = (System.Single)UtilXML.GetNodeValueWithDefaultValue(child, 0.0);

                child = node.SelectSingleNode("Top");
                data.Top = (System.Single)UtilXML.GetNodeValueWithDefaultValue(child, 0.0);

                child = node.SelectSingleNode("Right");
                data.Right = (System.Single)UtilXML.GetNodeValueWithDefaultValue(child, 0.0);

                child = node.SelectSingleNode("Bottom");
                data.Bottom = (System.Single)UtilXML.GetNodeValueWithDefaultValue(child, 0.0);

            }
        } // ReadMargin2

        /// <summary>
        /// Writes LineSpacing to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">LineSpacing to write</param>
        public static void SaveLineSpacing(XmlNode node, LineSpacing data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "UseStandardLineSpacing", data.UseStandardLineSpacing);
                UtilXML.SaveXMLAttrValue(node, "LineSpacingFactor", data.LineSpacingFactor);
                UtilXML.SaveXMLAttrValue(node, "SpacingBeforeParagraph", data.BeforeParagraphSpacing);
                UtilXML.SaveXMLAttrValue(node, "SpacingAfterParagraph", data.AfterParagraphSpacing);
            }
        }

        /// <summary>
        /// Reads LineSpacing to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">LineSpacing to set values</param>
        public static void ReadLineSpacing(XmlNode node, LineSpacing data)
        {
            if ((null != node) && (null != data))
            {
                // Missing attributes fall back to standard spacing with a factor of 1 and no extra
                // space before or after paragraphs.
                data.UseStandardLineSpacing = UtilXML.GetXMLAttrWithDefaultValue(node, "UseStandardLineSpacing", true);
                data.LineSpacingFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "LineSpacingFactor", 1.0);
                data.BeforeParagraphSpacing = UtilXML.GetXMLAttrWithDefaultValue(node, "SpacingBeforeParagraph", 0.0);
                data.AfterParagraphSpacing = UtilXML.GetXMLAttrWithDefaultValue(node, "SpacingAfterParagraph", 0.0);

            }
        }

        /// <summary>
        /// Writes TextListSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">TextListSettings to write</param>
        public static void SaveTextListSettings(XmlNode node, TextListSettings data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "TextListType", NameTypeConverter.GetTextListType(data.TextListType));

                // Only the settings block for the chosen list type is written; the other type's
                // settings are not kept in the file.
                switch (data.TextListType)
                {
                    case TextListType.None:
                        break;
                    case TextListType.Bulleted:

                        SaveBulletedListSettings(UtilXML.AppendChildNode(node, "BulletedListSettings"), data.BulletedListSettings);

                        break;
                    case TextListType.Numbered:

                        SaveNumberedListSettings(UtilXML.AppendChildNode(node, "NumberedListSettings"), data.NumberedListSettings);

                        break;
                }
            }
        }

        /// <summary>
        /// Reads TextListSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">TextListSettings to set values</param>
        public static void ReadTextListSettings(XmlNode node, TextListSettings data)
        {
            if ((null != node) && (null != data))
            {
                // A missing attribute hands an empty string to the name converter, which decides
                // the list type in that case.
                string strTemp = UtilXML.GetXMLAttrWithDefaultValue(node, "TextListType", string.Empty);
                data.TextListType = NameTypeConverter.GetTextListTypeByName(strTemp);

                // Only the settings for the stored list type are read; the other type's settings
                // object keeps whatever values it had.
                switch (data.TextListType)
                {
                    case TextListType.Bulleted:

                        ReadBulletedListSettings(node.SelectSingleNode("BulletedListSettings"), data.BulletedListSettings);

                        break;
                    case TextListType.Numbered:

                        ReadNumberedListSettings(node.SelectSingleNode("NumberedListSettings"), data.NumberedListSettings);

                        break;
                }
            }
        }


        /// <summary>
        /// Writes BulletedListSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">BulletedListSettings to write</param>
        public static void SaveBulletedListSettings(XmlNode node, BulletedListSettings data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "ID", data.Id);

                string strBulletType = NameTypeConverter.GetTextBulletType(data.BulletType);
                UtilXML.SaveXMLAttrValue(node, "BulletType", strBulletType);

                UtilXML.SaveXMLAttrValue(node, "SymbolFont", data.SymbolFont);
                UtilXML.SaveXMLAttrValue(node, "SymbolChar", data.SymbolChar);
                UtilXML.SaveXMLAttrValue(node, "Spacing", data.Spacing);
                UtilXML.SaveXMLAttrValue(node, "VerticalPosAdjustment", data.VerticalPosAdjustment);
                UtilXML.SaveXMLAttrValue(node, "SizeFactor", data.SizeFactor);

                // Image data is written only for image bullets, matching the read side, which
                // looks for BulletImage only in that case.
                if (data.BulletType == BulletType.Image)
                {
                    UtilXML.SaveBinaryData(UtilXML.AppendChildNode(node, "BulletImage"), data.BulletImage.ImageData);
                }

                // Custom font settings are always written, whatever the bullet type.
                SaveCustomFontSettings(UtilXML.AppendChildNode(node, "CustomFontSettings"), data.CustomFontSettings);


            }
        }

        /// <summary>
        /// Reads BulletedListSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">BulletedListSettings to set values</param>
        public static void ReadBulletedListSettings(XmlNode node, BulletedListSettings data)
        {
            if ((null != node) && (null != data))
            {
                // A missing ID attribute gives Guid.Empty.
                data.Id = UtilXML.GetXMLAttrWithDefaultValue(node, "ID", System.Guid.Empty);

                string strBulletType = UtilXML.GetXMLAttrWithDefaultValue(node, "BulletType", string.Empty);
                data.BulletType = NameTypeConverter.GetTextBulletTypeByName(strBulletType);

                data.SymbolFont = UtilXML.GetXMLAttrWithDefaultValue(node, "SymbolFont", "Wingdings");
                // The default is given as the number 108 and is cast to a char.
                data.SymbolChar = (System.Char)UtilXML.GetXMLAttrWithDefaultValue(node, "SymbolChar", 108);
                data.Spacing = UtilXML.GetXMLAttrWithDefaultValue(node, "Spacing", 5.0);
                data.VerticalPosAdjustment = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalPosAdjustment", 0.0);
                data.SizeFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "SizeFactor", 100.0);

                // For image bullets a missing BulletImage child gives a null node, which is handed
                // to GetBinaryData as it is.
                if (data.BulletType == BulletType.Image)
                {
                    XmlNode tempNode = node.SelectSingleNode("BulletImage");
                    data.BulletImage.ImageData = UtilXML.GetBinaryData(tempNode);
                }

                ReadCustomFontSettings(node.SelectSingleNode("CustomFontSettings"), data.CustomFontSettings);


            }
        }

        /// <summary>
        /// Writes NumberedListSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">NumberedListSettings to write</param>
        public static void SaveNumberedListSettings(XmlNode node, NumberedListSettings data)
        {
            if ((null != node) && (null != data))
            {


                UtilXML.SaveXMLAttrValue(node, "ID", data.Id);

                string strNumeralType = NameTypeConverter.GetNumeralType(data.NumeralType);
                UtilXML.SaveXMLAttrValue(node, "NumeralType", strNumeralType);
                UtilXML.SaveXMLAttrValue(node, "Prefix", data.Prefix);
                UtilXML.SaveXMLAttrValue(node, "Appendix", data.Appendix);
                UtilXML.SaveXMLAttrValue(node, "IsUpperCase", data.IsUpperCase);
                UtilXML.SaveXMLAttrValue(node, "StartingNumber", data.StartingNumber);
                UtilXML.SaveXMLAttrValue(node, "Spacing", data.Spacing);
                UtilXML.SaveXMLAttrValue(node, "VerticalPosAdjustment", data.VerticalPosAdjustment);
                UtilXML.SaveXMLAttrValue(node, "SizeFactor", data.SizeFactor);



                SaveCustomFontSettings(UtilXML.AppendChildNode(node, "CustomFontSettings"), data.CustomFontSettings);


            }
        } // SaveNumberedListSettings

        /// <summary>
        /// Reads NumberedListSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">NumberedListSettings to set values</param>
        public static void ReadNumberedListSettings(XmlNode node, NumberedListSettings data)
        {
            if ((null != node) && (null != data))
            {
                data.Id = UtilXML.GetXMLAttrWithDefaultValue(node, "ID", System.Guid.Empty);

                string strNumeralType = UtilXML.GetXMLAttrWithDefaultValue(node, "NumeralType", string.Empty);
                data.NumeralType = NameTypeConverter.GetNumeralTypeByName(strNumeralType);

                data.Prefix = UtilXML.GetXMLAttrWithDefaultValue(node, "Prefix", string.Empty);
                data.Appendix = UtilXML.GetXMLAttrWithDefaultValue(node, "Appendix", string.Empty);
                // Missing attributes give upper case on and numbering from 1.
                data.IsUpperCase = UtilXML.GetXMLAttrWithDefaultValue(node, "IsUpperCase", true);
                data.StartingNumber = UtilXML.GetXMLAttrWithDefaultValue(node, "StartingNumber", 1);
                data.Spacing = UtilXML.GetXMLAttrWithDefaultValue(node, "Spacing", 5.0);
                data.VerticalPosAdjustment = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalPosAdjustment", 0.0);
                data.SizeFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "SizeFactor", 100.0);



                ReadCustomFontSettings(node.SelectSingleNode("CustomFontSettings"), data.CustomFontSettings);


            }
        }

        /// <summary>
        /// Writes FirstLineIndent to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">FirstLineIndent to write</param>
        public static void SaveFirstLineIndent(XmlNode node, FirstLineIndent data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "Indent", data.Indent);
                UtilXML.SaveXMLAttrValue(node, "IncludeFirstParagraph", data.IncludeFirstParagraph);
            }
        }

        /// <summary>
        /// Reads FirstLineIndent to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">FirstLineIndent to set values</param>
        public static void ReadFirstLineIndent(XmlNode node, FirstLineIndent data)
        {
            if ((null != node) && (null != data))
            {
                data.Indent = UtilXML.GetXMLAttrWithDefaultValue(node, "Indent", 0.0);
                data.IncludeFirstParagraph = UtilXML.GetXMLAttrWithDefaultValue(node, "IncludeFirstParagraph", true);

            }
        }

        /// <summary>
        /// Writes CustomFontSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">CustomFontSettings to write</param>
        public static void SaveCustomFontSettings(XmlNode node, CustomFontSettings data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "UseCustomFontSettings", data.UseCustomSettings);
                UtilXML.SaveXMLAttrValue(node, "FontName", data.FontName);
                UtilXML.SaveXMLAttrValue(node, "Style", NameTypeConverter.GetFontStyleName(data.FontStyle));
                // The colour goes into a Color child, which ReadCustomFontSettings reads with
                // SelectSingleNode.
                SaveSimpleColor(UtilXML.AppendChildNode(node, "Color"), data.Color);
            }
        }

        /// <summary>
        /// Reads CustomFontSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">CustomFontSettings to set values</param>
        public static void ReadCustomFontSettings(XmlNode node, CustomFontSettings data)
        {
            if ((null != node) && (null != data))
            {
                string strTemp = string.Empty;
                // Without the attribute, custom font settings are off.
                data.UseCustomSettings = UtilXML.GetXMLAttrWithDefaultValue(node, "UseCustomFontSettings", false);
                data.FontName = UtilXML.GetXMLAttrWithDefaultValue(node, "FontName", string.Empty);
                strTemp = UtilXML.GetXMLAttrWithDefaultValue(node, "Style", string.Empty);
                data.FontStyle = NameTypeConverter.GetFontStyleByName(strTemp);

                // When there is no Color child the node is null, and the colour keeps its current
                // values.
                ReadSimpleColor(node.SelectSingleNode("Color"), data.Color);

            }
        }

        /// <summary>
        /// Writes AnchorSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">AnchorSettings to write</param>
        public static void SaveAnchorSettings(XmlNode node, AnchorSettings data)
        {
            if ((null != node) && (null != data))
            {
                string name = NameTypeConverter.GetAnchorPositionName(data.AnchorPosition);

                UtilXML.SaveXMLAttrValue(node, "AnchorPosition", name);
                UtilXML.SaveXMLAttrValue(node, "XOffset", data.XOffset);
                UtilXML.SaveXMLAttrValue(node, "YOffset", data.YOffset);
            }
        }

        /// <summary>
        /// Reads AnchorSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">AnchorSettings to set values</param>
        public static void ReadAnchorSettings(XmlNode node, AnchorSettings data)
        {
            if ((null != node) && (null != data))
            {
                // An empty name is handed to the converter when the attribute is missing.
                string name = UtilXML.GetXMLAttrWithDefaultValue(node, "AnchorPosition", "");
                data.AnchorPosition = NameTypeConverter.GetAnchorPositionByName(name);

                data.XOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "XOffset", 0.0);
                data.YOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "YOffset", 0.0);

            }
        }

        /// <summary>
        /// Writes TileDef to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">TileDef to write</param>
        public static void SaveTileDef(XmlNode node, TileDef data)
        {
            if ((null != node) && (null != data))
            {
                string tilePatternName = NameTypeConverter.GetTilePatternName(data.TilePattern);
                UtilXML.SaveXMLAttrValue(node, "TilePattern", tilePatternName);
                UtilXML.SaveXMLAttrValue(node, "XOffset", data.XOffset);
                UtilXML.SaveXMLAttrValue(node, "YOffset", data.YOffset);
                UtilXML.SaveXMLAttrValue(node, "XSeparation", data.XSeparation);
                UtilXML.SaveXMLAttrValue(node, "YSeparation", data.YSeparation);
            }
        }

        /// <summary>
        /// Reads TileDef to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">TileDef to set values</param>
        public static void ReadTileDef(XmlNode node, TileDef data)
        {
            if ((null != node) && (null != data))
            {
                // An empty name is handed to the converter when the attribute is missing.
                string tName = UtilXML.GetXMLAttrWithDefaultValue(node, "TilePattern", "");
                data.TilePattern = NameTypeConverter.GetTilePatternByName(tName);

                data.XOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "XOffset", 0.0);
                data.YOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "YOffset", 0.0);
                data.XSeparation = UtilXML.GetXMLAttrWithDefaultValue(node, "XSeparation", 0.0);
                data.YSeparation = UtilXML.GetXMLAttrWithDefaultValue(node, "YSeparation", 0.0);

            }
        }


        /// <summary>
        /// Writes Rectangle to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Rectangle to write</param>
        public static void SaveRectangle(XmlNode node, System.Drawing.Rectangle data)
        {

            // Rectangle is a value type, so only the node needs a null check.
            if (null != node)
            {
                UtilXML.SaveXMLAttrValue(node, "Left", data.X);
                UtilXML.SaveXMLAttrValue(node, "Top", data.Y);
                UtilXML.SaveXMLAttrValue(node, "Width", data.Width);
                UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
            }
        } // SaveRectangle

        /// <summary>
        /// Rads the rectangle from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">Rectangle to write</param>
        public static void ReadRectangle(XmlNode node, ref System.Drawing.Rectangle data)
        {
            // When node is null the caller's rectangle is left unchanged.
            if (null != node)
            {
                data.X = UtilXML.GetXMLAttrWithDefaultValue(node, "Left", 0);
                data.Y = UtilXML.GetXMLAttrWithDefaultValue(node, "Top", 0);
                data.Width = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 0);
                data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 0);
            }
        } // ReadRectangle

        /// <summary>
        /// Saves a rectangle with float coordinate to string
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static string SaveRectangleToString(System.Drawing.RectangleF r)
        {
            // Fields are separated by one space in X, Y, Width, Height order, so
            // ReadRectangleFromString can split them back; for example 1.5, 2, 10, 20 gives four
            // space-separated values in that order.
            return UtilConverter.ToStringE(r.X) + " " +
                   UtilConverter.ToStringE(r.Y) + " " +
                   UtilConverter.ToStringE(r.Width) + " " +
                   UtilConverter.ToStringE(r.Height);
        } // SaveRectangleToString

        /// <summary>
        /// Reads a rectangle string
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool ReadRectangleFromString(string strData, out System.Drawing.RectangleF r)
        {
            // r is an out parameter and must be assigned on every path, including the early false
            // return, so it starts as an empty rectangle.
            r = new System.Drawing.RectangleF();

            List<double> converted = ReadDoublesFromString(strData);
            // Exactly four values are required; a string written with ", " between fields yields
            // seven pieces and is rejected here, leaving r as an all-zero rectangle and returning
            // false.
            if (null == converted || converted.Count != 4)
                return false;

            r.X = (float)converted[0];
            r.Y = (float)converted[1];
            r.Width = (float)converted[2];
            r.Height = (float)converted[3];

            return true;
        } // ReadRectangleFromString

        /// <summary>
        /// Reads double values separated by either comma and/or empty space
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static List<double> ReadDoublesFromString(string strData)
        {
            List<double> converted = new List<double>();

            Regex regex = new Regex(" |,");
            string[] splits = regex.Split(strData);

            // Each piece, empty ones included, adds exactly one value, so the count of the result
            // equals the number of pieces; "1,2 3,4" yields four values.
            int count = ((null == splits) ? 0 : splits.Length);

            for (int i = 0; i < count; ++i)
            {
                double v = UtilConverter.ToDoubleE(splits[i]);
                converted.Add(v);
            }

            return converted;
        } // ReadDoublesFromString


        /// <summary>
        /// Writes GradientSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">GradientSettings to write</param>
        public static void SaveGradientSettings(XmlNode node, GradientSettings data)
        {
            if ((null != node) && (null != data))
            {


                string strGradientTypeName = NameTypeConverter.GetGradientTypeName(data.GradientType);
                UtilXML.SaveXMLAttrValue(node, "Type", strGradientTypeName);

                UtilXML.SaveXMLAttrValue(node, "Angle", data.Angle);
                UtilXML.SaveXMLAttrValue(node, "HorizontalOffset", data.HorizontalOffset);
                UtilXML.SaveXMLAttrValue(node, "VerticalOffset", data.VerticalOffset);
                UtilXML.SaveXMLAttrValue(node, "StartExtension", data.StartExtension);
                UtilXML.SaveXMLAttrValue(node, "EndExtension", data.EndExtension);
                UtilXML.SaveXMLAttrValue(node, "BoundaryResize", data.BoundaryResizePercentage);

                SaveSimpleColor(UtilXML.AppendChildNode(node, "StartingColor"), data.StartingColor);
                SaveSimpleColor(UtilXML.AppendChildNode(node, "EndingColor"), data.EndingColor);

                // Stops are saved after both colours in their current list order, each one as a
                // Stop child holding a Position attribute and a Color child.
                SaveBlend(UtilXML.AppendChildNode(node, "Blend"), data.GradientStops);


            }
        } // SaveGradientSettings

        /// <summary>
        /// Reads GradientSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">GradientSettings to set values</param>
        public static void ReadGradientSettings(XmlNode node, GradientSettings data)
        {
            if ((null != node) && (null != data))
            {
                // A missing Type attribute falls back to the name "Linear" before conversion.
                string strGradientTypeName = UtilXML.GetXMLAttrWithDefaultValue(node, "Type", "Linear");
                data.GradientType = NameTypeConverter.GetGradientTypeByName(strGradientTypeName);

                data.Angle = UtilXML.GetXMLAttrWithDefaultValue(node, "Angle", 0.0);
                data.HorizontalOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "HorizontalOffset", 0.0);
                data.VerticalOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalOffset", 0.0);
                data.StartExtension = UtilXML.GetXMLAttrWithDefaultValue(node, "StartExtension", 0.0);
                data.EndExtension = UtilXML.GetXMLAttrWithDefaultValue(node, "EndExtension", 0.0);
                // A missing BoundaryResize attribute defaults to 100, while the other numeric
                // gradient values default to 0.
                data.BoundaryResizePercentage = UtilXML.GetXMLAttrWithDefaultValue(node, "BoundaryResize", 100.0);


                ReadSimpleColor(node.SelectSingleNode("StartingColor"), data.StartingColor);
                ReadSimpleColor(node.SelectSingleNode("EndingColor"), data.EndingColor);

                ReadBlend(node.SelectSingleNode("Blend"), data);


            }
        }

        static private void SaveBlend(XmlNode node, List<GradientColorStop> data)
        {
            if ((null != node) && (null != data))
            {
                foreach (GradientColorStop gcs in data)
                {
                    // Null stops are skipped, so the saved count can be lower than the list count.
                    if (null != gcs)
                    {
                        XmlNode child = UtilXML.AppendChildNode(node, "Stop");

                        UtilXML.SaveXMLAttrValue(child, "Position", gcs.Position);
                        SaveSimpleColor(UtilXML.AppendChildNode(child, "Color"), gcs.Color);

                    }
                }
            }

        } // SaveBlend

        static private void ReadBlend(XmlNode node, GradientSettings data)
        {
            // Stops are first read into a fresh list and then added through AddGradientStop, so
            // every stop enters GradientSettings by the same path as stops added elsewhere.
            List<GradientColorStop> newStops = new List<GradientColorStop>();
            ReadBlend(node, newStops);

            if (null != node)
                data.GradientStops.Clear();

            foreach (GradientColorStop gcs in newStops)
            {
                data.AddGradientStop(gcs.Color, gcs.Position);
            }

            // Stops are sorted after all are added, so the order of Stop elements in the file does
            // not decide the final stop order.
            data.SortGradientStops();

        } // ReadBlend

        static private void ReadBlend(XmlNode node, List<GradientColorStop> data)
        {
            if ((null != node) && (null != data))
            {
                XmlNodeList childs = node.SelectNodes("Stop");
                if (null == childs)
                    return;

                // The list is cleared only once a Stop list is obtained; with a null node the list
                // is left as it was.
                data.Clear();

                foreach (XmlNode child in childs)
                {
                    GradientColorStop gcs = new GradientColorStop();

                    // A Stop without a Position attribute is placed at 0.
                    gcs.Position = UtilXML.GetXMLAttrWithDefaultValue(child, "Position", (System.Double)0);
                    ReadSimpleColor(child.SelectSingleNode("Color"), gcs.Color);

                    data.Add(gcs);
                }
            }



        }

        /// <summary>
        /// Writes CanvasSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">CanvasSettings to write</param>
        public static void SaveCanvas(XmlNode node, CanvasSettings data)
        {
            if ((null != node) && (null != data))
            {
                // The box is cast to an integer rectangle before saving, and its four values are
                // written as attributes of a Box child.
                SaveRectangle(UtilXML.AppendChildNode(node, "Box"), data.Box);
                SaveSimpleColor(UtilXML.AppendChildNode(node, "BackColor"), data.BackColor);

            }
        }

        /// <summary>
        /// Reads CanvasSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">CanvasSettings to set values</param>
        public static void ReadCanvas(XmlNode node, CanvasSettings data)
        {
            if ((null != node) && (null != data))
            {
                XmlNode child = node.SelectSingleNode("Box");
                System.Drawing.Rectangle temp = new System.Drawing.Rectangle();
                // Box is read into a local because the rectangle is a struct passed by ref, and a
                // property cannot be passed by ref; without a Box child the rectangle stays all
                // zero.
                ReadRectangle(child, ref temp);
                data.Box = temp;
                ReadSimpleColor(node.SelectSingleNode("BackColor"), data.BackColor);
            }
        }


        /// <summary>
        /// Writes ImageFileNameFormat to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">ImageFileNameFormat to write</param>
        public static void SaveImageFileNameFormat(XmlNode node, ImageFileNameFormat data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "Prefix", data.Prefix);
                UtilXML.SaveXMLAttrValue(node, "Appendix", data.Appendix);

                string fileType = NameTypeConverter.GetAutoFileNameTypeName(data.AutoFileNameType);
                UtilXML.SaveXMLAttrValue(node, "AutoFileNameType", fileType);

                UtilXML.SaveXMLAttrValue(node, "AutoNumberDigits", data.AutoNumberDigits);
                // The counter is written as a double, and read back as UInt64 through a UInt32
                // default, so very large counter values pass through floating point on the way
                // out.
                UtilXML.SaveXMLAttrValue(node, "AutoNumberCounter", (double)data.AutoNumberCounter);

                string imgType = NameTypeConverter.GetImageTypeName(data.ImageType);
                UtilXML.SaveXMLAttrValue(node, "ImageType", imgType);

                UtilXML.SaveXMLAttrValue(node, "JpegQuality", data.JPEGQuality);


            }
        }

        /// <summary>
        /// Reads ImageFileNameFormat to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">ImageFileNameFormat to set values</param>
        public static void ReadImageFileNameFormat(XmlNode node, ImageFileNameFormat data)
        {
            if ((null != node) && (null != data))
            {
                // A missing Prefix gives "Image", a missing image type gives the name "IMG_PNG",
                // and a missing JPEG quality gives 95.
                data.Prefix = UtilXML.GetXMLAttrWithDefaultValue(node, "Prefix", "Image");
                data.Appendix = UtilXML.GetXMLAttrWithDefaultValue(node, "Appendix", "");

                string fileType = UtilXML.GetXMLAttrWithDefaultValue(node, "AutoFileNameType", string.Empty);
                data.AutoFileNameType = NameTypeConverter.GetAutoFileNameTypeByName(fileType);

                // Without the attribute, five digits are used for the auto number.
                data.AutoNumberDigits = UtilXML.GetXMLAttrWithDefaultValue(node, "AutoNumberDigits", 5);
                // The default is a UInt32 zero; the result is then cast to UInt64.
                data.AutoNumberCounter = (System.UInt64)UtilXML.GetXMLAttrWithDefaultValue(node, "AutoNumberCounter", (System.UInt32)0);

                string imgType = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageType", "IMG_PNG");
                data.ImageType = NameTypeConverter.GetImageTypeByName(imgType);

                data.JPEGQuality = UtilXML.GetXMLAttrWithDefaultValue(node, "JpegQuality", 95);


            }
        }

        /// <summary>
        /// Writes KeyData to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">KeyData to write</param>
        public static void SaveKeyData(XmlNode node, KeyData data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "Ctrl", data.HasControlKey);
                UtilXML.SaveXMLAttrValue(node, "Alt", data.HasAltKey);
                UtilXML.SaveXMLAttrValue(node, "Shift", data.HasShiftKey);

                // The normal key is stored as text, and ReadKeyData turns that text back into a
                // key.
                string keyTextName = ShortcutKeyHelper.GetTextForNormalKey(data.NormalKey);
                UtilXML.SaveXMLAttrValue(node, "NormalKey", keyTextName);
            }
        }

        /// <summary>
        /// Reads KeyData to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">KeyData to set values</param>
        public static void ReadKeyData(XmlNode node, KeyData data)
        {
            if ((null != node) && (null != data))
            {
                data.HasControlKey = UtilXML.GetXMLAttrWithDefaultValue(node, "Ctrl", false);
                data.HasAltKey = UtilXML.GetXMLAttrWithDefaultValue(node, "Alt", false);
                data.HasShiftKey = UtilXML.GetXMLAttrWithDefaultValue(node, "Shift", false);

                // A missing NormalKey passes an empty string to GetNormalKeysFromString.
                string keyText = UtilXML.GetXMLAttrWithDefaultValue(node, "NormalKey", string.Empty);
                data.NormalKey = ShortcutKeyHelper.GetNormalKeysFromString(keyText);

            }
        }

        /// <summary>
        /// Writes ColorReplacementSettings to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">ColorReplacementSettings to write</param>
        public static void SaveColorReplacementSettings(XmlNode node, ColorReplacementSettings data)
        {
            if ((null != node) && (null != data))
            {
                UtilXML.SaveXMLAttrValue(node, "ColorMatchingTolerance", data.ColorMatchingTolerance);

                // Each item becomes its own Item child, in list order, holding its original and
                // new colours.
                foreach (ColorReplacementItem item in data.Items)
                {
                    SaveColorReplacementItem(UtilXML.AppendChildNode(node, "Item"), item);
                }
            }
        }

        /// <summary>
        /// Reads ColorReplacementSettings to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">ColorReplacementSettings to set values</param>
        public static void ReadColorReplacementSettings(XmlNode node, ColorReplacementSettings data)
        {
            if ((null != node) && (null != data))
            {
                // The tolerance is read before the items are cleared, so a missing attribute still
                // resets it to 10.
                data.ColorMatchingTolerance = UtilXML.GetXMLAttrWithDefaultValue(node, "ColorMatchingTolerance", 10);


                // Existing items are removed before reading, so reading replaces the list rather
                // than adding to it; a node with no Item children leaves it empty.
                data.Items.Clear();

                XmlNodeList childs = node.SelectNodes("Item");
                if (null == childs)
                    return;

                foreach (XmlNode child in childs)
                {
                    ColorReplacementItem item = new ColorReplacementItem();
                    ReadColorReplacementItem(child, item);
                    // Items are added through data.Add in the same order as the Item children.
                    data.Add(item);
                }
            }
        }

        /// <summary>
        /// Writes ColorReplacementItem to xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">ColorReplacementItem to write</param>
        public static void SaveColorReplacementItem(XmlNode node, ColorReplacementItem data)
        {
            if ((null != node) && (null != data))
            {
                SaveSimpleColor(UtilXML.AppendChildNode(node, "OriginalColor"), data.OriginalColor);
                SaveSimpleColor(UtilXML.AppendChildNode(node, "NewColor"), data.NewColor);
            }
        }

        /// <summary>
        /// Reads ColorReplacementItem to give data from xml node
        /// </summary>
        /// <param name="node">Target xml node</param>
        /// <param name="data">ColorReplacementItem to set values</param>
        public static void ReadColorReplacementItem(XmlNode node, ColorReplacementItem data)
        {
            if ((null != node) && (null != data))
            {
                ReadSimpleColor(node.SelectSingleNode("OriginalColor"), data.OriginalColor);
                ReadSimpleColor(node.SelectSingleNode("NewColor"), data.NewColor);
            }
        }


    } // CommonDataPersister
    
}
