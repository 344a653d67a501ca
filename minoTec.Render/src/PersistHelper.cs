/*
 * Converts shapes to and from XML strings; ShapePersister writes and reads each shape's element
 * content, and this class only builds or parses the enclosing document. A single shape is written
 * as a root "Shape" element. A list becomes a root "Shapes" element with one "Shape" child per
 * item, which is the layout RestoreShapesFromString reads back. Restore failures surface as an
 * Exception carrying the PersistHelper_ErrRestore resource text.
 */
using minoTec.Interface;
using minoTec.Render.Properties; 
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Xml; 

namespace minoTec.Render
{
    public class PersistHelper
    {
        public static string PersistShapeToString(IShape shape)
        {
            XmlDocument orgDoc = new XmlDocument();
            XmlNode root = UtilXML.AppendRootNode(orgDoc, "Shape");
            ShapePersister.SaveShape(root, shape);
            return UtilXML.Xml2String(orgDoc);
        }
        public static string PersistShapesToString(List<IShape> shapes)
        {
            // A null list is treated as empty and yields a "Shapes" root with no children.
            int count = (shapes != null) ? shapes.Count : 0;
            XmlDocument orgDoc = new XmlDocument();
            XmlNode rootNode = UtilXML.AppendRootNode(orgDoc, "Shapes");
            for (int i = 0; i < count; i++)
            {
                XmlNode childNode = UtilXML.AppendChildNode(rootNode, "Shape");
                ShapePersister.SaveShape(childNode, shapes[i]);
            }
            return UtilXML.Xml2String(orgDoc);
        }
        public static IShape RestoreShapeFromString(string str)
        {
            IShape shape = null;
            try
            {
                XmlDocument orgDoc = new XmlDocument();
                orgDoc.LoadXml(str);               
                // The document element itself goes to ReadShape, matching the root "Shape" element
                // that PersistShapeToString writes.
                shape = ShapePersister.ReadShape(orgDoc.DocumentElement);
            }
            catch (Exception ex)
            {
                // Any parse or read failure is rethrown with the resource message, and the
                // original exception is kept as the inner exception.
                string s1 = Resources.PersistHelper_ErrRestore;
                throw new Exception(s1, ex);
            }
            return shape;
        }
        public static List<IShape> RestoreShapesFromString(string str)
        {
            List<IShape> shapes = new List<IShape>();
            try
            {
                XmlDocument orgDoc = new XmlDocument();
                orgDoc.LoadXml(str);               
                // Only direct "Shape" children of the root are read. Nulls from ReadShape are
                // dropped, so the result can hold fewer shapes than there are elements.
                XmlNodeList nodes = orgDoc.DocumentElement.SelectNodes("Shape");
                if (nodes != null)
                {
                    foreach (XmlNode xnode in nodes)
                    {
                        IShape shape = ShapePersister.ReadShape(xnode);
                        if (shape != null)
                        {
                            shapes.Add(shape);
                        }
                    }
                }
            }
            catch
            {
                throw new Exception(Resources.PersistHelper_ErrRestore);
            }
            return shapes;
        }

         
    }
}
