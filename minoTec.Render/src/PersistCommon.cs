/*
 * Converts shape data to and from XML nodes. Each Save method writes a value's fields as
 * attributes and named child elements of a node the caller supplies, and the matching Read method
 * looks up those same names to rebuild or refill the value. Shape-level methods write a Type
 * attribute plus Settings and BlockText children. The smaller helpers nest one another: stretch
 * and tile settings both delegate to the Offset pair, and jagged rectangles go through jagged
 * lines to wavy or irregular lines. Readers either return a new object or fill one passed in, and
 * on a missing node they return defaults or leave the target as it was. Attribute and element
 * names are the file format, so renaming one side breaks loading of saved files.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// The common routines to save/restore shape
    /// </summary>
    public class PersistCommon
    {
        /// <summary>
        /// Writes the shape's type name as the Type attribute, then a Settings child for the style
        /// and a BlockText child. There is no null guard here, so node and shape must both be
        /// non-null.
        /// </summary>
        public static void SaveShapeCommonData(XmlNode node, IShape shape)
        {
            // The numeric Type is cast to ShapeType so the converter can map it to the name that
            // is stored.
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)shape.Type));
            //save style
            XmlNode sn;
            //those are shared by most shapes so we move it to here
            sn = node.AppendChildNode("Settings");
            ShapeSettingsPersister.SaveStyleSettings(sn, shape.StyleSettings);
            sn = node.AppendChildNode("BlockText");
            SaveBlockText(sn, shape.BlockText);
        }

        /// <summary>
        /// Uses the same Settings and BlockText layout as SaveShapeCommonData but writes no Type
        /// attribute. ReadShapeProperties is its counterpart.
        /// </summary>
        public static void SaveShapeProperties(XmlNode node, ShapeProperties data)
        {
            XmlNode sn;
            //those are shared by most shapes so we move it to here
            sn = node.AppendChildNode("Settings");
            ShapeSettingsPersister.SaveStyleSettings(sn, data.StyleSettings);
            sn = node.AppendChildNode("BlockText");
            SaveBlockText(sn, data.BlockText);
        }

        /// <summary>
        /// Reads only Settings and BlockText; the Type attribute written by the saver is not
        /// consumed here. A null node or shape returns with the shape unchanged.
        /// </summary>
        public static void ReadShapeCommonData(XmlNode node, IShape shape)
        {
            if (node == null || shape == null)
                return;
            {
                XmlNode sn = node.SelectSingleNode("Settings");
                // Style settings are filled in place on the existing object. A missing Settings
                // child passes null through to the persister.
                ShapeSettingsPersister.ReadStyleSettings(sn, shape.StyleSettings);
                sn = node.SelectSingleNode("BlockText");
                // BlockText, by contrast, is replaced with a new instance, which holds constructor
                // defaults when the BlockText child is missing.
                shape.BlockText = ReadBlockText(sn);
            }
        }

        /// <summary>
        /// Counterpart of SaveShapeProperties, with the same in-place style read and replaced
        /// BlockText.
        /// </summary>
        public static void ReadShapeProperties(XmlNode node, ShapeProperties data)
        {
            if (node == null || data == null)
                return;
            {
                XmlNode sn = node.SelectSingleNode("Settings");
                ShapeSettingsPersister.ReadStyleSettings(sn, data.StyleSettings);
                sn = node.SelectSingleNode("BlockText");
                data.BlockText = ReadBlockText(sn);
            }
        }

        /// <summary>
        /// Mirrors SaveShapeCommonData for groups, so a group is written with the same Type,
        /// Settings and BlockText layout as a single shape.
        /// </summary>
        public static void SaveShapeGroupCommonData(XmlNode node, ShapeGroup shape)
        {
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)shape.Type));
            //save style
            XmlNode sn;
            //those are shared by most shapes so we move it to here
            sn = node.AppendChildNode("Settings");
            ShapeSettingsPersister.SaveStyleSettings(sn, shape.StyleSettings);
            sn = node.AppendChildNode("BlockText");
            SaveBlockText(sn, shape.BlockText);
        }

        /// <summary>
        /// Mirrors ReadShapeCommonData for groups; the Type attribute is again left unread.
        /// </summary>
        public static void ReadShapeGroupCommonData(XmlNode node, ShapeGroup shape)
        {
            if (node == null || shape == null)
                return;
            {
                XmlNode sn = node.SelectSingleNode("Settings");
                ShapeSettingsPersister.ReadStyleSettings(sn, shape.StyleSettings);
                sn = node.SelectSingleNode("BlockText");
                shape.BlockText = ReadBlockText(sn);
            }
        }

        #region common data
        /// <summary>
        /// Writes X and Y as attributes on the given node; a null node writes nothing.
        /// </summary>
        public static void SavePoint(XmlNode node, PointF data)
        {
            if (node == null)
                return;
            //position
            UtilXML.SaveXMLAttrValue(node, "X", data.X);
            UtilXML.SaveXMLAttrValue(node, "Y", data.Y);
        }

        /// <summary>
        /// A null node gives (0,0), and each missing attribute gives 0 for that coordinate. Values
        /// come back as double and are narrowed to float, so a saved 1.5 reads back as 1.5f.
        /// </summary>
        public static PointF ReadPoint(XmlNode node)
        {
            PointF pt = new PointF();
            if (node == null)
                return pt;

            pt.X = (float)UtilXML.GetXMLAttrWithDefaultValue(node, "X", 0.0);
            pt.Y = (float)UtilXML.GetXMLAttrWithDefaultValue(node, "Y", 0.0);
            return pt;
        }

        /// <summary>
        /// Appends one Point child per list entry, in list order; an empty list writes no children.
        /// </summary>
        public static void SavePoints(XmlNode node, List<PointF> data)
        {
            if (node == null || data == null)
                return;
            foreach(PointF p in data)
            {
                XmlNode pn = node.AppendChildNode("Point");
                SavePoint(pn, p);
            }
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, in document order. A list already
        /// holding two points, read from a node with three Point children, ends with five.
        /// </summary>
        public static void ReadPoints(XmlNode node, List<PointF> data)
        {
            if (node == null || data == null)
                return;
            XmlNodeList points = node.SelectNodes("Point");
            foreach (XmlNode n in points)
            {
                PointF pt = ReadPoint(n);
                data.Add(pt);
            }
        }

        #endregion

        /// <summary>
        /// Writes position and size as four attributes on one node, which ReadExtent reads back.
        /// </summary>
        public static void SaveExtent(XmlNode node, RectangleF data)
        {
            if (node == null)
                return;
            //position
            UtilXML.SaveXMLAttrValue(node, "X", data.X);
            UtilXML.SaveXMLAttrValue(node, "Y", data.Y);
            //size
            UtilXML.SaveXMLAttrValue(node, "Width", data.Width);
            UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
        }

        /// <summary>
        /// Returns an empty rectangle for a null node. Each missing attribute defaults to 0 on its
        /// own, so a node with only Width="10" gives X 0, Y 0, Width 10, Height 0.
        /// </summary>
        public static RectangleF ReadExtent(XmlNode node)
        {
            RectangleF r = new RectangleF();
            if (node == null)
            {
                return r;
            }

            r.X = (float)UtilXML.GetXMLAttrWithDefaultValue(node, "X", 0.0);
            r.Y = (float)UtilXML.GetXMLAttrWithDefaultValue(node, "Y", 0.0);
            r.Width = (float)UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 0.0);
            r.Height = (float)UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 0.0);
            return r;
        }

        /// <summary>
        /// Stores the side by its converter name and the position along that side as a number.
        /// </summary>
        public static void SaveBasePoint(XmlNode node, BoxBasePoint data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "BoxSide", NameTypeConverter.GetBoxSideName(data.Side));
            UtilXML.SaveXMLAttrValue(node, "SidePosition", data.Position);
        }

        public static BoxBasePoint ReadBasePoint(XmlNode node)
        {
            BoxBasePoint r = new BoxBasePoint();
            if (node == null)
                return r ;

            // A missing BoxSide reaches the converter as an empty string, so the converter decides
            // the side in that case.
            string v = UtilXML.GetXMLAttrWithDefaultValue(node, "BoxSide", "");
            r.Side = NameTypeConverter.GetBoxSideByName(v);
            r.Position = UtilXML.GetXMLAttrWithDefaultValue(node, "SidePosition", 0.0);
            return r;
        }

        /// <summary>
        /// Builds a fresh BlockText from the node; a null node returns the constructor's defaults.
        /// </summary>
        public static BlockText ReadBlockText(XmlNode node)
        {
            BlockText bt = new BlockText();
            if (node == null)
                return bt;

            string v = "";
            UtilXML.GetXMLAttrValue(node, "Align", ref v);
            // Alignments and direction are stored as converter names, the inverse of the names
            // SaveBlockText writes.
            bt.HorizontalAlign = NameTypeConverter.GetTextHorizontalAlignByName(v);
            UtilXML.GetXMLAttrValue(node, "VerticalAlign", ref v);
            bt.VerticalAlign = NameTypeConverter.GetTextVerticalAlignByName(v);
            UtilXML.GetXMLAttrValue(node, "RightToLeft", ref v);
            bt.RightToLeft = NameTypeConverter.GetTextRightToLeftByName(v);
            //it can be empty
            XmlNode txtNode = node.SelectSingleNode("Text");
            // The Text child may be absent, and then bt.Text keeps its constructor value.
            // SaveBlockText always writes one, even for empty text.
            if(txtNode != null)
            {
                bt.Text = txtNode.InnerText;
            }
            XmlNode childNode = node.SelectSingleNode("Margin");
            // Margin is replaced by a new value. Line spacing, first-line indent and list settings
            // are instead read into the objects the BlockText already holds.
            bt.Margin = CommonDataPersister.ReadMargin(childNode);
            CommonDataPersister.ReadLineSpacing(node.SelectSingleNode("LineSpacing"), bt.LineSpacing);
            CommonDataPersister.ReadFirstLineIndent(node.SelectSingleNode("FirstLineIndent"), bt.FirstLineIndent);
            CommonDataPersister.ReadTextListSettings(node.SelectSingleNode("TextListSettings"), bt.TextListSettings);
            return bt;
        }

        /// <summary>
        /// Writes alignment and direction as attributes and the text and layout groups as child
        /// elements. The text goes in element content, not in an attribute as LineLabel stores it.
        /// </summary>
        public static void SaveBlockText(XmlNode node, BlockText data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "Align", NameTypeConverter.GetTextHorizontalAlignName(data.HorizontalAlign));
            UtilXML.SaveXMLAttrValue(node, "VerticalAlign", NameTypeConverter.GetTextVerticalAlignName(data.VerticalAlign));
            UtilXML.SaveXMLAttrValue(node, "RightToLeft", NameTypeConverter.GetTextRightToLeftName(data.RightToLeft));
            XmlNode childNode = node.AppendChildNode("Text");
            childNode.InnerText = data.Text;
            childNode = node.AppendChildNode("Margin");
            CommonDataPersister.SaveMargin(childNode, data.Margin);
            childNode = node.AppendChildNode("LineSpacing");
            CommonDataPersister.SaveLineSpacing(childNode, data.LineSpacing);
            childNode = node.AppendChildNode("FirstLineIndent");
            CommonDataPersister.SaveFirstLineIndent(childNode, data.FirstLineIndent);
            childNode = node.AppendChildNode("TextListSettings");
            CommonDataPersister.SaveTextListSettings(childNode, data.TextListSettings);
        }

        /// <summary>
        /// Writes stretch type, alignment and zoom as attributes and the offset as an Offset child.
        /// </summary>
        public static void SaveStretchSettings(XmlNode node, StretchSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetImageStretchTypeName(data.StretchType));
            UtilXML.SaveXMLAttrValue(node, "Align", NameTypeConverter.GetAlignTypeName(data.Align));
            UtilXML.SaveXMLAttrValue(node, "ZoomFactor", data.ZoomFactor);
            XmlNode os = node.AppendChildNode("Offset");
            SaveOffset(os, data.Offset);
        }

        public static StretchSettings ReadStretchSettings(XmlNode node)
        {
            StretchSettings ss = new StretchSettings();
            if (node == null)
                return ss;

            string v = "";
            UtilXML.GetXMLAttrValue(node, "Type", ref v);
            ss.StretchType = NameTypeConverter.GetImageStretchTypeByName(v);
            UtilXML.GetXMLAttrValue(node, "Align", ref v);
            ss.Align = NameTypeConverter.GetAlignTypeByName(v);
            // A missing ZoomFactor gives 100.0 rather than 0.
            ss.ZoomFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "ZoomFactor", 100.0);
            XmlNode os = node.SelectSingleNode("Offset");
            // A missing Offset child still yields a default Offset from ReadOffset, never null.
            ss.Offset = ReadOffset(os);
            return ss;
        }

        /// <summary>
        /// Tile settings share the Offset child format with stretch settings through SaveOffset.
        /// </summary>
        public static void SaveTileSettings(XmlNode node, TileSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "WrapMode", NameTypeConverter.GetWrapModeName(data.WrapMode));
            XmlNode os = node.AppendChildNode("Offset");
            SaveOffset(os, data.Offset);
        }

        public static TileSettings ReadTileSettings(XmlNode node)
        {
            TileSettings ss = new TileSettings();
            if (node == null)
                return ss;

            string v = "";
            UtilXML.GetXMLAttrValue(node, "WrapMode", ref v);
            ss.WrapMode = NameTypeConverter.GetWrapModeByName(v);
            XmlNode os = node.SelectSingleNode("Offset");
            ss.Offset = ReadOffset(os);
            return ss;
        }

        /// <summary>
        /// Writes the offset's X and Y attributes; both stretch and tile settings use this.
        /// </summary>
        public static void SaveOffset(XmlNode node, Offset data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "X", data.X);
            UtilXML.SaveXMLAttrValue(node, "Y", data.Y);
        }

        /// <summary>
        /// Returns a new Offset: the constructor's defaults for a null node, and 0 for any missing
        /// coordinate.
        /// </summary>
        public static Offset ReadOffset(XmlNode node)
        {
            Offset os = new Offset();
            if (node == null)
                return os;

            os.X = UtilXML.GetXMLAttrWithDefaultValue(node, "X", 0.0);
            os.Y = UtilXML.GetXMLAttrWithDefaultValue(node, "Y", 0.0);
            return os;
        }

        /// <summary>
        /// The property ConstrainCellsInBoundary is stored under the attribute name
        /// KeepCellsInBoundary, and ReadPixelationSettings must use that same name.
        /// </summary>
        public static void SavePixelationSettings(XmlNode node, IPixelationSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "CellSize", data.CellSize);
            UtilXML.SaveXMLAttrValue(node, "KeepCellsInBoundary", data.ConstrainCellsInBoundary);
        }

        public static void ReadPixelationSettings(XmlNode node, IPixelationSettings data)
        {
            if (node == null || data == null)
                return;

            // A missing CellSize falls back to Constants.DefaultPixelationCellSize. A null node or
            // data leaves every field as it was.
            data.CellSize = UtilXML.GetXMLAttrWithDefaultValue(node, "CellSize", Constants.DefaultPixelationCellSize);
            data.ConstrainCellsInBoundary = UtilXML.GetXMLAttrWithDefaultValue(node, "KeepCellsInBoundary", false);
        }

        public static void SaveBlurSettings(XmlNode node, IBlurSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "BlurValue", data.BlurValue);
        }

        public static void ReadBlurSettings(XmlNode node, IBlurSettings data)
        {
            if (node == null || data == null)
                return;

            // A missing BlurValue gives Constants.DefaultBlurValue.
            data.BlurValue = UtilXML.GetXMLAttrWithDefaultValue(node, "BlurValue", Constants.DefaultBlurValue);
        }

        /// <summary>
        /// Stores both flip flags as attributes; ImageSimpleOptions nests this under a Flip child.
        /// </summary>
        public static void SaveFlipSettings(XmlNode node, FlipSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "HorizontalFlip", data.HorizontalFlip);
            UtilXML.SaveXMLAttrValue(node, "VerticalFlip", data.VerticalFlip);
        }

        public static void ReadFlipSettings(XmlNode node, FlipSettings data)
        {
            if (node == null || data == null)
                return;

            // Both flags default to false, so a missing attribute means no flip on that axis.
            data.HorizontalFlip = UtilXML.GetXMLAttrWithDefaultValue(node, "HorizontalFlip", false);
            data.VerticalFlip = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalFlip", false);
        }

        /// <summary>
        /// The offset is flattened into XOffset and YOffset attributes on the same node rather than
        /// an Offset child, so ReadOffset cannot read it.
        /// </summary>
        public static void SaveTextPosition(XmlNode node, TextPosition data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "TextPosition", NameTypeConverter.GetTextPositionTypeName(data.PositionType));
            UtilXML.SaveXMLAttrValue(node, "XOffset", data.Offset.X);
            UtilXML.SaveXMLAttrValue(node, "YOffset", data.Offset.Y);
        }

        public static void ReadTextPosition(XmlNode node, TextPosition data)
        {
            if (node == null || data == null)
                return;

            string v = UtilXML.GetXMLAttrWithDefaultValue(node, "TextPosition", string.Empty);
            data.PositionType = NameTypeConverter.GetTextPositionTypeByName(v);
            // The coordinates are written into the existing data.Offset object rather than
            // replacing it.
            data.Offset.X = UtilXML.GetXMLAttrWithDefaultValue(node, "XOffset", 0.0);
            data.Offset.Y = UtilXML.GetXMLAttrWithDefaultValue(node, "YOffset", 0.0);
        }

        /// <summary>
        /// The label text is stored as an attribute here, unlike BlockText, which keeps its text in
        /// a Text child element.
        /// </summary>
        public static void SaveLineLabel(XmlNode node, LineLabel data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "Text", data.Text);
            UtilXML.SaveXMLAttrValue(node, "RightToLeft", NameTypeConverter.GetTextRightToLeftName(data.RightToLeft));
            UtilXML.SaveXMLAttrValue(node, "RotateWithLine", data.RotateWithLine);
            UtilXML.SaveXMLAttrValue(node, "IsFlipped", data.IsFlipped);
            XmlNode childNode = node.AppendChildNode("Margin");
            CommonDataPersister.SaveMargin(childNode, data.Margin);
        }

        public static void ReadLineLabel(XmlNode node, LineLabel data)
        {
            if (node == null || data == null)
                return;

            data.Text = UtilXML.GetXMLAttrWithDefaultValue(node, "Text", "");
            // RotateWithLine defaults to true when absent, while IsFlipped defaults to false.
            data.RotateWithLine = UtilXML.GetXMLAttrWithDefaultValue(node, "RotateWithLine", true);
            string text = "";
            UtilXML.GetXMLAttrValue(node, "RightToLeft", ref text);
            data.RightToLeft = NameTypeConverter.GetTextRightToLeftByName(text);
            data.IsFlipped = UtilXML.GetXMLAttrWithDefaultValue(node, "IsFlipped", false);
            XmlNode childNode = node.SelectSingleNode("Margin");
            data.Margin = CommonDataPersister.ReadMargin(childNode);
        }

        /// <summary>
        /// Writes the unit ID directly and the three style values as converter names. The text
        /// position is nested under a TextPosition child.
        /// </summary>
        public static void SaveScaleBarSettings(XmlNode node, ScaleBarSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "Unit", data.UnitID);
            string n = NameTypeConverter.GetScaleBarStyleName(data.Style);
            UtilXML.SaveXMLAttrValue(node, "Style", n);
            n = NameTypeConverter.GetScaleLineStyleName(data.ScaleLineStyle);
            UtilXML.SaveXMLAttrValue(node, "ScaleLineStyle", n);
            n = NameTypeConverter.GetScaleLineEndingName(data.ScaleLineEnding);
            UtilXML.SaveXMLAttrValue(node, "ScaleLineEnding", n);
            UtilXML.SaveXMLAttrValue(node, "TicNumbers", data.BarTicNumber);
            UtilXML.SaveXMLAttrValue(node, "BarThickness", data.BarThickness);
            XmlNode childNode = node.AppendChildNode("TextPosition");
            SaveTextPosition(childNode, data.TextPosition);
        }

        public static void ReadScaleBarSettings(XmlNode node, ScaleBarSettings data)
        {
            if (node == null || data == null)
                return;

            // Missing attributes fall back to the unit "Meter", a tick number of 1 and
            // Constants.DefaultScaleBarHeight for thickness. Missing style names reach the
            // converters as empty strings.
            data.UnitID = UtilXML.GetXMLAttrWithDefaultValue(node, "Unit", "Meter");
            string name = UtilXML.GetXMLAttrWithDefaultValue(node, "Style", string.Empty);
            data.Style = NameTypeConverter.GetScaleBarStyleByName(name);
            name = UtilXML.GetXMLAttrWithDefaultValue(node, "ScaleLineStyle", string.Empty);
            data.ScaleLineStyle = NameTypeConverter.GetScaleLineStyleByName(name);
            name = UtilXML.GetXMLAttrWithDefaultValue(node, "ScaleLineEnding", string.Empty);
            data.ScaleLineEnding = NameTypeConverter.GetScaleLineEndingByName(name);
            data.BarTicNumber = UtilXML.GetXMLAttrWithDefaultValue(node, "TicNumbers", 1);
            data.BarThickness = UtilXML.GetXMLAttrWithDefaultValue(node, "BarThickness", Constants.DefaultScaleBarHeight);
            // A missing TextPosition child makes ReadTextPosition return early, leaving the
            // current text position untouched.
            ReadTextPosition(node.SelectSingleNode("TextPosition"), data.TextPosition);
        }
 
        /// <summary>
        /// Writes the negative flag and rotation as attributes, then Flip and
        /// ColorReplacementSettings children.
        /// </summary>
        public static void SaveImageSimpleOptions(XmlNode node, ImageSimpleOptions data)
        {
            if (node == null || data == null)
                return;
            UtilXML.SaveXMLAttrValue(node, "IsNegative", data.IsNegative);
            UtilXML.SaveXMLAttrValue(node, "Rotation", data.Rotation);
            XmlNode childNode = node.AppendChildNode("Flip");
            SaveFlipSettings(childNode, data.ImageFlip);
            childNode = node.AppendChildNode("ColorReplacementSettings");
            CommonDataPersister.SaveColorReplacementSettings(childNode, data.ColorReplacementSettings);
        }

        public static void ReadImageSimpleOptions(XmlNode node, ImageSimpleOptions data)
        {
            if (node == null || data == null)
                return;
            // Missing values give a non-negative image with rotation 0. Flip and colour
            // replacement are read into the objects data already holds.
            data.IsNegative = UtilXML.GetXMLAttrWithDefaultValue(node, "IsNegative", false);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(node, "Rotation", 0.0);
            XmlNode childNode = node.SelectSingleNode("Flip");
            ReadFlipSettings(childNode, data.ImageFlip);
            childNode = node.SelectSingleNode("ColorReplacementSettings");
            CommonDataPersister.ReadColorReplacementSettings(childNode, data.ColorReplacementSettings);
        }

        /// <summary>
        /// Stores the associated shape type by name and its size as separate Width and Height
        /// attributes.
        /// </summary>
        public static void SaveAssoicatedShape(XmlNode node, AssociatedShapeInfo data)
        {
            if (node == null || data == null)
                return;

            string n = NameTypeConverter.GetAssociatedShapeTypeName(data.AssociatedShapeType);
            UtilXML.SaveXMLAttrValue(node, "Type", n);
            UtilXML.SaveXMLAttrValue(node, "Width", data.Size.Width);
            UtilXML.SaveXMLAttrValue(node, "Height", data.Size.Height);
        }

        public static void ReadAssoicatedShape(XmlNode node, AssociatedShapeInfo data)
        {
            if (node == null || data == null)
                return;
            string n = UtilXML.GetXMLAttrWithDefaultValue(node, "Type", "");
            data.AssociatedShapeType = NameTypeConverter.GetAssociatedShapeTypeByName(n);
            double w = UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 0.0);
            double h = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 0.0);
            // Size is rebuilt from the two doubles narrowed to float; missing attributes give a 0
            // by 0 size.
            data.Size = new SizeF((float)w, (float)h);
        }

        /// <summary>
        /// Some property names differ from the stored names: KeepSame is stored as KeepSameLength
        /// and KeepVertical as VerticalToMainLine.
        /// </summary>
        public static void SaveWitnessLine(XmlNode node, DimensionWitnessLine data)
        {
            if (node == null || data == null)
                return;
            UtilXML.SaveXMLAttrValue(node, "HasWitnessLine", data.HasWitnessLine);
            UtilXML.SaveXMLAttrValue(node, "KeepSameLength", data.KeepSame);
            UtilXML.SaveXMLAttrValue(node, "VerticalToMainLine", data.KeepVertical);
            UtilXML.SaveXMLAttrValue(node, "StartLeft", data.StartLeft);
            UtilXML.SaveXMLAttrValue(node, "StartRight", data.StartRight);
            UtilXML.SaveXMLAttrValue(node, "EndLeft", data.EndLeft);
            UtilXML.SaveXMLAttrValue(node, "EndRight", data.EndRight);
            UtilXML.SaveXMLAttrValue(node, "Angle", data.Angle);
            UtilXML.SaveXMLAttrValue(node, "Angle2", data.Angle2);
        }

        public static void ReadWitnessLine(XmlNode node, DimensionWitnessLine data)
        {
            if (node == null || data == null)
                return;

            // Missing flags default to true, the four length attributes to 8.0 and Angle to 90.0.
            data.HasWitnessLine = UtilXML.GetXMLAttrWithDefaultValue(node, "HasWitnessLine", true);
            data.KeepSame = UtilXML.GetXMLAttrWithDefaultValue(node, "KeepSameLength", true);
            data.KeepVertical = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalToMainLine", true);
            data.StartLeft = UtilXML.GetXMLAttrWithDefaultValue(node, "StartLeft", 8.0);
            data.StartRight = UtilXML.GetXMLAttrWithDefaultValue(node, "StartRight", 8.0);
            data.EndLeft = UtilXML.GetXMLAttrWithDefaultValue(node, "EndLeft", 8.0);
            data.EndRight = UtilXML.GetXMLAttrWithDefaultValue(node, "EndRight", 8.0);
            data.Angle = UtilXML.GetXMLAttrWithDefaultValue(node, "Angle", 90.0);
            // The fallback is the Angle value just read, so this line must stay after the Angle
            // read. A node with Angle="45" and no Angle2 gives 45 for both.
            data.Angle2 = UtilXML.GetXMLAttrWithDefaultValue(node, "Angle2", data.Angle);//it is the same as angle if empty
        }

        /// <summary>
        /// Writes each of the four sides as its own Left, Top, Right or Bottom child through
        /// SaveJaggedLineData.
        /// </summary>
        public static void SaveJaggedRectData(XmlNode node, JaggedRectData data)
        {
            if (node == null || data == null)
                return;
            XmlNode childNode = node.AppendChildNode("Left");
            SaveJaggedLineData(childNode, data.LeftSide);
            childNode = node.AppendChildNode("Top");
            SaveJaggedLineData(childNode, data.TopSide);
            childNode = node.AppendChildNode("Right");
            SaveJaggedLineData(childNode, data.RightSide);
            childNode = node.AppendChildNode("Bottom");
            SaveJaggedLineData(childNode, data.BottomSide);
        }

        /// <summary>
        /// Always writes the edge type. A WavyLine or IrregularLine child follows only when the
        /// helper classifies the pattern as that kind, so other edges carry no sub-settings.
        /// </summary>
        public static void SaveJaggedLineData(XmlNode node, JaggedLineData data)
        {
            if (node == null || data == null)
                return;

            string n = NameTypeConverter.GetJaggedEdgeTypeName(data.PatternType);
            UtilXML.SaveXMLAttrValue(node, "JaggedEdgeType", n);

            if (JaggedLineHelper.IsWavyLine(data.PatternType))
            {
                XmlNode childNode = node.AppendChildNode("WavyLine");
                SaveWavyLine(childNode, data.WavyLineData);
            }

            if (JaggedLineHelper.IsIrregularLine(data.PatternType))
            {
                XmlNode childNode = node.AppendChildNode("IrregularLine");
                SaveIrregularLine(childNode, data.IrregularLineData);
            }
        }

        /// <summary>
        /// Reads each side child by name. A missing side child makes ReadJaggedLineData return
        /// early, and that side keeps its current data.
        /// </summary>
        public static void ReadJaggedRectData(XmlNode node, JaggedRectData data)
        {
            if (node == null || data == null)
                return;
            XmlNode childNode = node.SelectSingleNode("Left");
            ReadJaggedLineData(childNode, data.LeftSide);
            childNode = node.SelectSingleNode( "Top");
            ReadJaggedLineData(childNode, data.TopSide);
            childNode = node.SelectSingleNode( "Right");
            ReadJaggedLineData(childNode, data.RightSide);
            childNode = node.SelectSingleNode("Bottom");
            ReadJaggedLineData(childNode, data.BottomSide);
        }

        public static void ReadJaggedLineData(XmlNode node, JaggedLineData data)
        {
            if (node == null || data == null)
                return;

            string n = UtilXML.GetXMLAttrWithDefaultValue(node, "JaggedEdgeType", "");
            // PatternType must be set before the checks below, because they use the pattern just
            // read to decide which child to load.
            data.PatternType = NameTypeConverter.GetJaggedEdgeTypeByName(n);

            if (JaggedLineHelper.IsWavyLine( data.PatternType))
            {
                XmlNode childNode = node.SelectSingleNode("WavyLine");
                // A wavy pattern with no WavyLine child leaves WavyLineData unchanged, since
                // ReadWavyLine returns on a null node.
                ReadWavyLine(childNode, data.WavyLineData);
            }

            if (JaggedLineHelper.IsIrregularLine(data.PatternType))
            {
                XmlNode childNode = node.SelectSingleNode("IrregularLine");
                ReadIrregularLine(childNode, data.IrregularLineData);
            }

        }

        /// <summary>
        /// Writes every wavy-line field as an attribute; ReadWavyLine reads the same names.
        /// </summary>
        public static void SaveWavyLine(XmlNode node, WavyLineSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "UseWavyLine", data.UseWavyLine);
            UtilXML.SaveXMLAttrValue(node, "WavePattern", NameTypeConverter.GetWavePatternTypeName(data.WavePattern));
            UtilXML.SaveXMLAttrValue(node, "Ridges", data.Ridges);
            UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
            UtilXML.SaveXMLAttrValue(node, "VerticalFlip", data.VerticalFlip);
            UtilXML.SaveXMLAttrValue(node, "OffsetAtStartPoint", data.OffsetAtStartPoint);
            UtilXML.SaveXMLAttrValue(node, "OffsetAtEndPoint", data.OffsetAtEndPoint);

        }

        public static void ReadWavyLine(XmlNode node, WavyLineSettings data)
        {
            if (node == null || data == null)
                return;
            data.UseWavyLine = UtilXML.GetXMLAttrWithDefaultValue(node, "UseWavyLine", false);
            string text = UtilXML.GetXMLAttrWithDefaultValue(node, "WavePattern", "");
            data.WavePattern = NameTypeConverter.GetWavePatternTypeByName(text);
            // Missing attributes give 5 ridges, height 20.0, no flip and zero offsets at both
            // ends.
            data.Ridges = UtilXML.GetXMLAttrWithDefaultValue(node, "Ridges", 5);
            data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 20.0);
            data.VerticalFlip = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalFlip", false);
            data.OffsetAtStartPoint = UtilXML.GetXMLAttrWithDefaultValue(node, "OffsetAtStartPoint", 0.0);
            data.OffsetAtEndPoint = UtilXML.GetXMLAttrWithDefaultValue(node, "OffsetAtEndPoint", 0.0);
        }

        /// <summary>
        /// Saves only the corner radius as a Radius attribute.
        /// </summary>
        public static void SaveRoundCorners(XmlNode node, RoundCornersSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "Radius", data.Radius);
        }
        public static void ReadRoundCorners(XmlNode node, RoundCornersSettings data)
        {
            if (node == null || data == null)
                return;

            // A missing Radius gives 0.0; a null node or data keeps the current radius.
            data.Radius = UtilXML.GetXMLAttrWithDefaultValue(node, "Radius", 0.0);
        }

        /// <summary>
        /// Writes the irregular-line fields as attributes, which ReadIrregularLine reads back.
        /// </summary>
        public static void SaveIrregularLine(XmlNode node, IrregularLineSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "AutoHeight", data.AutoHeight);
            UtilXML.SaveXMLAttrValue(node, "Height", data.Height);
            UtilXML.SaveXMLAttrValue(node, "VerticalFlip", data.VerticalFlip);
            UtilXML.SaveXMLAttrValue(node, "HorizontalFlip", data.HorizontalFlip);
            UtilXML.SaveXMLAttrValue(node, "OffsetAtStartPoint", data.OffsetAtStartPoint);
            UtilXML.SaveXMLAttrValue(node, "OffsetAtEndPoint", data.OffsetAtEndPoint);

        }
        public static void ReadIrregularLine(XmlNode node, IrregularLineSettings data)
        {
            if (node == null || data == null)
                return;
            // When attributes are missing, AutoHeight defaults to true with a fixed Height of 0.0,
            // and both flips and offsets default to off or 0.
            data.AutoHeight = UtilXML.GetXMLAttrWithDefaultValue(node, "AutoHeight", true);
            data.Height = UtilXML.GetXMLAttrWithDefaultValue(node, "Height", 0.0);
            data.VerticalFlip = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalFlip", false);
            data.HorizontalFlip = UtilXML.GetXMLAttrWithDefaultValue(node, "HorizontalFlip", false);
            data.OffsetAtStartPoint = UtilXML.GetXMLAttrWithDefaultValue(node, "OffsetAtStartPoint", 0.0);
            data.OffsetAtEndPoint = UtilXML.GetXMLAttrWithDefaultValue(node, "OffsetAtEndPoint", 0.0);
        }

        /// <summary>
        /// Writes the invert flag as an attribute and the colour in a HighlightColor child.
        /// </summary>
        public static void SaveHighlightSettings(XmlNode node, HighlightSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "InvertColors", data.InvertColors);
            XmlNode childNode = node.AppendChildNode("HighlightColor");
            CommonDataPersister.SaveSimpleColor(childNode, data.HighlightColor);
        }

        public static void ReadHighlightSettings(XmlNode node, HighlightSettings data)
        {
            if (node == null || data == null)
                return;
            data.InvertColors = UtilXML.GetXMLAttrWithDefaultValue(node, "InvertColors", false);
            XmlNode childNode = node.SelectSingleNode("HighlightColor");
            // The colour is read into the existing HighlightColor object rather than replacing it.
            CommonDataPersister.ReadSimpleColor(childNode, data.HighlightColor);
        }

        /// <summary>
        /// Writes PopupHighlightSettings, then the same InvertColors and HighlightColor layout as
        /// SaveHighlightSettings, written inline rather than by calling it.
        /// </summary>
        public static void SaveHighlightEditSettings(XmlNode node, HighlightEditSettings data)
        {
            if (node == null || data == null)
                return;

            UtilXML.SaveXMLAttrValue(node, "PopupHighlightSettings", data.PopupHighlightSettings);
            //the base class
            UtilXML.SaveXMLAttrValue(node, "InvertColors", data.InvertColors);
            XmlNode childNode = node.AppendChildNode("HighlightColor");
            CommonDataPersister.SaveSimpleColor(childNode, data.HighlightColor);
        }

        public static void ReadHighlightEditSettings(XmlNode node, HighlightEditSettings data)
        {
            if (node == null || data == null)
                return;
            // PopupHighlightSettings defaults to true when absent; the remaining fields read the
            // same way as in ReadHighlightSettings.
            data.PopupHighlightSettings = UtilXML.GetXMLAttrWithDefaultValue(node, "PopupHighlightSettings", true);
            //the base class
            data.InvertColors = UtilXML.GetXMLAttrWithDefaultValue(node, "InvertColors", false);
            XmlNode childNode = node.SelectSingleNode("HighlightColor");
            CommonDataPersister.ReadSimpleColor(childNode, data.HighlightColor);
        }
    }
}
