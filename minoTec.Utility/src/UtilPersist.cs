/*
 * Turns objects into XML and back with XmlSerializer for a caller-supplied Type, either through an
 * in-memory string or a file on disk. The string path writes through the shared static writer
 * settings and maps the empty prefix to the empty namespace; the file path uses StreamWriter and
 * the serializer defaults instead, so the two produce differently formatted XML. A restore call
 * needs the same Type that was used to persist. No method catches exceptions, so serializer and
 * file I/O failures reach the caller. The bool results report false only for empty input or a null
 * result in RestoreDataFromString.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace minoTec.Utility
{
    public class UtilPersist
    {
        private static XmlWriterSettings _settings;

        static UtilPersist()
        {
            _settings = new XmlWriterSettings();
            _settings.Indent = true;
            _settings.IndentChars = "    ";
            _settings.NewLineChars = "\r\n";
            _settings.NewLineHandling = NewLineHandling.Replace;
            _settings.OmitXmlDeclaration = true; // Will remove the <?xml ...?> declaration

            // ASCII output is a subset of UTF-8, which is what lets PersistData2String decode the
            // written bytes with Encoding.UTF8.
            _settings.Encoding = Encoding.ASCII;
        }

        /// <summary>
        /// Persist an Data object into an string
        /// </summary>
        public static bool PersistData2String(object obj, Type type, out string strData)
        {
            XmlSerializerNamespaces xmlNameSpace = new System.Xml.Serialization.XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding the
            // usual xmlns:xsi and xmlns:xsd attributes to the root element.
            xmlNameSpace.Add(string.Empty, string.Empty);

            strData = "";

            // Save settings go to the stream
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stream, _settings))
                {
                    XmlSerializer serializer = new XmlSerializer(type);
                    serializer.Serialize(xmlWriter, obj, xmlNameSpace);

                    // Translate the stream into a string
                    strData = Encoding.UTF8.GetString(stream.ToArray());
                    return true;
                }
            }
        }

        /// <summary>
        /// Restore a Data object from an string
        /// </summary>
        public static bool RestoreDataFromString(out object obj, System.Type type, string strData)
        {
            obj = null;

            // Null or empty input returns false before any serializer is built. Malformed XML
            // makes Deserialize throw, and the finally block still disposes the stream.
            if (strData == null || strData.Length <= 0)
            {
                return false;
            }

            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(strData));
            try
            {
                XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
                obj = serializer.Deserialize(stream);
                return obj != null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// Persist an Data object into an external file (overwrite when exists)
        /// </summary>
        public static bool PersistData2File(object obj, Type type, string file)
        {
            // Passing false for append truncates an existing file. This path does not use the
            // shared settings, so the output keeps the serializer's default declaration and
            // namespaces.
            using (StreamWriter writer = new StreamWriter(file, false))
            {
                XmlSerializer ser = new XmlSerializer(type);
                ser.Serialize(writer, obj);
                return true;
            }
        }

        /// <summary>
        /// Restore a Data object from an external file
        /// </summary>
        public static bool RestoreDataFromFile(out object obj, System.Type type, string file)
        {
            obj = null;

            using (StreamReader reader = new StreamReader(file))
            {
                XmlSerializer ser = new XmlSerializer(type);
                obj = ser.Deserialize(reader);
                // Reaching this line means deserialization did not throw. Missing files and bad
                // XML surface as exceptions, not as false.
                return true;
            }
        }
    }
}
