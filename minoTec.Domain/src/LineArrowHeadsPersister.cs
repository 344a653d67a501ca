using System.Collections.Generic;
using System.Xml;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Domain
{
	#region class LineArrowHeadsPersister
	/// <summary>
	/// Reads and writes arrowhead styles as "Item" nodes, each with a Name attribute and a
	/// "LineArrowHead" child, under a "LineArrowHeads" root.
	/// </summary>
	internal class LineArrowHeadsPersister
	{
		//------------------------------------
		/// <summary>
		/// Reads the data from file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="data">The data.</param>
		public static void ReadDataFromFile(string file, IStyleItemCollection data)
		{
			if (data == null)
			{
				return;
			}
			List<StyleItem> items = new List<StyleItem>();
			// Items are read into a fresh list and handed over as a whole, so an unreadable file
			// gives the collection an empty list rather than leaving its old contents.
			ReadDataFromFile(file, items);
			data.UpdateWithDataReference(items);
		}
		/// <summary>
		/// Reads the data from XML.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="data">The data.</param>
		public static void ReadDataFromXml(XmlNode node, IStyleItemCollection data)
		{
			if (node == null || data == null)
			{
				return;
			}
			List<StyleItem> items = new List<StyleItem>();
			ReadDataFromXml(node, items);
			data.UpdateWithDataReference(items);
		}
		/// <summary>
		/// Reads the data from file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="items">The items.</param>
		public static void ReadDataFromFile(string file, List<StyleItem> items)
		{
			// A missing or unreadable file yields null here and leaves the list untouched.
			XmlDocument doc = UtilXML.LoadXml(file);

			if (doc == null)
			{
				return;
			}
			ReadDataFromXml(doc.DocumentElement, items);
		}
		/// <summary>
		/// Saves the data to file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="data">The data.</param>
		public static void SaveDataToFile(string file, IStyleItemCollection data)
		{
			List<StyleItem> items = GetItemList(data);
			SaveDataToFile(file, items);
		}
		/// <summary>
		/// Saves the data to XML.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="data">The data.</param>
		public static void SaveDataToXml(XmlNode node, IStyleItemCollection data)
		{
			List<StyleItem> items = GetItemList(data);
			SaveDataToXml(node, items);
		}
		/// <summary>
		/// Saves the data to file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="items">The items.</param>
		public static void SaveDataToFile(string file, List<StyleItem> items)
		{
			// root node
			XmlDocument doc = new XmlDocument();
			XmlNode root = UtilXML.AppendRootNode(doc, "LineArrowHeads");
			//
			SaveDataToXml(root, items);

			// Writes directly with XmlDocument.Save, which overwrites the file and throws on I/O
			// errors.
			doc.Save(file);
		}
		//-------------private---------------
		private static void ReadDataFromXml(XmlNode node, List<StyleItem> items)
		{
			if (node == null || items == null)
			{
				return;
			}
			XmlNodeList itemNodes = node.SelectNodes("Item");
			if (itemNodes == null)
			{
				return;
			}
			foreach (XmlNode itemNode in itemNodes)
			{
				StyleItem styleItem = new StyleItem();

				// Items without a Name attribute get an empty name.
				styleItem.Name = UtilXML.GetXMLAttrWithDefaultValue(itemNode, "Name", "");

				styleItem.Data = new LineArrowHead();
				// If the "LineArrowHead" child is missing, a null node is passed and the item
				// keeps a fresh default arrowhead.
				PersistLineArrowHead.ReadLineArrowHead(itemNode.SelectSingleNode("LineArrowHead"),
					styleItem.Data as LineArrowHead);

				items.Add(styleItem);
			}
		}
		private static void SaveDataToXml(XmlNode node, List<StyleItem> items)
		{
			if (node == null || items == null)
			{
				return;
			}
			foreach (StyleItem item in items)
			{
				XmlNode itemNode = UtilXML.AppendChildNode(node, "Item");
				UtilXML.SaveXMLAttrValue(itemNode, "Name", item.Name);
				PersistLineArrowHead.SaveLineArrowHead(UtilXML.AppendChildNode(itemNode, "LineArrowHead"),
					item.Data as LineArrowHead);

			}
		}

		/// <summary>
		/// Copies references into a new list; the StyleItem objects themselves are shared, not
		/// cloned.
		/// </summary>
		private static List<StyleItem> GetItemList(IStyleItemCollection data)
		{
			List<StyleItem> items = new List<StyleItem>();
			if (data == null)
			{
				return items;
			}
			foreach (StyleItem item in data)
			{
				items.Add(item);
			}
			return items;
		}
	}
	#endregion

}
