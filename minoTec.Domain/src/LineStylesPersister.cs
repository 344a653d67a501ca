using System.Collections.Generic;
using System.Xml;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Domain
{
	#region class LineStylesPersister
	/// <summary>
	/// Line styles are stored under a "LineStyles" root inside a single "Group" named "Default".
	/// </summary>
	internal class LineStylesPersister
	{
		/// <summary>
		/// Reads the data from file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="data">The data.</param>
		public static void ReadDataFromFile(string file, ILineStyleCollection data)
		{
			if (data != null)
			{
				List<LineStyleGalleryItem> items = new List<LineStyleGalleryItem>();
				ReadDataFromFile(file, items);
				data.UpdateWithData(items);
			}
		}
		/// <summary>
		/// Reads the data from file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="items">The items.</param>
		public static void ReadDataFromFile(string file, List<LineStyleGalleryItem> items)
		{
			XmlDocument doc = UtilXML.LoadXml(file);
			if (doc == null)
			{
				return;
			}
			XmlNode root = doc.DocumentElement;
			if (root != null)
			{
				XmlNodeList groupNodes = root.SelectNodes("Group");
				if (groupNodes != null && groupNodes.Count > 0)
				{
					// Only the first group is read; any further groups in the file are ignored.
					ReadLineStyles(groupNodes[0], items); // only read the first group
				}
			}
		}
		/// <summary>
		/// Reads the data from XML.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="data">The data.</param>
		public static void ReadDataFromXml(XmlNode node, ILineStyleCollection data)
		{
			if (node != null && data != null)
			{
				List<LineStyleGalleryItem> items = new List<LineStyleGalleryItem>();
				// Here the node is itself the group element, not a document root.
				ReadLineStyles(node, items);
				data.UpdateWithData(items);
			}
		}

		/// <summary>
		/// Saves the data to file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="data">The data.</param>
		public static void SaveDataToFile(string file, ILineStyleCollection data)
		{
			if (data != null)
			{
				SaveDataToFile(file, data.Data);
			}
		}
		/// <summary>
		/// Saves the data to XML.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="data">The data.</param>
		public static void SaveDataToXml(XmlNode node, ILineStyleCollection data)
		{
			if (data != null)
			{
				// we don't have emphasis on group now
				XmlNode item = UtilXML.AppendChildNode(node, "Group");
				// The group name is fixed; reading never looks at it.
				UtilXML.SaveXMLAttrValue(item, "Name", "Default");

				SaveLineStyles(item, data.Data);
			}
		}
		/// <summary>
		/// Saves the data to file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <param name="items">The items.</param>
		public static void SaveDataToFile(string file, List<LineStyleGalleryItem> items)
		{
			// root node
			XmlDocument doc = new XmlDocument();
			XmlNode nodeRoot = UtilXML.AppendRootNode(doc, "LineStyles");

			XmlNode item = UtilXML.AppendChildNode(nodeRoot, "Group");
			UtilXML.SaveXMLAttrValue(item, "Name", "Default");

			SaveLineStyles(item, items);

			UtilXML.SaveXml(file, doc);
		}
		//-----------private------------
		private static void ReadLineStyles(XmlNode node, List<LineStyleGalleryItem> items)
		{
			if (node == null || items == null)
			{
				return;
			}
			// Clears the target list even when the node has no items.
			items.Clear();
			XmlNodeList itemNodes = node.SelectNodes("Item");
			if (itemNodes == null)
			{
				return;
			}
			foreach (XmlNode itemNode in itemNodes)
			{
				LineStyleGalleryItem lsItem = new LineStyleGalleryItem();
				lsItem.Name = UtilXML.GetXMLAttrWithDefaultValue(itemNode, "Name", "");
				// The style is read into the item's existing Data object in place.
				ShapeSettingsPersister.ReadLineStyle(itemNode.SelectSingleNode("LineStyle"),
					lsItem.Data);

				items.Add(lsItem);
			}
		}

		private static void SaveLineStyles( XmlNode node, List<LineStyleGalleryItem> items)
		{
			if (node == null || items == null)
			{
				return;
			}
			foreach (LineStyleGalleryItem item in items)
			{
				XmlNode nodeItem = UtilXML.AppendChildNode(node, "Item");
				UtilXML.SaveXMLAttrValue(nodeItem, "Name", item.Name);

				ShapeSettingsPersister.SaveLineStyle(UtilXML.AppendChildNode(nodeItem, "LineStyle"),
					item.Data);
			}
		}
	}
	#endregion

}
