/*
 * Writes a LineArrowHead's settings as attributes on an XML node and reads them back, with the
 * arrow's own shape stored through ShapePersister in a nested "Shape" child element. Both methods
 * do nothing when the node or the data object is null.
 */
using System.Xml; 
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class PersistLineArrowHead
    {
        public static void SaveLineArrowHead(XmlNode node, LineArrowHead data)
        {
            if (node != null && data != null)
            { 
                UtilXML.SaveXMLAttrValue(node, "RotateWithLine", data.RotateWithLine);
                UtilXML.SaveXMLAttrValue(node, "FilledWithLineColor", data.FilledWithLineColor);
                UtilXML.SaveXMLAttrValue(node, "IncreasedWithLineThickness", data.IncreasedWithLineThickness);
                // The attribute key is "IncreasedRate" while the property is IncreaseRate.
                // ReadLineArrowHead uses the same key, so renaming it on only one side breaks
                // reading back saved data.
                UtilXML.SaveXMLAttrValue(node, "IncreasedRate", data.IncreaseRate);
                UtilXML.SaveXMLAttrValue(node, "OutlineSameColorAsLine", data.OutlineSameColorAsLine);

                UtilXML.SaveXMLAttrValue(node, "XCenterOffset", data.XCenterOffset);
                UtilXML.SaveXMLAttrValue(node, "YCenterOffset", data.YCenterOffset);
                UtilXML.SaveXMLAttrValue(node, "EndPointOffset", data.EndPointOffset);

                XmlNode subNode = UtilXML.AppendChildNode(node, "Shape");
                ShapePersister.SaveShape(subNode, data.ArrowShape);
            }
        }

        public static void ReadLineArrowHead(XmlNode node, LineArrowHead data)
        {
            if (node != null && data != null)
            {

                // When an attribute is absent, the value falls back to the default given here. All
                // flags default to true, the increase rate to 20.0 and every offset to zero, so
                // XML that lacks some attributes still loads.
                data.RotateWithLine = UtilXML.GetXMLAttrWithDefaultValue(node, "RotateWithLine", true);
                data.FilledWithLineColor = UtilXML.GetXMLAttrWithDefaultValue(node, "FilledWithLineColor", true);
                data.IncreasedWithLineThickness = UtilXML.GetXMLAttrWithDefaultValue(node, "IncreasedWithLineThickness", true);
                data.IncreaseRate = UtilXML.GetXMLAttrWithDefaultValue(node, "IncreasedRate", 20.0);
                data.OutlineSameColorAsLine = UtilXML.GetXMLAttrWithDefaultValue(node, "OutlineSameColorAsLine", true);

                data.XCenterOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "XCenterOffset", 0.0);
                data.YCenterOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "YCenterOffset", 0.0);
                data.EndPointOffset = UtilXML.GetXMLAttrWithDefaultValue(node, "EndPointOffset", 0);

                // Only the first "Shape" child is used. The shape that ReadShape rebuilds from it
                // is then passed to AssignShape on the arrow head.
                XmlNode subNode = node.SelectSingleNode("Shape");
                IShape shape = ShapePersister.ReadShape(subNode);

                data.AssignShape(shape);
            }
        }
    }
}
