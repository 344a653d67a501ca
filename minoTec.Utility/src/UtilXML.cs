/*
 * Reads and writes typed values on System.Xml nodes. Attribute and child-text values are parsed
 * into ints, doubles, strings, bools, Guids and DateTimes, and the Save methods write matching
 * text back, so each getter and setter pair round-trips one format. Getters treat a null node or a
 * missing attribute as absent and fall back to zero, empty or a caller default. Builders append
 * elements, text and CDATA under a node through its OwnerDocument, so a document's top element has
 * to come from AppendRootNode first. Whole documents move between strings, bytes, files and
 * streams; loads run with XmlResolver set to null, and file and stream saves share one writer
 * settings object.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace minoTec.Utility
{
	public class UtilXML
	{
		/// <summary>
		/// The literal the bool setter writes for true. The bool getter compares against it
		/// ignoring case, so "true" or "TRUE" also read as true and any other text reads as false.
		/// </summary>
		private const string ValueTrue = "True";
		private const string ValueFalse = "False";
		
		/// <summary>
		/// Built once in the static constructor and shared by SaveXml and SaveXmlToStream:
		/// four-space indent, CRLF line breaks, no XML declaration, UTF-8. NewLineHandling.Replace
		/// also turns line breaks inside text content into CRLF.
		/// </summary>
		private static XmlWriterSettings _settings;
		static UtilXML()
		{
			_settings = new XmlWriterSettings();
			_settings.Indent = true;
			_settings.IndentChars = "    ";
			_settings.NewLineChars = "\r\n";
			_settings.NewLineHandling = NewLineHandling.Replace;
			_settings.OmitXmlDeclaration = true;
			_settings.Encoding = Encoding.UTF8;
		}
		
		/// <summary>
		/// Sets the ref target to 0 first, so a null node or a missing attribute yields 0 rather
		/// than the caller's earlier value.
		/// </summary>
		public static void GetXMLAttrValue(XmlNode xNode, string strAttrName, ref int value)
		{
			value = 0;
			if (xNode != null)
			{
				// GetNamedItem returns null when no attribute has this name; the cast holds
				// because an element's attribute collection contains only XmlAttribute nodes.
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr != null)
				{
					value = UtilConverter.ToInt32E(attr.Value);
				}
			}
		}
		
		public static void GetXMLAttrValue(XmlNode xNode, string strAttrName, ref double f)
		{
			f = 0;
			if(xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr != null)
				{
					f = UtilConverter.ToDoubleE(attr.Value);
				}
			}
		}

		public static void GetXMLAttrValue(XmlNode xNode, string strAttrName, ref string s)
		{
			s = "";
			if (xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr != null)
				{
					s = attr.Value;
				}
			}
		}

		/// <summary>
		/// Unlike the other ref overloads, this leaves b untouched when the node or attribute is
		/// missing. GetXMLAttrWithDefaultValue(bool) relies on that to keep its default.
		/// </summary>
		public static void GetXMLAttrValue(XmlNode xNode, string strAttrName, ref bool b)
		{
			if (xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr != null)
				{
					b = ValueTrue.Equals(attr.Value, StringComparison.InvariantCultureIgnoreCase);
				}
			}
		}
		
		/// <summary>
		/// Goes through the string overload, so a missing attribute and an empty value both give
		/// Guid.Empty. Non-empty text that is not a Guid makes the Guid constructor throw
		/// FormatException, which is not caught here.
		/// </summary>
		public static void GetXMLAttrValue(XmlNode xNode, string strAttrName, ref Guid id)
		{
			string s = "";
			GetXMLAttrValue(xNode, strAttrName, ref s);
			if(s.Length <= 0)
			{
				id = Guid.Empty;
				return;
			}
			
			id = new Guid(s);
		}

		/// <summary>
		/// Takes the value of the first CDATA child only and ignores text children. A null node or
		/// a node with no CDATA child leaves strData empty.
		/// </summary>
		public static void GetCDataValue(XmlNode node, ref string strData)
		{
			strData = "";
			if(node == null)
				return;
			
			int nCount = node.ChildNodes.Count;
			for(int i=0; i < nCount; i++)
			{
				XmlNode subNode = node.ChildNodes[i];
				if(subNode.NodeType == XmlNodeType.CDATA)
				{
					strData = subNode.Value;
					break;
				}
			}
		}
		
		/// <summary>
		/// Takes only the first child of type Text, so for &lt;a&gt;x&lt;b/&gt;y&lt;/a&gt; the
		/// result is "x". CDATA and whitespace children are skipped, and an element with no text
		/// child gives an empty string.
		/// </summary>
		public static void GetNodeValue(XmlNode node, ref string strData)
		{
			strData = string.Empty;
			if(node == null)
				return;
			
			int nCount = node.ChildNodes.Count;
			for(int i=0; i < nCount; i++)
			{
				XmlNode subNode = node.ChildNodes[i];
				if(subNode.NodeType == XmlNodeType.Text)
				{
					strData = subNode.Value;
					break;
				}
			}
		}
		
		public static string GetNodeText(XmlNode node)
		{
			string s = string.Empty;
			GetNodeValue(node,ref s);
			return s;
		}

		/// <summary>
		/// The default applies only when the text child is missing or empty; any other text goes to
		/// UtilConverter.ToInt32E.
		/// </summary>
		public static int GetNodeValueWithDefaultValue(XmlNode node, int defaultValue)
		{
			string s = "";
			GetNodeValue(node, ref s);
			if(string.IsNullOrEmpty(s))
				return defaultValue;
			
			return UtilConverter.ToInt32E(s);
		}

		public static double GetNodeValueWithDefaultValue(XmlNode node, double defaultValue)
		{
			string s = "";
			GetNodeValue(node, ref s);
			if(string.IsNullOrEmpty(s))
				return defaultValue;
			
			return UtilConverter.ToDoubleE(s);
		}
		
		public static string GetNodeValueWithDefaultValue(XmlNode node, string defaultValue)
		{
			string s = "";
			GetNodeValue(node, ref s);
			if(string.IsNullOrEmpty(s))
				return defaultValue;
			
			return s;
		}
		
		/// <summary>
		/// Example: a missing attribute with defaultValue true returns true, while a value of "no"
		/// returns false.
		/// </summary>
		public static bool GetXMLAttrWithDefaultValue(XmlNode xNode, string strAttrName, bool defaultValue)
		{
			bool b = defaultValue;
			GetXMLAttrValue(xNode, strAttrName, ref b);
			return b;
		}
		
		/// <summary>
		/// Present attribute text, even empty text, goes to the converter; the default is returned
		/// only for a null node or a missing attribute. The uint and double overloads below follow
		/// the same rule.
		/// </summary>
		public static int GetXMLAttrWithDefaultValue(XmlNode xNode, string strAttrName, int defaultValue)
		{
			int v = defaultValue;
			if(xNode == null)
				return v;
			
			XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
			if(attr != null)
			{
				v = UtilConverter.ToInt32E(attr.Value);
			}
			
			return v;
		}
		
		public static uint GetXMLAttrWithDefaultValue(XmlNode xNode, string strAttrName, uint defaultValue)
		{
			uint v = defaultValue;
			if(xNode == null)
				return v;
			
			XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
			if(attr != null)
			{
				v = UtilConverter.ToUInt32E(attr.Value);
			}
			
			return v;
		}
		
		public static double GetXMLAttrWithDefaultValue(XmlNode xNode, string strAttrName, double defaultValue)
		{
			double v = defaultValue;
			if(xNode == null)
				return v;
			
			XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
			if(attr != null)
			{
				v = UtilConverter.ToDoubleE(attr.Value);
			}
			
			return v;
		}
		
		/// <summary>
		/// Reads the attribute as a string with an empty default and keeps only its first
		/// character. For example, "Yes" gives 'Y', while a missing or empty attribute gives
		/// defaultValue.
		/// </summary>
		public static char GetXMLAttrWithDefaultValueChar(XmlNode xNode, string strAttrName, char defaultValue)
		{
			string s = GetXMLAttrWithDefaultValue(xNode, strAttrName, "");
			if(string.IsNullOrEmpty(s))
				return defaultValue;
			
			return s[0];
		}
		
		
		public static string GetXMLAttrWithDefaultValue(XmlNode xNode, string strAttrName, string defaultValue)
		{
			string v = defaultValue;
			if(xNode == null)
				return v;
			
			XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
			if(attr != null)
			{
				v = attr.Value;
			}
			
			return v;
		}
		
		/// <summary>
		/// A missing attribute leaves s empty, so the Guid constructor throws and the catch keeps
		/// defaultValue. Malformed text is handled the same way, so unlike the ref Guid getter, bad
		/// text does not throw here.
		/// </summary>
		public static Guid GetXMLAttrWithDefaultValue(XmlNode xNode, string strAttrName, Guid defaultValue)
		{
			Guid v = defaultValue;
			string s = "";
			if(xNode == null)
				return v;
			
			XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
			if(attr != null)
				s = attr.Value;
			
			try
			{
				v = new Guid(s);
			}
			catch
			{
				
			}
			
			return v;
		}
		
		/// <summary>
		/// Parses with the invariant culture, matching what SaveXMLAttrValue(DateTime) writes, so a
		/// file reads the same under any locale. A missing attribute gives an empty string, which
		/// DateTime.Parse rejects, so defaultValue is kept.
		/// </summary>
		public static DateTime GetXMLAttrWithDefaultValue(XmlNode xNode, string strAttrName, DateTime defaultValue)
		{
			DateTime v = defaultValue;
			string s = "";
			if(xNode == null)
				return v;
			
			XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
			if(attr != null)
				s = attr.Value;
			
			try
			{
				v = DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				
			}
			
			return v;
		}
		
		/// <summary>
		/// Decodes the first CDATA child as base64. A null node, no CDATA child or an empty section
		/// all return null, so SaveBinaryData with a null buffer reads back as null.
		/// Convert.FromBase64String skips the line breaks SaveBinaryData inserts.
		/// </summary>
		public static byte[] GetBinaryData(XmlNode node)
		{
			byte[] buf = null;
			string strData = "";
			if(node != null)
				GetCDataValue(node, ref strData);
			
			if(!string.IsNullOrEmpty(strData))
			{
				buf = Convert.FromBase64String(strData);
			}
			return buf;
		}
		
		public static string GetInnerXmlString(XmlNode node)
		{
			string strData = "";
			if(node != null)
    			strData = node.InnerXml;
			
			return strData;
		}
		
		/// <summary>
		/// Reuses an existing attribute of that name or creates one from the node's OwnerDocument,
		/// sets its text and appends it. Appending an attribute already in the collection leaves a
		/// single attribute of that name. Every typed SaveXMLAttrValue overload below works this
		/// way and differs only in how the value becomes text.
		/// </summary>
		public static void SaveXMLAttrValue(XmlNode xNode, string strAttrName, int value)
		{
			if(xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr == null)
				{
					attr = xNode.OwnerDocument.CreateAttribute(strAttrName);
				}
				attr.Value = UtilConverter.ToStringE( value );
				
				xNode.Attributes.Append(attr);
			}
		}
		
		public static void SaveXMLAttrValue(XmlNode xNode, string strAttrName, double value)
		{
			if(xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr == null)
				{
					attr = xNode.OwnerDocument.CreateAttribute(strAttrName);
				}
				attr.Value = UtilConverter.ToStringE( value );
				
				xNode.Attributes.Append(attr);
			}
		}
		
		public static void SaveXMLAttrValue(XmlNode xNode, string strAttrName, string value)
		{
			if(xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr == null)
				{
					attr = xNode.OwnerDocument.CreateAttribute(strAttrName);
				}
				attr.Value = value;
				
				xNode.Attributes.Append(attr);
			}
		}
		
		public static void SaveXMLAttrValueChar(XmlNode xNode, string strAttrName, char value)
		{
			SaveXMLAttrValue(xNode, strAttrName, value.ToString() );
		}
		/// <summary>
		/// Writes exactly "True" or "False", which the bool getters read back case-insensitively.
		/// </summary>
		public static void SaveXMLAttrValue(XmlNode xNode, string strAttrName, bool value)
		{
			if(xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr == null)
				{
					attr = xNode.OwnerDocument.CreateAttribute(strAttrName);
				}

				attr.Value = (value ? ValueTrue : ValueFalse);

				xNode.Attributes.Append(attr);
			}
		}
		
		public static void SaveXMLAttrValue(XmlNode xNode, string strAttrName, Guid value)
		{
			if(xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr == null)
				{
					attr = xNode.OwnerDocument.CreateAttribute(strAttrName);
				}
				attr.Value = value.ToString();
				
				xNode.Attributes.Append(attr);
			}
		}
		
		public static void SaveXMLAttrValue(XmlNode xNode, string strAttrName, DateTime value)
		{
			if(xNode != null)
			{
				XmlAttribute attr = (XmlAttribute)xNode.Attributes.GetNamedItem(strAttrName);
				if(attr == null)
				{
					attr = xNode.OwnerDocument.CreateAttribute(strAttrName);
				}
				// Formats with the invariant culture so the text does not depend on the current
				// locale and the invariant parse in the DateTime getter can read it back.
				attr.Value = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
				
				xNode.Attributes.Append(attr);
			}
		}
		
		/// <summary>
		/// Appends a processing instruction and then a comment directly to the document. It has to
		/// run before AppendRootNode for both to come before the top element.
		/// </summary>
		public static void SaveXMLHeader(XmlDocument xml, string strComment)
		{
			if(xml != null)
			{
				string szData = "version=\"1.0\"  encoding=\"utf-8\"";
				
				XmlProcessingInstruction inst = xml.CreateProcessingInstruction("xml", szData);
				xml.AppendChild(inst);
				
				XmlComment comment = xml.CreateComment(strComment);
				xml.AppendChild(comment);
			}
		}
		
		// for stream data
		public static void SaveCData(XmlNode xNode, string strData)
		{
			if(xNode != null)
			{
				XmlCDataSection xSection = xNode.OwnerDocument.CreateCDataSection(strData);
				xNode.AppendChild(xSection);
			}
		}
		
		// text data (no entities are expanded)
		public static void SaveText(XmlNode xNode, string strData)
		{
			if(xNode != null)
			{
				XmlText xSection = xNode.OwnerDocument.CreateTextNode(strData);
				xNode.AppendChild(xSection);
			}
		}
		
		/// <summary>
		/// Creates a child element named strTextNodeName under node and puts strData in it as a
		/// text node. GetNodeValueWithDefaultValue reads such an element back.
		/// </summary>
		public static void SaveText(XmlNode node,string strTextNodeName, string strData )
		{
			if(node != null)
			{
				SaveText(AppendChildNode(node, strTextNodeName), strData);
			}
		}
		
		public static void SaveText(XmlNode node,string strTextNodeName, double fData )
		{
			if(node != null)
			{
				XmlNode childNode = AppendChildNode(node, strTextNodeName);
				string strData = UtilConverter.ToStringE(fData);
				SaveText(childNode, strData);
			}
		}
		
		public static void SaveText(XmlNode node,string strTextNodeName, int nData )
		{
			if(node != null)
			{
				XmlNode childNode = AppendChildNode(node, strTextNodeName);
				string strData = UtilConverter.ToStringE(nData);
				SaveText(childNode, strData);
			}
		}
		
		/// <summary>
		/// InsertLineBreaks splits the base64 text every 76 characters. A null buffer writes an
		/// empty CDATA section.
		/// </summary>
		public static void SaveBinaryData(XmlNode node, byte[] buf)
		{
			string szB64Data="";
			if(buf != null)
			{
				szB64Data = Convert.ToBase64String(buf, Base64FormattingOptions.InsertLineBreaks);
			}
			SaveCData(node, szB64Data);
		}
		
		public static void SetInnerXmlString(XmlNode node,string strData)
		{
			if(node != null)
			{
				node.InnerXml = strData;
			}
		}
		
		/// <summary>
		/// The new element comes from xNode.OwnerDocument, which is null when xNode is the
		/// XmlDocument itself. For that reason the document's top element has to be made with
		/// AppendRootNode.
		/// </summary>
		public static XmlNode AppendChildNode(XmlNode xNode, string strNodeName)
		{
			XmlNode childNode = xNode.OwnerDocument.CreateElement(strNodeName);
			xNode.AppendChild(childNode);
			return childNode;
		}
		
		public static XmlNode AppendChildNodeWithNameSpace(XmlNode xNode, string strNodeName, string strNamespaceURI)
		{
			XmlNode childNode = xNode.OwnerDocument.CreateElement(strNodeName, strNamespaceURI);
			xNode.AppendChild(childNode);
			return childNode;
		}
		
		/// <summary>
		/// Example: AppendChildNode(parent, "name", "abc") adds &lt;name&gt;abc&lt;/name&gt; as
		/// parent's last child and returns the &lt;name&gt; element, so more content can go under
		/// it.
		/// </summary>
		public static XmlNode AppendChildNode(XmlNode xNode, string strNodeName, string strNodeValue)
		{
			XmlDocument xml = xNode.OwnerDocument;
			XmlNode childNode = xml.CreateElement(strNodeName);
			XmlText child = xml.CreateTextNode(strNodeValue);

			xNode.AppendChild(childNode);
			childNode.AppendChild(child);
			
			return childNode;
		}
		
		public static XmlNode AppendChildNodeWithNameSpace(XmlNode xNode, string strNodeName, string strNodeValue, string strNamespaceURI)
		{
			XmlDocument xml = xNode.OwnerDocument;
			XmlNode childNode = xml.CreateElement(strNodeName, strNamespaceURI);
			XmlText child = xml.CreateTextNode(strNodeValue);

			xNode.AppendChild(childNode);
			childNode.AppendChild(child);
			
			return childNode;
		}
		
		/// <summary>
		/// An XmlDocument accepts only one element child, so a second call on the same document
		/// throws.
		/// </summary>
		public static XmlNode AppendRootNode(XmlDocument xml, string strNodeName)
		{
			XmlNode root = xml.CreateElement(strNodeName);
			xml.AppendChild(root);
			return root;
		}
		
		/// <summary>
		/// Parses the markup in a separate document and imports a deep copy of its top element,
		/// because a node from another document cannot be appended directly. The markup has to be
		/// well-formed with a single root element, or LoadXml throws.
		/// </summary>
		public static void AppendInnerXml(XmlNode node, string strMarkup)
		{
			if(node != null && strMarkup.Length >0)
			{
				// create xml object
				XmlDocument xml = new XmlDocument();
				// With no resolver, external DTDs and entities referenced in the markup are not
				// fetched.
				xml.XmlResolver = null;
				xml.LoadXml(strMarkup);

				XmlNode newNode = node.OwnerDocument.ImportNode(xml.DocumentElement, true);
				node.AppendChild(newNode);
			}
		}
		
		/// <summary>
		/// Saves to memory and decodes the bytes as UTF-8. GetString turns any byte-order mark into
		/// a leading U+FEFF, so TrimStart removes it and the string starts at the markup.
		/// </summary>
		public static string Xml2String(XmlDocument xml)
		{
			string s="";
			if(xml == null)
				return "";

			MemoryStream ms = new MemoryStream();
			try
			{
				// save to the memory stream
				xml.Save(ms);

				// get data		
				s = System.Text.Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF');
			}
			finally
			{
				if(ms != null)
					ms.Dispose();
			}

			return s;
		}
		
		public static XmlDocument String2Xml(string strData)
		{
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.LoadXml(strData );
			return xml;
		}
		
		
		/// <summary>
		/// Returns the raw bytes Save writes, including any byte-order mark; BytesToXml trims that
		/// mark again when it decodes.
		/// </summary>
		public byte[] XmlToBytes(XmlDocument xml)
		{
			byte []buf = null;
			if(xml == null)
				return buf;
			
			MemoryStream ms = new MemoryStream();
			try
			{
				// save to the memory stream
				xml.Save(ms);
				buf = ms.ToArray();
			}
			finally
			{
				if(ms != null)
					ms.Dispose();
			}
			
			return buf;
		}
		
		/// <summary>
		/// Null or empty input returns null rather than an empty document. Bytes are decoded as
		/// UTF-8 whatever encoding they declare, and a leading U+FEFF is trimmed so the text starts
		/// at the markup.
		/// </summary>
		public XmlDocument BytesToXml(byte[] buf)
		{
			if(buf == null || buf.Length == 0)
				return null;
			
			string szXml = System.Text.Encoding.UTF8.GetString(buf).TrimStart('\uFEFF');
			
			// create xml object
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.LoadXml(szXml);
			return xml;
		}
		
		/// <summary>
		/// PreserveWhitespace false drops whitespace-only nodes, such as the indentation SaveXml
		/// writes.
		/// </summary>
		public static XmlDocument LoadXml(string strFile)
		{
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.PreserveWhitespace = false;
			xml.Load(strFile);
			
			return xml;
		}
		
		public static void SaveXml(string strFile, XmlDocument xml)
		{
			// Disposing the writer flushes it and closes the file; all formatting comes from the
			// shared _settings.
			using (XmlWriter writer = XmlWriter.Create(strFile, _settings))
			{
        		xml.WriteTo(writer);
			}
		}
		
		public static void SaveXmlToStream(XmlDocument xml, Stream output)
		{
			// CloseOutput is left at its default of false, so disposing the writer flushes it but
			// leaves output open for the caller.
			using (XmlWriter writer = XmlWriter.Create(output, _settings))
			{
				xml.WriteTo(writer);
			}
		}
		
		public static XmlDocument LoadXmlFromStream(Stream input)
		{
			XmlDocument xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.PreserveWhitespace = false;
			xml.Load(input);
			
			return xml;
		}
	}
}
