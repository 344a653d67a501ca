/*
 * Converts watermarks to and from XML. Each watermark becomes a Watermark element with Name and
 * IsEnabled attributes plus PositionInfo and ShapeInfo children. The read methods expect exactly
 * the element and attribute names the save methods write, so renaming one side needs the same
 * change on the other. Reading creates a fresh WatermarkInfo per element and appends it to the
 * caller's list without clearing it.
 */
using System.Collections.Generic;
using System.Xml;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Document
{
    public class WatermarkPersister
    {
        public static void ReadWatermarksFromParent(XmlNode node, List<WatermarkInfo> data)
        {
            if (node == null || data == null)
                return;

            //read the watermarks stored in childnode named "Watermarks"
            XmlNode childNode = node.SelectSingleNode("Watermarks");

            XmlNodeList listWatermarks = null;
            // Two layouts are accepted: Watermark elements under a Watermarks child, or directly
            // under node. When a Watermarks child exists, Watermark elements directly under node
            // are ignored.
            if (childNode == null)
            {
                //if childnode not exists, try read watermarks from parent directly
                listWatermarks = node.SelectNodes("Watermark");
            }
            else
            {
                listWatermarks = childNode.SelectNodes("Watermark");
            }

            foreach (XmlNode child in listWatermarks)
            {
                WatermarkInfo wi = new WatermarkInfo();
                ReadWatermark(child, wi);
                data.Add(wi);
            }
        }
        
        public static void ReadWatermarks(XmlNode node, List<WatermarkInfo> data)
        {
            if (node == null || data == null)
                return;

            // Only direct Watermark children are read; no matches leave the list unchanged.
            XmlNodeList listWatermarks = node.SelectNodes("Watermark");

            foreach (XmlNode child in listWatermarks)
            {
                WatermarkInfo wi = new WatermarkInfo();
                ReadWatermark(child, wi);
                data.Add(wi);
            }
        }

        public static void ReadWatermark(XmlNode node, WatermarkInfo data)
        {
            if (data == null)
                return;

            // A null node marks the watermark invalid and leaves its other fields as they were.
            if (node == null)
            {
                data.IsValid = false;
                return;
            }

            data.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", "");
            // The watermark is enabled when either attribute is true. An IsDefault of true skips
            // the IsEnabled lookup, and if both attributes are absent the watermark reads as
            // disabled.
            bool isDefault = UtilXML.GetXMLAttrWithDefaultValue(node, "IsDefault", false);

            //IsDefault was deprecated, use IsEnabled instead
            if (!isDefault)
            {
                isDefault = UtilXML.GetXMLAttrWithDefaultValue(node, "IsEnabled", false);
            }
            data.IsEnabled = isDefault;

            //parse position
            ReadPositionInfo(node.SelectSingleNode("PositionInfo"), data.PositionInfo);

            //parse shape
            ReadShapeInfo(node.SelectSingleNode("ShapeInfo"), data.ShapeInfo);

            //make always shape available
            WatermarkHelper.CheckWatermarkShape(data);
   
            // Shape reading runs before CheckWatermarkShape. If ShapeInfo is missing or yields no
            // shape, WatermarkHelper's default text shape fills in.
            data.IsValid = true;
        }

        public static void SaveWatermarks(XmlNode node, List<WatermarkInfo> data)
        {
            if (node == null || data == null)
                return;

            foreach (WatermarkInfo wi in data)
            {
                // The element is appended before SaveWatermark's null check, so a null entry still
                // leaves an empty Watermark element, which reads back unnamed and disabled.
                XmlNode child = UtilXML.AppendChildNode(node, "Watermark");

                SaveWatermark(child, wi);
            }
        }

        public static void SaveWatermarks(XmlNode node, WatermarkInfoGroup data)
        {
            if (node == null || data == null)
                return;

            foreach (WatermarkInfo wi in data)
            {
                XmlNode child = UtilXML.AppendChildNode(node, "Watermark");

                SaveWatermark(child, wi);
            }
        }

        public static void SaveWatermark(XmlNode node, WatermarkInfo data)
        {
            if (node == null || data == null)
                return;

            //save name and enabled info
            UtilXML.SaveXMLAttrValue(node, "Name", data.Name);
            UtilXML.SaveXMLAttrValue(node, "IsEnabled", data.IsEnabled);

            // save the postion
            SavePositionInfo(UtilXML.AppendChildNode(node, "PositionInfo"), data.PositionInfo);

            //save the shape
            SaveShapeInfo(UtilXML.AppendChildNode(node, "ShapeInfo"), data.ShapeInfo);
        }

        static void ReadPositionInfo(XmlNode node, WatermarkPositionInfo data)
        {
            if (node == null || data == null)
                return;

            // The position type's name sits in an attribute called AnchorSettings, matching what
            // SavePositionInfo writes. Anchor and tile settings are both read whatever the type.
            string s = UtilXML.GetXMLAttrWithDefaultValue(node, "AnchorSettings", "");
            data.PositionType = NameTypeConverter.GetWatermarkPositionTypeByName(s);

            CommonDataPersister.ReadAnchorSettings(node.SelectSingleNode("AnchorSettings"), data.Anchor);

            CommonDataPersister.ReadTileDef(node.SelectSingleNode("TileDef"), data.Tile);

        }

        static void ReadShapeInfo(XmlNode node, WatermarkShapeInfo data)
        {
            if (node == null || data == null)
                return;

            // Missing attributes fall back to alpha 255 and zoom 1.0. WatermarkDrawer treats a
            // zoom of 1 or more, or 0 or less, as full size.
            data.Alpha = UtilXML.GetXMLAttrWithDefaultValue(node, "Alpha", 255);
            data.ZoomFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "ZoomFactor", 1.0);

            IShape shape = ShapePersister.ReadShape(node.SelectSingleNode("Shape"));
            // The shape is assigned before resizing so that UpdateImageShapeSizeWithZoom sees it
            // with the zoom read above.
            data.AssignShape(shape);

            WatermarkHelper.UpdateImageShapeSizeWithZoom(data);

        }

        static void SavePositionInfo(XmlNode node, WatermarkPositionInfo data)
        {
            if (node == null || data == null)
                return;

            string s = NameTypeConverter.GetWatermarkPositionTypeName(data.PositionType);
            UtilXML.SaveXMLAttrValue(node, "AnchorSettings", s);

            CommonDataPersister.SaveAnchorSettings(UtilXML.AppendChildNode(node, "AnchorSettings"), data.Anchor);
            // Anchor and tile settings are both saved regardless of position type.
            CommonDataPersister.SaveTileDef(UtilXML.AppendChildNode(node, "TileDef"), data.Tile);
        }

        static void SaveShapeInfo(XmlNode node, WatermarkShapeInfo data)
        {
            // There is no null check here, so callers must pass a non-null node and shape info.
            UtilXML.SaveXMLAttrValue(node, "Alpha", data.Alpha);
            UtilXML.SaveXMLAttrValue(node, "ZoomFactor", data.ZoomFactor);
            ShapePersister.SaveShape(UtilXML.AppendChildNode(node, "Shape"), data.Shape);
        }   
    }
}
