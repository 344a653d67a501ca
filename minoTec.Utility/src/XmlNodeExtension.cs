using System.Xml;

namespace minoTec.Utility
{
    /// <summary>
    /// Extension form of the UtilXML node helpers.
    /// </summary>
    public static class XmlNodeExtension
    {
        /// <summary>
        /// Appends a new element named strNodeName to node and returns it (UtilXML.AppendChildNode).
        /// </summary>
        public static XmlNode AppendChildNode(this XmlNode node, string strNodeName)
        {
            return UtilXML.AppendChildNode(node, strNodeName);
        }
    }
}
