/*
 * Holds one Document together with its associated settings and a set of default export-image
 * settings, and loads, saves, clears and snapshots that document. Loading from a data file,
 * loading from XML and restoring a snapshot all follow the same steps: read through
 * DocumentPersister, make sure a layer exists and one is active, then check scale info and scale
 * bars. Image paths are turned into data-file paths by UtilAppImage before any read or write. The
 * default export settings object is created once and only changed in place by copying. Loading
 * reads it, and UpdateDocAssociatedSettings uses it to fill export settings the document lacks.
 */
using System;
using System.Drawing;
using System.Xml;
using System.IO;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Document
{
    /// <summary>
    /// A data container.
    /// </summary>
    public class DocumentControl
    {
        /// <summary>
        /// Name given to the single layer that CheckLayers adds when a document ends up with no
        /// layers.
        /// </summary>
        private const string DefaultLayerName = "Layer1";

        private Document _doc;
        private DocAssociatedSettings _associatedSettings;
        /// <summary>
        /// Passed to the persister on every load and to InitWithExportImageSettings. Its ImageType
        /// and FileNameAppendix decide the export file name built in UpdateExportSettings.
        /// </summary>
        private CommonExportImageSettings _defaultExportImageSettings;

        /// <summary>
        /// Accessor for the base document object
        /// </summary>
        public Document Document
        {
            get { return _doc; }
        }

        /// <summary>
        /// Name of active layer
        /// </summary>
        public string ActiveLayerName
        {
            get
            {
                // Gives an empty string rather than null when no layer is active.
                if (_doc.ActiveLayer != null)
                    return _doc.ActiveLayer.Name;
                else
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Document associated settings.
        /// </summary>
        public DocAssociatedSettings AssociatedSettings
        {
            get { return _associatedSettings; }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="numberStampSettings">number stamp settings</param>
        /// <param name="letterStampSettings">letter stamp settings</param>
        /// <param name="visibilitySettings">visibility settings.</param>
        public DocumentControl(
            NumberStampSettings numberStampSettings,
            LetterStampSettings letterStampSettings,
            VisibilitySettings visibilitySettings)
        {
            _doc = new Document(numberStampSettings, letterStampSettings, visibilitySettings);
            _associatedSettings = new DocAssociatedSettings();
            _defaultExportImageSettings = new CommonExportImageSettings();
        }

        /// <summary>
        /// Load document data files with an image file.
        /// </summary>
        public void LoadDocumentWithImageFile(string imageFile, out string errMsg)
        {
            var dataFile = UtilAppImage.ConstructDataFileName(imageFile);
            LoadDocumentWithDataFile(dataFile, out errMsg);
        }

        /// <summary>
        /// Load document data files with a Data file.
        /// </summary>
        public void LoadDocumentWithDataFile(string dataFile, out string errMsg)
        {
            errMsg = string.Empty;

            // When the data file does not exist, nothing is cleared, the current document stays
            // loaded and errMsg stays empty.
            if (File.Exists(dataFile))
            {
                _doc.Clear();
                _associatedSettings.Clear();

                // A read failure is shown through LogHelper and not rethrown. The cleared or
                // partly read document still goes through the layer and scale checks below, and
                // errMsg does not report the failure.
                try
                {
                    DocumentPersister.ReadDocument(dataFile, _doc, _defaultExportImageSettings);
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                // Runs after reading, so a file with no layers still gets the default layer and an
                // active layer.
                CheckLayers();

                if (!PicDocumentHelper.CheckDocumentScaleInfo(_doc))
                {
                    errMsg = Properties.Resources.DocumentControl_ErrScaleInfo;
                }

                PicDocumentHelper.CheckScaleBarsForDocument(_doc);
            }
        }

        /// <summary>
        /// Update document with some XML data.
        /// </summary>
        public void UpdateWithXmlData(XmlDocument xmlData, out string errMsg)
        {
            // Unlike the file loader, this clears the document unconditionally, because there is
            // no existence check to fail.
            errMsg = string.Empty;
            _doc.Clear();
            _associatedSettings.Clear();

            try
            {
                DocumentPersister.ReadDocument(xmlData.DocumentElement, _doc, _defaultExportImageSettings);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            CheckLayers();

            if (!PicDocumentHelper.CheckDocumentScaleInfo(_doc))
            {
                errMsg = Properties.Resources.DocumentControl_ErrScaleInfo;
            }

            PicDocumentHelper.CheckScaleBarsForDocument(_doc);
        }

        /// <summary>
        /// Save document.
        /// </summary>
        public void SaveDocument(string strImageFile)
        {
            var dataFile = UtilAppImage.ConstructDataFileName(strImageFile);
            DocumentPersister.SaveDocument(dataFile, _doc);
        }

        /// <summary>
        /// Writes to the given path as is, whereas SaveDocument first derives the data-file name
        /// from an image path.
        /// </summary>
        public void SaveToDataFile(string strDataFile)
        {
            DocumentPersister.SaveDocument(strDataFile, _doc);
        }

        /// <summary>
        /// Update document associated settings.
        /// </summary>
        public void UpdateDocAssociatedSettings(string strImageFile)
        {
            // The order matters. Export settings are initialised from the defaults first, so
            // UpdateExportSettings only fills in a file name and type when that initialisation
            // left them without data.
            UpdateAssociatedFtpSettings(strImageFile);
            _doc.InitWithExportImageSettings(_defaultExportImageSettings);
            UpdateExportSettings(strImageFile);
        }

        /// <summary>
        /// Create a new document.
        /// </summary>
        public void NewDocument()
        {
            // Clear followed by CheckLayers gives a fresh document that has at least one layer and
            // an active layer.
            Clear();
            CheckLayers();
        }

        /// <summary>
        /// Clear document.
        /// </summary>
        public void Clear()
        {
            _doc.Clear();
            _associatedSettings.Clear();
        }

        /// <summary>
        /// Update metadata from an image.
        /// </summary>
        public void UpdateMetaDataWithImage(Image img)
        {
            // Metadata is read into a fresh object and then copied into the document, so the
            // document's own metadata object is kept and only its values change.
            var metaData = new ImageBasicMetaData();
            UtilImageBasicMetaData.ReadBasicMetaData(img, metaData);
            _doc.BasicMetaData.CopyFrom(metaData);
            _doc.ImageOrientation = metaData.ImageExifOrientation;
        }

        public void SetDefaultExportImageSettings(CommonExportImageSettings settings)
        {
            _defaultExportImageSettings.CopyFrom(settings);
        }

        public ExportImageSettings GetExportImageSettingsForCurrentDocument()
        {
            // Returns a copy, so edits made by the caller reach the document only through
            // UpdateExportImageSettingsForCurrentDocument.
            var settings = new ExportImageSettings();
            settings.CopyFrom(_doc.ExportImageSettings);
            return (settings);
        }

        public void UpdateExportImageSettingsForCurrentDocument(ExportImageSettings data)
        {
            _doc.ExportImageSettings.CopyFrom(data);
        }

        /// <summary>
        /// Create new snapshot for current doc.
        /// </summary>
        public void CreateSnapshotForCurrentDoc(SnapshotInfo info)
        {
            var snapshot = new DocSnapshot();
            snapshot.Info.CopyFrom(info);
            // The snapshot holds the whole current document serialized to an XML string under a
            // "Data" element, and RestoreSnapshot later parses it back.
            snapshot.XmlString = DocumentPersister.SaveDocContentToXMLString("Data", _doc);
            _doc.AddSnapshot(snapshot);
        }

        /// <summary>
        /// Remove snapshot with specified id.
        /// </summary>
        public void RemoveSnapshot(Guid id)
        {
            _doc.RemoveSnapshot(id);
        }

        /// <summary>
        /// Restore snapshot with specified id.
        /// </summary>
        public bool RestoreSnapshot(Guid id)
        {
            var snapshot = _doc.GetSnapshot(id);

            if (snapshot is null)
                return false;

            // Unlike the load methods, an unparseable snapshot throws to the caller instead of
            // being logged.
            var xmlDoc = UtilXML.String2Xml(snapshot.XmlString) ?? throw new Exception("Invalid snapshot data.");
            // Only the layers are cleared before reading, and the associated settings are left
            // untouched, unlike a full load.
            _doc.ClearLayers();
            DocumentPersister.ReadDocument2(xmlDoc, _doc);
            CheckLayers();
            // The result is ignored here, so bad scale info after a restore is not reported to the
            // caller.
            PicDocumentHelper.CheckDocumentScaleInfo(_doc);
            PicDocumentHelper.CheckScaleBarsForDocument(_doc);

            return (true);
        }

        //
        // Helper functions
        //
        private void CheckLayers()
        {
            // Guards against an empty document so that SetActiveLayer always has at least one
            // layer to choose from.
            if (_doc.LayerCount <= 0)
                _doc.AddLayer(DefaultLayerName);

            _doc.SetActiveLayer();
        }

        private void UpdateAssociatedFtpSettings(string strImageFile)
        {
            string strImageName = Path.GetFileNameWithoutExtension(strImageFile);
            var imageType = UtilAppImage.GetImageType(strImageFile);
            _associatedSettings.FtpImageData.ImageName = strImageName;
            _associatedSettings.FtpImageData.ImageType = imageType;
        }

        private void UpdateExportSettings(string strImageFile)
        {
            var settings = _doc.ExportImageSettings;

            // Leaves existing export settings alone. Only settings without data are filled, and a
            // null settings object is skipped.
            if ((settings != null) && !settings.HasData)
            {
                if (string.IsNullOrEmpty(strImageFile))
                {
                    settings.FileName = string.Empty;
                    settings.ImageType = ImageType.Unknown;
                }
                else
                {
                    string strImageName = Path.GetFileNameWithoutExtension(strImageFile);
                    // If the defaults name an image type, that type's extension is used. Otherwise
                    // the source image's extension is kept, for example "photo.jpg" with an
                    // Unknown default type and appendix "_exp" gives "photo_exp.jpg".
                    var ext = _defaultExportImageSettings.ImageType != ImageType.Unknown ?
                                    UtilImageFileName.GetImageFileExt(_defaultExportImageSettings.ImageType) :
                                        Path.GetExtension(strImageFile);
                    // The same composed name is stored in settings.FileName and kept locally, so
                    // the image type below is derived from the final export name rather than from
                    // the source file.
                    string strName= settings.FileName = string.Format("{0}{1}{2}",
                        strImageName,
                        _defaultExportImageSettings.FileNameAppendix,
                       ext);
                    settings.ImageType = UtilAppImage.GetImageType(strName);
                }
            }
        }
    }
}
