/*
 * Saves and restores a linear dimension shape as XML. Common shape data goes on the node itself,
 * and a "Data" child holds the label, text position, two points and witness line. Reading fills
 * the existing label, text position and witness line objects of the ShapeLinearDimension in place.
 */
using minoTec.Interface;
using minoTec.Utility;
using System.Xml;

namespace minoTec.Render
{
    internal class PersistLinearDimension
    {
        public static void SaveShapeLinearDimension(XmlNode node, ShapeLinearDimension data)
        {
            if (node == null || data == null) return;
            PersistCommon.SaveShapeCommonData(node, data);
            XmlNode subNode = UtilXML.AppendChildNode(node, "Data");
            PersistCommon.SaveLineLabel(UtilXML.AppendChildNode(subNode, "Label"), data.LineLabel);
            PersistCommon.SaveTextPosition(UtilXML.AppendChildNode(subNode, "TextPosition"), data.TextPosition);

            XmlNode pointsNode = UtilXML.AppendChildNode(subNode, "Points");
            PersistCommon.SavePoint(UtilXML.AppendChildNode(pointsNode, "Point"), data.StartAt);
            // Start and end share the element name "Point", so only document order tells them
            // apart. The reader takes the first as StartAt and the second as EndAt.
            PersistCommon.SavePoint(UtilXML.AppendChildNode(pointsNode, "Point"), data.EndAt);
            PersistCommon.SaveWitnessLine(UtilXML.AppendChildNode(subNode, "WitnessLine"), data.WitnessLine);
        }
        public static void ReadShapeLinearDimension(XmlNode node, ShapeLinearDimension data)
        {
            if (node == null || data == null) return;

            PersistCommon.ReadShapeCommonData(node, data); 
            XmlNode subNode = node.SelectSingleNode("Data");
            // Without a "Data" child, only the common data is restored and the dimension-specific
            // values stay as they were.
            if (subNode == null) return;

            PersistCommon.ReadLineLabel(subNode.SelectSingleNode("Label"), data.LineLabel);
            PersistCommon.ReadTextPosition(subNode.SelectSingleNode("TextPosition"), data.TextPosition);
             
            XmlNode pointsNode = subNode.SelectSingleNode("Points");
            if (pointsNode != null)
            {
                XmlNodeList pointNodes = pointsNode.SelectNodes("Point");
                // With fewer than two points, StartAt and EndAt both stay unchanged. Points beyond
                // the second are ignored.
                if (pointNodes.Count >= 2)
                {
                    data.StartAt= PersistCommon.ReadPoint(pointNodes[0]);
                    data.EndAt = PersistCommon.ReadPoint(pointNodes[1]);
                }
            }

            PersistCommon.ReadWitnessLine(subNode.SelectSingleNode("WitnessLine"), data.WitnessLine);
        }
    }
}
