/*
 * Passes image files to per-application exporters for Word, Excel, PowerPoint and Outlook through
 * one shared instance returned by GetInstance. Each call creates a fresh exporter and gives this
 * manager to its constructor. Exporters for new documents, workbooks, presentations and e-mails
 * are kept in _exporters, and ReleaseOfficeExporter removes and disposes one of them. The Bitmap
 * overloads first save the bitmap to a file through SaveImageForExporting, then reuse the
 * file-based overloads.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Outlook;

namespace minoTec.Domain
{
    internal class OfficeExportManager : IOfficeExportManager
    {
        /// <summary>
        /// Exporters created for new items, kept until ReleaseOfficeExporter is called with them.
        /// </summary>
        private List<IOfficeExporter> _exporters;
        /// <summary>
        /// The single shared instance, created on the first GetInstance call.
        /// </summary>
        private static OfficeExportManager _instance;

        /// <summary>
        /// Private so that instances come only from GetInstance.
        /// </summary>
        private OfficeExportManager()
        {
            _exporters = new List<IOfficeExporter>();
        }

        /// <summary>
        /// Creates the instance lazily on the first call and returns that same object on every
        /// later call.
        /// </summary>
        public static OfficeExportManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new OfficeExportManager();
            }

            return _instance;
        }

        #region IOfficeExportManager Members

        public bool SendImageToDocument(string docName, ImageFileInfo data, MSWordSettings settings)
        {
            WordExporter exporter = new WordExporter(this);
            exporter.SendImageToExistingDocument(docName, data, settings);
            // Returns true whenever the exporter call returns without throwing; failures reach the
            // caller only as exceptions.
            return true;
        }

        public bool SendImageToNewDocument(ImageFileInfo data, MSWordSettings settings)
        {
            WordExporter exporter = new WordExporter(this);
            // Added before the send, so the exporter stays in the list even if the send throws.
            _exporters.Add(exporter);

            exporter.SendImageToNewDocument(data, settings);
            return true;
        }

        /// <summary>
        /// Returns false without sending when bmp is null, because SaveImageForExporting then
        /// returns null.
        /// </summary>
        public bool SendImageToNewDocument(Bitmap bmp, string imageName, MSWordSettings settings)
        {
            bool bSucceeded = false;

            ImageFileInfo data = this.SaveImageForExporting(bmp, imageName);
            if (data != null)
            {
                bSucceeded = this.SendImageToNewDocument(data, settings);
            }

            return bSucceeded;
        }

        public bool SendImageToNewPresentation(ImageFileInfo data, MSPowerPointSettings settings)
        {
            PowerPointExporter exporter = new PowerPointExporter(this);
            _exporters.Add(exporter);

            exporter.SendImageToNewPresentation(data, settings);
            return true;
        }

        public bool SendImageToPresentation(string presentationName, ImageFileInfo data, MSPowerPointSettings settings)
        {
            PowerPointExporter exporter = new PowerPointExporter(this);

            exporter.SendImageToExistingPresentation(presentationName, data, settings);
            return true;
        }

        public bool SendImageToNewPresentation(Bitmap bmp, string imageName, MSPowerPointSettings settings)
        {
            bool bSucceeded = false;

            ImageFileInfo data = this.SaveImageForExporting(bmp, imageName);
            if (data != null)
            {
                bSucceeded = this.SendImageToNewPresentation(data, settings);
            }

            return bSucceeded;
        }

        public bool SendImageToWorkbook(string workbookName, ImageFileInfo data, MSExcelSettings settings)
        {
            ExcelExporter exporter = new ExcelExporter(this);
            exporter.SendImageToExistingWorkbook(workbookName, data, settings);
            return true;
        }

        public bool SendImageToNewWorkbook(ImageFileInfo data, MSExcelSettings settings)
        {
            ExcelExporter exporter = new ExcelExporter(this);
            _exporters.Add(exporter);

            exporter.SendImageToNewWorkbook(data, settings);
            return true;
        }

        public bool SendImageToNewWorkbook(Bitmap bmp, string imageName, MSExcelSettings settings)
        {
            bool bSucceeded = false;

            ImageFileInfo data = this.SaveImageForExporting(bmp, imageName);
            if (data != null)
            {
                bSucceeded = this.SendImageToNewWorkbook(data, settings);
            }

            return bSucceeded;
        }

        public bool SendImageToNewEmail(ImageFileInfo data, MSOutlookSettings settings, IMainForm mainForm)
        {
            OutlookExporter exporter = new OutlookExporter(this);
            _exporters.Add(exporter);

            exporter.SendImageToNewEmail(data, settings, mainForm);
            return true;
        }

        public bool SendImageToNewEmail(Bitmap bmp, string imageName, MSOutlookSettings settings, IMainForm mainForm)
        {
            bool bSucceeded = false;

            ImageFileInfo data = this.SaveImageForExporting(bmp, imageName);
            if (data != null)
            {
                bSucceeded = this.SendImageToNewEmail(data, settings, mainForm);
            }

            return bSucceeded;
        }

        /// <summary>
        /// Looks the exporter up by reference equality and, if it is in the list, removes it and
        /// disposes it. A null exporter, or one that is not in the list, is left alone and not
        /// disposed.
        /// </summary>
        public void ReleaseOfficeExporter(IOfficeExporter exporter)
        {
            int index = -1;

            if (exporter == null)
            {
                return;
            }

            int nCount = _exporters.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (_exporters[i] == exporter)
                {
                    index = i;
                    break;
                }
            }

            if (index >= 0)
            {
                _exporters.RemoveAt(index);
                // Removed before disposing, so the list holds only live exporters.
                exporter.Dispose();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Saves bmp to a file and records that file name with the bitmap's own width and height
        /// and the given image name. A null bmp gives null and writes nothing.
        /// </summary>
        private ImageFileInfo SaveImageForExporting(Bitmap bmp, string imageName)
        {
            ImageFileInfo data = null;

            if (bmp != null)
            {
                data = new ImageFileInfo();
                data.FileName = ExternalAppImageExporter.ExportImageToFile(bmp);
                data.Width = bmp.Width;
                data.Height = bmp.Height;
                data.ImageName = imageName;
            }

            return data;
        }
        #endregion
    }
}
