/*
 * Loads and saves watermark lists as XML, where a file has a Watermarks root whose Watermark
 * children each hold one watermark written or read by WatermarkPersister. The IWatermarkCollection
 * overloads build or walk a plain list and use the list-based overloads for file work, handing
 * read results to the collection through UpdateWithDataReference. The XmlNode overloads work
 * inside an existing document without adding a root.
 */
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;

using minoTec.Document;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
	internal class WatermarksPersister
    {
        /// <summary>
        /// If the file cannot be loaded the list stays empty, and the collection is still given
        /// that empty list.
        /// </summary>
        public static void ReadDataFromFile(string file, IWatermarkCollection data)
        {
            if (data != null)
            {
                List<WatermarkInfo> watermarks = new List<WatermarkInfo>();
                ReadDataFromFile(file, watermarks);
                data.UpdateWithDataReference(watermarks);
            }
        }

        public static void ReadDataFromXml(XmlNode node, IWatermarkCollection data)
        {
            if (node != null && data != null)
            {
                List<WatermarkInfo> watermarks = new List<WatermarkInfo>();
                WatermarkPersister.ReadWatermarks(node, watermarks);
                data.UpdateWithDataReference(watermarks);
            }
        }

        public static void SaveDataToFile(string file, IWatermarkCollection data)
        {
            if (data != null)
            {
                SaveDataToFile(file, data.Data);
            }
        }

        /// <summary>
        /// Unlike SaveDataToFile no Watermarks root is created; one Watermark child per item goes
        /// straight under the node the caller supplies.
        /// </summary>
        public static void SaveDataToXml(XmlNode node, IWatermarkCollection data)
        {
            if (data == null)
                return;

            foreach (WatermarkInfo store in data)
            {
                XmlNode nodeWatermark = UtilXML.AppendChildNode(node, "Watermark");
                WatermarkPersister.SaveWatermark(nodeWatermark, store);
            }
        }

		public static void ReadDataFromFile(string file, List<WatermarkInfo> items)
        {
            XmlDocument doc = UtilXML.LoadXml(file);
            if (doc != null)
                ReadDataFromXml(doc.DocumentElement, items);
        }

        /// <summary>
        /// A null list still writes a file holding just the empty Watermarks root.
        /// </summary>
        public static void SaveDataToFile(string file, BindingList<WatermarkInfo> items)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = UtilXML.AppendRootNode(doc, "Watermarks");

            if (items != null)
            {
                foreach (WatermarkInfo store in items)
                {
                    XmlNode nodeWatermark = UtilXML.AppendChildNode(node, "Watermark");
					WatermarkPersister.SaveWatermark(nodeWatermark, store);
				}
            }

            UtilXML.SaveXml(file, doc);
        }

		private static void ReadDataFromXml(XmlNode node, List<WatermarkInfo> items)
		{
			if (node == null || items == null)
				return;

			// The relative path selects only direct Watermark children of node, here the
			// document's root element; each is read into a new WatermarkInfo and appended in
			// document order.
			XmlNodeList nodes = node.SelectNodes("Watermark");
			if (nodes == null)
				return;

			foreach (XmlNode n in nodes)
			{
				WatermarkInfo watermarkInfo = new WatermarkInfo();
				WatermarkPersister.ReadWatermark(n, watermarkInfo);
				items.Add(watermarkInfo);
			}
		}

    }

}
