/*
 * Converts a Document to and from an XML tree. The file-level entry points wrap UtilXML load and
 * save, and rethrow their failures with a resource-formatted message that names the file. The
 * node-level methods walk fixed child elements: ExportImageSettings, ImageOptions, watermarks,
 * ScaleInfo, GridOverlay, Layers and Snapshots. Reading fills the Document's existing sub-objects
 * in place, except Layers, which is replaced by a newly built list. Each Read helper mirrors a
 * Save helper with the same element and attribute names, so a name changed on one side must change
 * on the other. ReadDocument2 and SaveDocContentToXMLString use a reduced layout holding only
 * image options and layers.
 */
using minoTec.Document.Properties;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;
using System;
using System.Collections.Generic;
using System.Xml;

namespace minoTec.Document
{
    class DocumentPersister
    {
        #region Read

        /// <summary>
        /// Only the load is inside the try. A load failure becomes a new Exception whose message is
        /// DocumentPersister_ErrRead formatted with the path, with the original as inner exception.
        /// Errors while interpreting the loaded XML propagate unwrapped. If LoadXml returns null
        /// without throwing, doc is left unchanged.
        /// </summary>
        public static void ReadDocument(string file, Document doc, CommonExportImageSettings defaultExportImageSettings)
        {
            XmlDocument xml = null;

            try
            {
                xml = UtilXML.LoadXml(file);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.DocumentPersister_ErrRead, file), ex);
            }

            if (xml != null)
            {
                ReadDocument(xml.DocumentElement, doc, defaultExportImageSettings);
            }
        }

        /// <summary>
        /// Reads only ImageOptions and Layers directly under the root, which is the layout
        /// SaveDocContentToXMLString writes. All other document state is untouched. Nothing happens
        /// if xml or doc is null.
        /// </summary>
        public static void ReadDocument2(XmlDocument xml, Document doc)
        {
            if (xml != null && doc != null)
            {
                var root = xml.DocumentElement;

                ReadImageOptions(root.SelectSingleNode("ImageOptions"), doc.ImageSettings);
                // Layers is replaced even when the root has no Layers element, because ReadLayers
                // then yields an empty list.
                ReadLayers(root.SelectSingleNode("Layers"), out var lyrs);
                doc.Layers = lyrs;
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// The XML is built before the try, so exceptions while building it propagate as they are.
        /// Only the write is wrapped with the DocumentPersister_ErrSave message and the path.
        /// </summary>
        public static void SaveDocument(string file, Document doc)
        {
            XmlDocument xml = SaveDocumentToXml(doc);

            try
            {
                UtilXML.SaveXml(file, xml);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.DocumentPersister_ErrSave, file), ex);
            }
        }

        /// <summary>
        /// Writes the header and a Document root, then fills that root through the node-level
        /// SaveDocument, producing the layout ReadDocument(XmlNode, ...) expects.
        /// </summary>
        public static XmlDocument SaveDocumentToXml(Document doc)
        {
            XmlDocument xml = new XmlDocument();

            UtilXML.SaveXMLHeader(xml, "Document");

            var node = UtilXML.AppendRootNode(xml, "Document");

            SaveDocument(node, doc);

            return xml;
        }

        /// <summary>
        /// Unlike SaveDocumentToXml, no header is written, and the root takes the caller's name.
        /// Only ImageOptions and Layers go under it, the pair ReadDocument2 reads back from the
        /// root.
        /// </summary>
        public static string SaveDocContentToXMLString(string nodeName, Document doc)
        {
            XmlDocument xml = new XmlDocument();

            var node = UtilXML.AppendRootNode(xml, nodeName);
            SaveImageOptionsAndLayers(node, doc);

            return UtilXML.Xml2String(xml);
        }
        #endregion

        #region Read And Save Common for export
        /// <summary>
        /// Reads in the same order SaveDocument writes. Sub-objects of doc are updated in place;
        /// Layers is replaced and Snapshots is cleared and refilled. A missing element usually
        /// leaves the matching document values as they were.
        /// </summary>
        public static void ReadDocument(XmlNode node, Document doc, CommonExportImageSettings defaultExportImageSettings)
        {
            string fileVersion = "";

            UtilXML.GetXMLAttrValue(node, "FileVersion", ref fileVersion);
            // Example: with no FileVersion attribute, fileVersion stays empty, so its length is 0
            // and Version becomes "1.0".
            doc.Version = (fileVersion.Length > 0) ? fileVersion : "1.0";

            ReadExportImageSettings(node.SelectSingleNode("ExportImageSettings"),
                                    doc.ExportImageSettings,
                                    defaultExportImageSettings);

            ReadImageOptions(node.SelectSingleNode("ImageOptions"), doc.ImageSettings);

            // The watermarks are collected into a fresh list and handed to AssignWatermarks even
            // when none are found.
            List<WatermarkInfo> wms = new List<WatermarkInfo>();
            WatermarkPersister.ReadWatermarksFromParent(node, wms);
            doc.AssignWatermarks(wms);

            ReadImageLengthScaleInfo(node.SelectSingleNode("ScaleInfo"), doc.ScaleInfo);
            CommonDocDataPersister.ReadImageGridOverlay(node.SelectSingleNode("GridOverlay"), doc.GridOverlay);

            ReadLayers(node.SelectSingleNode("Layers"), out var lyrs);
            doc.Layers = lyrs;

            ReadSnapshots(node.SelectSingleNode("Snapshots"), doc.Snapshots);
        }

        /// <summary>
        /// Always yields a non-null list. A missing Layers element gives an empty list, and layer
        /// entries that produce null are skipped.
        /// </summary>
        private static void ReadLayers(XmlNode node, out List<Layer> lyrs)
        {
            lyrs = new List<Layer>();

            if (node == null) return;

            XmlNodeList nodes = node.SelectNodes("Layer");
            if (nodes == null) return;

            foreach (XmlNode child in nodes)
            {
                Layer lyr = null;
                ReadLayer(child, out lyr);
                if (lyr != null) lyrs.Add(lyr);
            }
        }

        /// <summary>
        /// Any non-null node yields a Layer. Name defaults to empty and Visible to false when those
        /// attributes are absent.
        /// </summary>
        private static void ReadLayer(XmlNode node, out Layer lyr)
        {
            string name = "";
            bool visible = false;
            lyr = null;

            if (node == null) return;

            UtilXML.GetXMLAttrValue(node, "Name", ref name);
            UtilXML.GetXMLAttrValue(node, "Visible", ref visible);

            lyr = new Layer(name);
            lyr.Visible = visible;

            XmlNode shapesnode = node.SelectSingleNode("Shapes");

            // A layer without a Shapes element returns here, so its LockedShapesIndex attribute is
            // not applied.
            if (shapesnode == null) return;

            XmlNodeList nodes = shapesnode.SelectNodes("Shape");
            if (nodes == null) return;

            // SaveLayer writes shapes top to bottom, and each is added here at the bottom, which
            // restores the order. Example: saved A (top) then B; A is added, then B goes under it,
            // giving A on top of B.
            foreach (XmlNode nd in nodes)
            {
                IShape shape = null;
                ReadShape(nd, out shape);

                if (shape != null) lyr.AddShapeAtBottom(shape);
            }

            // Locked indexes are set only after every shape has been added, so they apply to the
            // complete shape list.
            ReadLockedShapes(node, lyr);
        }

        /// <summary>
        /// Parses the string SaveLockedShapes produced with IntList.ToString. A missing attribute
        /// leaves an empty string for IntList.ParseFromString.
        /// </summary>
        private static void ReadLockedShapes(XmlNode node, Layer lyr)
        {
            string data = "";

            UtilXML.GetXMLAttrValue(node, "LockedShapesIndex", ref data);

            IntList lockedshapes = new IntList();
            lockedshapes.ParseFromString(data);

            List<int> locks = lockedshapes.GetDataCopy();
            lyr.SetLockedShapes(locks);
        }

        private static void ReadShape(XmlNode node, out IShape shape)
        {
            shape = ShapePersister.ReadShape(node);
        }

        /// <summary>
        /// Returns early if the ImageOptions element is missing, leaving the current display
        /// settings. Each nested adjustment keeps its values when its own element is absent.
        /// </summary>
        private static void ReadImageOptions(XmlNode node, IImageDisplaySettings data)
        {
            if (node == null || data == null) return;

            data.IsNegative = UtilXML.GetXMLAttrWithDefaultValue(node, "IsNegative", false);
            data.IsGrayscale = UtilXML.GetXMLAttrWithDefaultValue(node, "IsGrayscale", false);
            data.IsSepia = UtilXML.GetXMLAttrWithDefaultValue(node, "IsSepia", false);
            double rot = UtilXML.GetXMLAttrWithDefaultValue(node, "Rotation", 0.0);
            // The stored rotation goes through UtilValue.NormalizeRotation. SaveImageOptions
            // writes the raw value, so normalization happens only on read.
            data.Rotation = UtilValue.NormalizeRotation(rot);

            ReadBrightnessContrast(node.SelectSingleNode("BrightnessContrast"), data.BrightnessContrastAdjustment);
            ReadHueSaturation(node.SelectSingleNode("HueSaturation"), data.HueSaturationAdjustment);
            ReadEmbossSettings(node.SelectSingleNode("EmbossSettings"), data.EmbossSettings);

            CommonDataPersister.ReadCanvas(node.SelectSingleNode("Canvas"), data.CanvasSettings);
            PersistCommon.ReadFlipSettings(node.SelectSingleNode("Flip"), data.ImageFlip);

            CommonDataPersister.ReadColorReplacementSettings(node.SelectSingleNode("ColorReplacementSettings"), data.ColorReplacementSettings);
        }

        private static void ReadBrightnessContrast(XmlNode node, BrightnessContrastAdjustment data)
        {
            if (node == null || data == null) return;

            data.Brightness = UtilXML.GetXMLAttrWithDefaultValue(node, "Brightness", 0);
            data.Contrast = UtilXML.GetXMLAttrWithDefaultValue(node, "Contrast", 0);
        }

        private static void ReadHueSaturation(XmlNode node, HueSaturationAdjustment data)
        {
            if (node == null || data == null) return;

            data.Hue = UtilXML.GetXMLAttrWithDefaultValue(node, "Hue", 0);
            data.Saturation = UtilXML.GetXMLAttrWithDefaultValue(node, "Saturation", 0);
            data.Lightness = UtilXML.GetXMLAttrWithDefaultValue(node, "Lightness", 0);
        }

        /// <summary>
        /// Absent attributes fall back to Angle 45.0, Strength 10 and GreyLevel 160, not to zero.
        /// </summary>
        private static void ReadEmbossSettings(XmlNode node, EmbossSettings data)
        {
            if (node == null || data == null) return;

            data.UseEmboss = UtilXML.GetXMLAttrWithDefaultValue(node, "UseEmboss", false);
            data.Angle = UtilXML.GetXMLAttrWithDefaultValue(node, "Angle", 45.0);
            data.Strength = UtilXML.GetXMLAttrWithDefaultValue(node, "Strength", 10);
            data.GreyLevel = UtilXML.GetXMLAttrWithDefaultValue(node, "GreyLevel", 160);
        }

        /// <summary>
        /// With no ExportImageSettings element, the values are taken from
        /// defaultExportImageSettings; the null-conditional call skips this when data is null.
        /// SaveDocument always writes the element, so a document saved by this class takes the
        /// attribute path.
        /// </summary>
        private static void ReadExportImageSettings(XmlNode node, ExportImageSettings data, CommonExportImageSettings defaultExportImageSettings)
        {
            if (node == null)
            {
                data?.UpdateExportImageSettings(defaultExportImageSettings);
            }
            else
            {
                ReadExportImageSettings(node, data);
            }
        }

        /// <summary>
        /// Defaults are JpegQuality 95, ImageZoomFactor 100 and a size of 0 x 0. ResizeMode and
        /// ImageType are stored as names and mapped through NameTypeConverter; an absent attribute
        /// passes an empty name to the converter.
        /// </summary>
        private static void ReadExportImageSettings(XmlNode node, ExportImageSettings data)
        {
            if (node == null || data == null) return;

            data.FileName = UtilXML.GetXMLAttrWithDefaultValue(node, "FileName", "");
            data.JpegQuality = UtilXML.GetXMLAttrWithDefaultValue(node, "JpegQuality", 95);
            string tmp = UtilXML.GetXMLAttrWithDefaultValue(node, "ResizeMode", "");
            data.ResizeMode = NameTypeConverter.GetImageResizeModeByName(tmp);
            data.ImageZoomFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageZoomFactor", 100);
            data.ImageResizeWidth = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageResizeWidth", 0);
            data.ImageResizeHeight = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageResizeHeight", 0);
            tmp = UtilXML.GetXMLAttrWithDefaultValue(node, "ImageType", "");
            data.ImageType = NameTypeConverter.GetImageTypeByName(tmp);
        }

        /// <summary>
        /// Existing snapshots are cleared only when a Snapshots element exists. Without one, the
        /// document keeps its current snapshots.
        /// </summary>
        private static void ReadSnapshots(XmlNode node, DocSnapshots data)
        {
            if (node == null || data == null) return;

            data.Clear();

            XmlNodeList nodes = node.SelectNodes("Snapshot");
            if (nodes == null) return;

            foreach (XmlNode child in nodes)
            {
                DocSnapshot snapshot = null;
                ReadSnapshot(child, out snapshot);
                if (snapshot != null) data.AddSnapshot(snapshot);
            }
        }

        /// <summary>
        /// The snapshot body is kept as the node's inner XML string, not parsed. SaveSnapshot
        /// writes that string back as inner XML.
        /// </summary>
        private static void ReadSnapshot(XmlNode node, out DocSnapshot data)
        {
            data = null;

            if (node == null) return;

            data = new DocSnapshot();

            ReadSnapshotInfo(node, data.Info);
            data.XmlString = UtilXML.GetInnerXmlString(node);
        }

        /// <summary>
        /// A missing ID gives Guid.Empty, and a missing CreateTime gives the local time at the
        /// moment of reading.
        /// </summary>
        private static void ReadSnapshotInfo(XmlNode node, SnapshotInfo data)
        {
            if (node == null || data == null) return;

            data.ID = UtilXML.GetXMLAttrWithDefaultValue(node, "ID", Guid.Empty);
            data.Name = UtilXML.GetXMLAttrWithDefaultValue(node, "Name", "");
            data.Description = UtilXML.GetXMLAttrWithDefaultValue(node, "Description", "");
            data.CreateTime = UtilXML.GetXMLAttrWithDefaultValue(node, "CreateTime", DateTime.Now);
        }

        /// <summary>
        /// Both distances default to 1.0 when absent. UnitID is read from the attribute named Unit.
        /// </summary>
        private static void ReadImageLengthScaleInfo(XmlNode node, ImageLengthScaleInfo data)
        {
            if (node == null || data == null) return;

            data.Enabled = UtilXML.GetXMLAttrWithDefaultValue(node, "Enabled", false);
            data.UnitID = UtilXML.GetXMLAttrWithDefaultValue(node, "Unit", string.Empty);
            data.DistanceInPixels = UtilXML.GetXMLAttrWithDefaultValue(node, "DistanceInPixels", 1.0);
            data.DistanceInUnits = UtilXML.GetXMLAttrWithDefaultValue(node, "DistanceInUnits", 1.0);
        }

        /// <summary>
        /// Write order matches ReadDocument. ExportImageSettings, ImageOptions, ScaleInfo, Layers
        /// and Snapshots elements are always created, even if their data is null, in which case the
        /// element stays without attributes. Watermarks is written only when HasWatermark is true.
        /// </summary>
        private static void SaveDocument(XmlNode node, Document doc)
        {
            UtilXML.SaveXMLAttrValue(node, "FileVersion", doc.Version);

            SaveExportImageSettings(UtilXML.AppendChildNode(node, "ExportImageSettings"), doc.ExportImageSettings);

            SaveImageOptions(UtilXML.AppendChildNode(node, "ImageOptions"), doc.ImageSettings);

            // save the watermarks from the document
            if (doc.HasWatermark)
            {
                WatermarkPersister.SaveWatermarks(UtilXML.AppendChildNode(node, "Watermarks"), doc.Watermarks);
            }

            SaveImageLengthScaleInfo(UtilXML.AppendChildNode(node, "ScaleInfo"), doc.ScaleInfo);

            // A grid overlay that is null or not Initialized gets no element at all.
            if (doc.GridOverlay != null && doc.GridOverlay.Initialized)
            {
                CommonDocDataPersister.SaveImageGridOverlay(UtilXML.AppendChildNode(node, "GridOverlay"), doc.GridOverlay);
            }

            SaveLayers(UtilXML.AppendChildNode(node, "Layers"), doc.Layers);

            SaveSnapshots(UtilXML.AppendChildNode(node, "Snapshots"), doc.Snapshots);
        }

        private static void SaveImageOptionsAndLayers(XmlNode node, Document doc)
        {
            SaveImageOptions(UtilXML.AppendChildNode(node, "ImageOptions"), doc.ImageSettings);
            SaveLayers(UtilXML.AppendChildNode(node, "Layers"), doc.Layers);
        }

        /// <summary>
        /// The Layers element has already been appended by the caller, so a null list still leaves
        /// an empty Layers element, which reads back as an empty layer list.
        /// </summary>
        private static void SaveLayers(XmlNode node, List<Layer> lyrs)
        {
            if (lyrs == null) return;

            foreach (Layer lyr in lyrs)
            {
                SaveLayer(UtilXML.AppendChildNode(node, "Layer"), lyr);
            }
        }

        /// <summary>
        /// The Layer element is appended before this call. A null layer therefore leaves an empty
        /// element, which ReadLayer turns into a layer with an empty name and Visible false.
        /// </summary>
        private static void SaveLayer(XmlNode node, Layer lyr)
        {
            if (lyr == null) return;

            UtilXML.SaveXMLAttrValue(node, "Name", lyr.Name);
            UtilXML.SaveXMLAttrValue(node, "Visible", lyr.Visible);
            SaveLockedShapes(node, lyr);

            var shapesnode = UtilXML.AppendChildNode(node, "Shapes");

            // Top-to-bottom order here pairs with AddShapeAtBottom in ReadLayer.
            foreach (IShape shape in lyr.GetShapesFromTopToBottom())
            {
                ShapePersister.SaveShape(UtilXML.AppendChildNode(shapesnode, "Shape"), shape);
            }
        }

        /// <summary>
        /// The indexes are written as text through IntList.ToString, and ReadLockedShapes parses
        /// the same text with IntList.ParseFromString.
        /// </summary>
        private static void SaveLockedShapes(XmlNode node, Layer lyr)
        {
            var idxs = lyr.GetLockedShapesIndex();

            IntList lockedshapes = new IntList();
            lockedshapes.Add(idxs);
            var str = lockedshapes.ToString();

            UtilXML.SaveXMLAttrValue(node, "LockedShapesIndex", str);
        }

        /// <summary>
        /// Attribute and child element names here must match ReadImageOptions and its helpers.
        /// </summary>
        private static void SaveImageOptions(XmlNode node, IImageDisplaySettings data)
        {
            if (node == null || data == null) return;

            UtilXML.SaveXMLAttrValue(node, "IsNegative", data.IsNegative);
            UtilXML.SaveXMLAttrValue(node, "IsGrayscale", data.IsGrayscale);
            UtilXML.SaveXMLAttrValue(node, "IsSepia", data.IsSepia);
            UtilXML.SaveXMLAttrValue(node, "Rotation", data.Rotation);

            SaveBrightnessContrast(UtilXML.AppendChildNode(node, "BrightnessContrast"), data.BrightnessContrastAdjustment);

            SaveHueSaturation(UtilXML.AppendChildNode(node, "HueSaturation"), data.HueSaturationAdjustment);

            SaveEmbossSettings(UtilXML.AppendChildNode(node, "EmbossSettings"), data.EmbossSettings);

            CommonDataPersister.SaveCanvas(UtilXML.AppendChildNode(node, "Canvas"), data.CanvasSettings);

            PersistCommon.SaveFlipSettings(UtilXML.AppendChildNode(node, "Flip"), data.ImageFlip);

            CommonDataPersister.SaveColorReplacementSettings(UtilXML.AppendChildNode(node, "ColorReplacementSettings"), data.ColorReplacementSettings);
        }

        private static void SaveBrightnessContrast(XmlNode node, BrightnessContrastAdjustment data)
        {
            if (node == null || data == null) return;

            UtilXML.SaveXMLAttrValue(node, "Brightness", data.Brightness);
            UtilXML.SaveXMLAttrValue(node, "Contrast", data.Contrast);
        }

        private static void SaveHueSaturation(XmlNode node, HueSaturationAdjustment data)
        {
            if (node == null || data == null) return;

            UtilXML.SaveXMLAttrValue(node, "Hue", data.Hue);
            UtilXML.SaveXMLAttrValue(node, "Saturation", data.Saturation);
            UtilXML.SaveXMLAttrValue(node, "Lightness", data.Lightness);
        }

        private static void SaveEmbossSettings(XmlNode node, EmbossSettings data)
        {
            if (node == null || data == null) return;

            UtilXML.SaveXMLAttrValue(node, "UseEmboss", data.UseEmboss);
            UtilXML.SaveXMLAttrValue(node, "Angle", data.Angle);
            UtilXML.SaveXMLAttrValue(node, "Strength", data.Strength);
            UtilXML.SaveXMLAttrValue(node, "GreyLevel", data.GreyLevel);
        }

        /// <summary>
        /// The same attribute names are read by ReadExportImageSettings. ResizeMode and ImageType
        /// are stored as names through NameTypeConverter, so the file holds names rather than
        /// numeric values.
        /// </summary>
        public static void SaveExportImageSettings(XmlNode node, ExportImageSettings data)
        {
            if (node == null || data == null) return;

            UtilXML.SaveXMLAttrValue(node, "FileName", data.FileName);
            UtilXML.SaveXMLAttrValue(node, "JpegQuality", data.JpegQuality);

            string tmp = NameTypeConverter.GetImageResizeModeName(data.ResizeMode);
            UtilXML.SaveXMLAttrValue(node, "ResizeMode", tmp);

            UtilXML.SaveXMLAttrValue(node, "ImageZoomFactor", data.ImageZoomFactor);
            UtilXML.SaveXMLAttrValue(node, "ImageResizeWidth", data.ImageResizeWidth);
            UtilXML.SaveXMLAttrValue(node, "ImageResizeHeight", data.ImageResizeHeight);

            tmp = NameTypeConverter.GetImageTypeName(data.ImageType);
            UtilXML.SaveXMLAttrValue(node, "ImageType", tmp);
        }

        /// <summary>
        /// Snapshots are written in enumeration order, and ReadSnapshots adds them back in document
        /// order with AddSnapshot.
        /// </summary>
        private static void SaveSnapshots(XmlNode node, DocSnapshots data)
        {
            if (node == null || data == null) return;

            foreach (DocSnapshot snapshot in data)
            {
                SaveSnapshot(UtilXML.AppendChildNode(node, "Snapshot"), snapshot);
            }
        }

        /// <summary>
        /// The Info fields go into attributes and XmlString into the inner content of the same
        /// Snapshot element. ReadSnapshotInfo and GetInnerXmlString take them back apart.
        /// </summary>
        private static void SaveSnapshot(XmlNode node, DocSnapshot data)
        {
            if (node == null) return;

            SaveSnapshotInfo(node, data.Info);
            UtilXML.SetInnerXmlString(node, data.XmlString);
        }

        private static void SaveSnapshotInfo(XmlNode node, SnapshotInfo data)
        {
            if (node == null || data == null) return;

            UtilXML.SaveXMLAttrValue(node, "ID", data.ID);
            UtilXML.SaveXMLAttrValue(node, "Name", data.Name);
            UtilXML.SaveXMLAttrValue(node, "Description", data.Description);
            UtilXML.SaveXMLAttrValue(node, "CreateTime", data.CreateTime);
        }

        /// <summary>
        /// UnitID is stored under the attribute name Unit, the name ReadImageLengthScaleInfo looks
        /// for.
        /// </summary>
        private static void SaveImageLengthScaleInfo(XmlNode node, ImageLengthScaleInfo data)
        {
            if (node == null || data == null) return;

            UtilXML.SaveXMLAttrValue(node, "Enabled", data.Enabled);
            UtilXML.SaveXMLAttrValue(node, "Unit", data.UnitID);
            UtilXML.SaveXMLAttrValue(node, "DistanceInPixels", data.DistanceInPixels);
            UtilXML.SaveXMLAttrValue(node, "DistanceInUnits", data.DistanceInUnits);
        }

        #endregion Read And Save Common for export
    }
}
