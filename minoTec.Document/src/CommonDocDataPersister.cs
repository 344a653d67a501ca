/*
 * Writes grid overlay settings as XML attributes on a given node and reads them back. The image
 * variant adds a HasGrid flag on top of the common grid fields. Save and Read mirror each other
 * attribute by attribute, and the line style goes into a child node named Line, handled by
 * ShapeSettingsPersister. Align and ZOrder pass through NameTypeConverter as names rather than
 * numbers. Both directions do nothing when the node or the data is null, and reading falls back to
 * fixed defaults, so a partial node still yields usable settings.
 */
using System.Xml;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Document
{
    public class CommonDocDataPersister
    {
        public static void SaveImageGridOverlay(XmlNode node, ImageGridOverlay data)
        {
            if (node != null && data != null)
            {
                UtilXML.SaveXMLAttrValue(node, "HasGrid", data.HasGrid);
                SaveGridOverlay(node, data);
            }
        }

        public static void ReadImageGridOverlay(XmlNode node, ImageGridOverlay data)
        {
            if (node != null && data != null)
            {
                // Initialized is set on every read, even when HasGrid is missing and falls back to
                // false, so the object counts as loaded once any node has been read.
                data.HasGrid = UtilXML.GetXMLAttrWithDefaultValue(node, "HasGrid", false);
                data.Initialized = true;
                ReadGridOverlay(node, data);
            }
        }

        public static void SaveGridOverlay(XmlNode node, GridOverlay data)
        {
            if (node != null && data != null)
            {
                UtilXML.SaveXMLAttrValue(node, "HasBorder", data.HasBorder);
                UtilXML.SaveXMLAttrValue(node, "VerticalLineSpacing", data.VerticalLineSpacing);
                UtilXML.SaveXMLAttrValue(node, "HorizontalLineSpacing", data.HorizontalLineSpacing);
                UtilXML.SaveXMLAttrValue(node, "LockSpacing", data.LockSpacing);
                UtilXML.SaveXMLAttrValue(node, "ShowVerticalLines", data.ShowVerticalLines);
                UtilXML.SaveXMLAttrValue(node, "ShowHorizontalLines", data.ShowHorizontalLines);
                // Align and ZOrder are stored by their converter names, so reading must use the
                // matching ByName converters to get the same values back.
                string des = NameTypeConverter.GetGridOverlayAlignTypeName(data.Align);
                UtilXML.SaveXMLAttrValue(node, "Align", des);
                des = NameTypeConverter.GetGridOverlayZOrderName(data.ZOrder);
                UtilXML.SaveXMLAttrValue(node, "ZOrder", des);

                XmlNode lineNode = UtilXML.AppendChildNode(node, "Line");
                ShapeSettingsPersister.SaveOutlineSettings(lineNode, data.LineSettings);
            }
        }

        public static void ReadGridOverlay(XmlNode node, GridOverlay data)
        {
            if (node != null && data != null)
            {
                data.HasBorder = UtilXML.GetXMLAttrWithDefaultValue(node, "HasBorder", true);
                data.VerticalLineSpacing = UtilXML.GetXMLAttrWithDefaultValue(node, "VerticalLineSpacing", 200.0);
                data.HorizontalLineSpacing = UtilXML.GetXMLAttrWithDefaultValue(node, "HorizontalLineSpacing", 200.0);
                data.LockSpacing = UtilXML.GetXMLAttrWithDefaultValue(node, "LockSpacing", true);
                data.ShowVerticalLines = UtilXML.GetXMLAttrWithDefaultValue(node, "ShowVerticalLines", true);
                data.ShowHorizontalLines = UtilXML.GetXMLAttrWithDefaultValue(node, "ShowHorizontalLines", true);
                // CheckLockSpacing runs only after both spacings and the lock flag are read, so it
                // sees the stored values rather than the defaults.
                data.CheckLockSpacing();

                string strDes = UtilXML.GetXMLAttrWithDefaultValue(node, "Align", string.Empty);
                data.Align = NameTypeConverter.GetGridOverlayAlignTypeByName(strDes);
                strDes = UtilXML.GetXMLAttrWithDefaultValue(node, "ZOrder", string.Empty);
                data.ZOrder = NameTypeConverter.GetGridOverlayZOrderByName(strDes);
                // SelectSingleNode returns null when there is no Line child, and that null is
                // passed on to ReadOutlineSettings unchanged.
                XmlNode lineNode = node.SelectSingleNode("Line");
                ShapeSettingsPersister.ReadOutlineSettings(lineNode, data.LineSettings);
            }
        }

    }
}
