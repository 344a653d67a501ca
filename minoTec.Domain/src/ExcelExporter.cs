/*
 * Places an image file as a picture into a spreadsheet through Excel COM interop. The target is
 * either an already open workbook picked by name or a new workbook in a newly started Excel
 * instance. Both paths release any COM objects held from earlier, insert the picture, then bring
 * the workbook to the front with its sheet selected. Only the new-workbook path keeps the
 * application, workbook and sheet in fields, and its close handler passes this exporter to the
 * manager's ReleaseOfficeExporter. The static helpers list open workbooks that are neither
 * read-only nor final, and look one up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using MSO = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class ExcelExporter : IOfficeExporter, IDisposable
    {
        /// <summary>
        /// Position, in Excel shape units (points), that each picture's top-left corner is moved to
        /// after it is inserted at 0,0.
        /// </summary>
        const int ImageInsertPosX = 30;
        const int ImageInsertPosY = 30;

        private Excel.Application _app;
        private Excel.Workbook _workbook;
        private Excel.Worksheet _worksheet;

        private IOfficeExportManager _manager;
        private bool _disposed;

        public ExcelExporter(IOfficeExportManager manager)
        {
            _manager = manager;
        }

        ~ExcelExporter()
        {
            Dispose(false);
        }

        /// <summary>
        /// COM objects are released only on an explicit Dispose; a finalizer call just marks the
        /// object disposed, and the flag turns repeated calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    ReleaseResources();
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Releases sheet, workbook and application, the reverse of the order they are obtained in,
        /// and clears each field so a later call does not release the same object again.
        /// </summary>
        private void ReleaseResources()
        {
            UtilCOMObject.ReleaseCOMObject(_worksheet);
            _worksheet = null;

            UtilCOMObject.ReleaseCOMObject(_workbook);
            _workbook = null;

            UtilCOMObject.ReleaseCOMObject(_app);
            _app = null;
        }

        public void SendImageToExistingWorkbook(string workbookName, ImageFileInfo data, MSExcelSettings settings)
        {
            ReleaseResources();

            // If no open workbook has that name, wb is null, GetSheet returns null, and both the
            // insert and the activation skip their work, so the call ends silently.
            var app = OfficeHelper.GetExcelApplication();
            var wb = FindWorkbook(app, workbookName);
            var ws = GetSheet(wb, settings);
            SendImageToWorksheet(ws, data);
            ActivateWorkbook(wb, ws);
        }

        /// <summary>
        /// Starts the spreadsheet application with a new workbook holding the image on its first
        /// sheet. The exporter keeps the workbook until it closes, then hands itself back to the
        /// manager.
        /// </summary>
        public void SendImageToNewWorkbook(ImageFileInfo data, MSExcelSettings settings)
        {
            ReleaseResources();

            _app = new Excel.Application();
            _app.WorkbookBeforeClose += OnWorkbookBeforeClose;
            _workbook = _app.Workbooks.Add(Type.Missing);
            dynamic dynSheet = _workbook.ActiveSheet;
            _worksheet = dynSheet;

            SendImageToWorksheet(_worksheet, data);
            ActivateWorkbook(_workbook, _worksheet);
        }

        private void ActivateWorkbook(Excel.Workbook workbook, Excel.Worksheet worksheet)
        {
            // Excel collections are 1-based, so Windows[1] is the first window, and the count
            // check avoids indexing a workbook with no window. Visible is set because a newly
            // created Excel.Application starts hidden.
            if (workbook != null && workbook.Windows.Count >= 1)
            {
                workbook.Windows[1].Activate();
                workbook.Application.Visible = true;
                workbook.Activate();
            }
            if (worksheet != null)
            {
                worksheet.Select(Type.Missing);
            }            
        }

        private void SendImageToWorksheet(Excel.Worksheet worksheet, ImageFileInfo data)
        {
            if (worksheet != null)
            {
                // Embeds the file, unlinked and saved with the document, at data's size.
                // ScaleHeight and ScaleWidth with factor 1 relative to the original size then
                // reset it to the image's own dimensions.
                var pic = worksheet.Shapes.AddPicture(data.FileName, MSO.MsoTriState.msoFalse, MSO.MsoTriState.msoCTrue, 0, 0, data.Width, data.Height);
                pic.Left = ImageInsertPosX;
                pic.Top = ImageInsertPosY;
                pic.LockAspectRatio = MSO.MsoTriState.msoTrue;
                pic.ScaleHeight(1, MSO.MsoTriState.msoTrue, MSO.MsoScaleFrom.msoScaleFromTopLeft);
                pic.ScaleWidth(1, MSO.MsoTriState.msoTrue, MSO.MsoScaleFrom.msoScaleFromTopLeft);
                pic.LockAspectRatio = MSO.MsoTriState.msoTrue;
            }
        }

        private Excel.Worksheet GetSheet(Excel.Workbook workbook, MSExcelSettings settings)
        {
            Excel.Worksheet sheet = null;
            dynamic dynSheet;

            if (workbook == null)
            {
                return null;
            }

            // A null settings object counts as NewSheet, and a sheet is also added when none is
            // active. Passing the active sheet as the After argument places the new sheet right
            // after it.
            if ((settings?.NewSheet ?? true) || workbook.ActiveSheet == null)
            {
                dynSheet = workbook.Worksheets.Add(Type.Missing, workbook.ActiveSheet ?? Type.Missing, Type.Missing, Type.Missing);
            }
            else
            {
                dynSheet = workbook.ActiveSheet;
            }

            sheet = dynSheet;
            return sheet;
        }

        /// <summary>
        /// Errors are shown instead of thrown back into Excel's event call; Cancel is left
        /// unchanged, so the close goes ahead.
        /// </summary>
        private void OnWorkbookBeforeClose(Excel.Workbook Wb, ref bool Cancel)
        {
            try
            {
                _manager.ReleaseOfficeExporter(this);
            }
            catch (Exception e)
            {
                LogHelper.ShowError(e);
            }
        }



        #region IDisposable実装

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion


        #region 静的メソッド

        /// <summary>
        /// A COMException while reaching Excel or walking its workbooks ends the scan and returns
        /// the names gathered so far, which is empty if it fails at once.
        /// </summary>
        public static List<string> GetExistingWorkbooks()
        {
            var answer = new List<string>();
            try
            {
                var app = OfficeHelper.GetExcelApplication();
                foreach (Excel.Workbook wb in app.Workbooks)
                {
                    if (wb != null)
                    {
                        if (wb.ReadOnly || wb.Final)
                        {
                            continue;
                        }
                        answer.Add(wb.Name);
                    }
                }
            }
            catch (COMException)
            {
            }
            return answer;
        }

        /// <summary>
        /// Returns the first workbook whose name matches ignoring case under the invariant culture,
        /// so 'book1.xlsx' matches 'Book1.XLSX'; returns null when none matches.
        /// </summary>
        public static Excel.Workbook FindWorkbook(Excel.Application app, string name)
        {
            Excel.Workbook targetWorkbook = null;
            
            foreach (Excel.Workbook wb in app.Workbooks)
            {
                if (wb != null)
                {
                    if (wb.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        targetWorkbook = wb;
                        break;
                    }
                }
            }
            return targetWorkbook;
        }

        #endregion
    }
}
