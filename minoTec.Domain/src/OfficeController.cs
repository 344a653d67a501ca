/*
 * Sends the image currently open in the program to Word, Excel, PowerPoint or Outlook. Each public
 * SendCurrentImageTo... entry first asks OfficeHelper whether the application is registered. For
 * Word, Excel and PowerPoint it then asks the matching exporter for open items, unless the
 * settings say to always create a new one. If there are open items, it only builds and shows a
 * pop-up menu through OfficeMenuController; a click on that menu comes back into OpenDocument,
 * which exports the image and hands it to OfficeExportManager. With no open items, or for Outlook,
 * the image is exported and sent at once.
 */
using System;
using System.Collections.Generic;

using minoTec.Editor;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class OfficeController : IDisposable, IOpenOfficeDocument
    {
        private ExportImageController _imgExporter;
        private ImageProjectManager _imgProjectManager;
        /// <summary>
        /// Created in the constructor with this controller as its callback target and owned here;
        /// released only by Dispose(true).
        /// </summary>
        private OfficeMenuController _menuController;
        private AppSettings _appSettings;
        private IMainForm _mainForm;

        /// <summary>
        /// Guards Dispose so that a second call, or the finalizer after an explicit Dispose, does
        /// nothing.
        /// </summary>
        private bool _disposed;

        public OfficeController(AppSettings appSettings, ExportImageController imgExporter, ImageProjectManager imgProjectManager, IMainForm mainForm)
        {
            _appSettings = appSettings;
            _imgExporter = imgExporter;
            _imgProjectManager = imgProjectManager;
            _mainForm = mainForm;

            // Passing this as the IOpenOfficeDocument makes every menu click end up in
            // OpenDocument below.
            _menuController = new OfficeMenuController(this);
        }

        /// <summary>
        /// Runs only when Dispose was never called; passing false leaves the managed menu
        /// controller to its own finalizer instead of touching it here.
        /// </summary>
        ~OfficeController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Managed members are released only when disposing is true, that is from Dispose() and
        /// never from the finalizer; the flag is set in both cases so later calls return at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_menuController != null)
                    {
                        _menuController.Dispose();
                        // Nulling the field lets the null check above skip it on any later pass.
                        _menuController = null;
                    }
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Returns true when the menu of open documents was shown or the image reached a new
        /// document, and false when Word is not registered, the export produced no usable file, or
        /// an exception was thrown.
        /// </summary>
        public bool SendCurrentImageToWord()
        {
            bool bSucceeded = false;

            // Where the program is not registered (always so without COM, as under Mono) the user
            // is told so, rather than meeting a failure from the interop call.
            if (!OfficeHelper.IsWordAvailable)
            {
                UtilMsgBox.ShowErrorMsg(Properties.Resources.OfficeController_ErrNoWord);
                return false;
            }
            List<string> existingDocuments = null;

            try
            {
                // With open documents the send is deferred: true here only means the menu was
                // shown, and the user's later choice runs OpenDocument, whose result is not
                // reported back to this caller.
                bool bUseExistingDoc = ShouldUseExistingDocument(out existingDocuments);

                if (bUseExistingDoc)
                {
                    _menuController.ConstructMenuForDocuments(existingDocuments);

                    bSucceeded = true;
                }
                else
                {
                    bSucceeded = SendCurrentImageToNewDocument();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, menu or export path is shown with the same text as an
                // unregistered Word, with the exception attached.
                LogHelper.ShowError(Properties.Resources.OfficeController_ErrNoWord, ex);
            }

            return bSucceeded;
        }

        /// <summary>
        /// Same flow as SendCurrentImageToWord, using open workbooks and the Excel settings.
        /// </summary>
        public bool SendCurrentImageToExcel()
        {
            bool bSucceeded = false;

            // Where the program is not registered (always so without COM, as under Mono) the user
            // is told so, rather than meeting a failure from the interop call.
            if (!OfficeHelper.IsExcelAvailable)
            {
                UtilMsgBox.ShowErrorMsg(Properties.Resources.OfficeController_ErrNoExcel);
                return false;
            }
            List<string> existingWorkbooks = null;

            try
            {
                // True only when AlwaysCreateNew is off and at least one workbook is open;
                // otherwise the image goes straight to a new workbook.
                bool bUseExistingWorkbook = ShouldUseExistingWorkbook(out existingWorkbooks);

                if (bUseExistingWorkbook)
                {
                    _menuController.ConstructMenuForWorkbooks(existingWorkbooks);

                    bSucceeded = true;
                }
                else
                {
                    bSucceeded = SendCurrentImageToNewWorkbook();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(Properties.Resources.OfficeController_ErrNoExcel, ex);
            }

            return bSucceeded;
        }

        /// <summary>
        /// Same flow as SendCurrentImageToWord, using open presentations and the PowerPoint
        /// settings.
        /// </summary>
        public bool SendCurrentImageToPowerPoint()
        {
            bool bSucceeded = false;

            // Where the program is not registered (always so without COM, as under Mono) the user
            // is told so, rather than meeting a failure from the interop call.
            if (!OfficeHelper.IsPowerPointAvailable)
            {
                UtilMsgBox.ShowErrorMsg(Properties.Resources.OfficeController_ErrNoPowerPoint);
                return false;
            }
            List<string> existingPresentations = null;

            try
            {
                bool bUseExistingPresentation = ShouldUseExistingPresentation(out existingPresentations);

                if (bUseExistingPresentation)
                {
                    _menuController.ConstructMenuForPresentations(existingPresentations);

                    bSucceeded = true;
                }
                else
                {
                    bSucceeded = SendCurrentImageToNewPresentation();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(Properties.Resources.OfficeController_ErrNoPowerPoint, ex);
            }

            return bSucceeded;
        }

        /// <summary>
        /// Outlook has no choice of existing items: the image always goes to a new e-mail, with the
        /// main form passed along to the export manager.
        /// </summary>
        public bool SendCurrentImageToOutlook()
        {
            bool bSucceeded = false;

            // Where the program is not registered (always so without COM, as under Mono) the user
            // is told so, rather than meeting a failure from the interop call.
            if (!OfficeHelper.IsOutlookAvailable)
            {
                UtilMsgBox.ShowErrorMsg(Properties.Resources.OfficeController_ErrNoOutlook);
                return false;
            }

            try
            {
                bSucceeded = SendCurrentImageToNewEmail();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(Properties.Resources.OfficeController_ErrNoOutlook, ex);
            }

            return bSucceeded;
        }

        /// <summary>
        /// Exports the current image to a file through the image exporter and fills data with that
        /// file's name, its pixel width and height, and the project's image name. Returns true only
        /// for a non-empty file name and a positive width and height; for example a file name with
        /// a height of 0 still gives false. data is assigned before anything else, so it is set on
        /// every return.
        /// </summary>
        private bool ExportCurrentImageToFile(out ImageFileInfo data)
        {
            bool bSucceeded = false;

            data = new ImageFileInfo();

            // The wait cursor is restored when the using block ends, on the return inside it and
            // on an exception alike.
            using (new AutoWaitCursor())
            {
                int fileW, fileH;
                string savedFileName = ExternalAppImageExporter.ExportImageToFile(_imgExporter, out fileW, out fileH);

                data.ImageName = _imgProjectManager.ImageName;
                data.FileName = savedFileName;
                data.Width = fileW;
                data.Height = fileH;

                // The returned flag is what every Send... helper checks before calling
                // OfficeExportManager.
                return !string.IsNullOrEmpty(data.FileName) && (data.Width > 0) && (data.Height > 0);
            }
        }

        /// <summary>
        /// Each Send... helper exports afresh, so the file reflects the image at the moment of the
        /// call, also when a menu item is clicked some time after the menu was shown.
        /// </summary>
        private bool SendCurrentImageToNewDocument()
        {
            ImageFileInfo data = null;

            if (!ExportCurrentImageToFile(out data))
            {
                return false;
            }

            return OfficeExportManager.GetInstance().SendImageToNewDocument(data, _appSettings.OfficeSettings.WordSettings);
        }

        /// <summary>
        /// name is the document name chosen from the menu; it is passed to the export manager
        /// unchanged.
        /// </summary>
        private bool SendCurrentImageToExistingDocument(string name)
        {
            ImageFileInfo data = null;

            if (!ExportCurrentImageToFile(out data))
            {
                return false;
            }

            return OfficeExportManager.GetInstance().SendImageToDocument(name, data, _appSettings.OfficeSettings.WordSettings);
        }

        /// <summary>
        /// Returns true only when the AlwaysCreateNew setting is off and WordExporter reports at
        /// least one open document; the list is handed back through existingDocuments for the menu.
        /// A null or empty list means a new document is created instead.
        /// </summary>
        private bool ShouldUseExistingDocument(out List<string> existingDocuments)
        {
            bool bShould = false;
            // Set first so the out parameter is null on the AlwaysCreateNew return.
            existingDocuments = null;

            if (_appSettings.OfficeSettings.WordSettings.AlwaysCreateNew)
            {
                //always create new.
                return false;
            }

            existingDocuments = WordExporter.GetExistingDocuments();
            bShould = ((existingDocuments != null) && (existingDocuments.Count > 0)) ? true : false;

            return bShould;
        }

        private bool SendCurrentImageToNewWorkbook()
        {
            ImageFileInfo data = null;

            if (!ExportCurrentImageToFile(out data))
            {
                return false;
            }

            return OfficeExportManager.GetInstance().SendImageToNewWorkbook(data, _appSettings.OfficeSettings.ExcelSettings);
        }

        private bool SendCurrentImageToExistingWorkbook(string name)
        {
            ImageFileInfo data = null;

            if (!ExportCurrentImageToFile(out data))
            {
                return false;
            }

            return OfficeExportManager.GetInstance().SendImageToWorkbook(name, data, _appSettings.OfficeSettings.ExcelSettings);
        }

        /// <summary>
        /// Same rule as ShouldUseExistingDocument, applied to Excel workbooks and the Excel
        /// settings.
        /// </summary>
        private bool ShouldUseExistingWorkbook(out List<string> existingWorkbooks)
        {
            bool bShould = false;
            existingWorkbooks = null;

            if (_appSettings.OfficeSettings.ExcelSettings.AlwaysCreateNew)
            {
                //always create new.
                return false;
            }

            existingWorkbooks = ExcelExporter.GetExistingWorkbooks();
            bShould = ((existingWorkbooks != null) && (existingWorkbooks.Count > 0)) ? true : false;

            return bShould;
        }

        private bool SendCurrentImageToNewPresentation()
        {
            ImageFileInfo data = null;

            if (!ExportCurrentImageToFile(out data))
            {
                return false;
            }

            return OfficeExportManager.GetInstance().SendImageToNewPresentation(data, _appSettings.OfficeSettings.PowerPointSettings);
        }

        private bool SendCurrentImageToExistingPresentation(string name)
        {
            ImageFileInfo data = null;

            if (!ExportCurrentImageToFile(out data))
            {
                return false;
            }

            return OfficeExportManager.GetInstance().SendImageToPresentation(name, data, _appSettings.OfficeSettings.PowerPointSettings);
        }

        /// <summary>
        /// Same rule as ShouldUseExistingDocument, applied to PowerPoint presentations and the
        /// PowerPoint settings.
        /// </summary>
        private bool ShouldUseExistingPresentation(out List<string> existingPresentations)
        {
            bool bShould = false;
            existingPresentations = null;

            if (_appSettings.OfficeSettings.PowerPointSettings.AlwaysCreateNew)
            {
                //always create new.
                return false;
            }

            existingPresentations = PowerPointExporter.GetExistingPresentatoins();
            bShould = ((existingPresentations != null) && (existingPresentations.Count > 0)) ? true : false;

            return bShould;
        }

        /// <summary>
        /// The main form is passed through to the export manager together with the Outlook
        /// settings.
        /// </summary>
        private bool SendCurrentImageToNewEmail()
        {
            ImageFileInfo data = null;

            if (!ExportCurrentImageToFile(out data))
            {
                return false;
            }

            return OfficeExportManager.GetInstance().SendImageToNewEmail(data, _appSettings.OfficeSettings.OutlookSettings, _mainForm);
        }

        #region IDisposable Members

        /// <summary>
        /// Suppressing finalization after a full dispose keeps the finalizer from running
        /// Dispose(false) again.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IOpenOfficeDocument Members

        /// <summary>
        /// Menu callback that routes on product type and CreateNew to the matching Send... helper.
        /// A null action, or a product type without a case, does nothing. The helpers' results are
        /// discarded, so a failed export shows no message here; exceptions reach the menu's click
        /// handler, which logs them.
        /// </summary>
        public void OpenDocument(OpenOfficeDocAction action)
        {
            if (action == null)
            {
                return;
            }

            switch (action.ProductType)
            {
                case OfficeProductType.Word:
                    if (action.CreateNew)
                    {
                        this.SendCurrentImageToNewDocument();
                    }
                    else
                    {
                        // OpenDocumentName is the name taken from the list that built the menu
                        // item.
                        this.SendCurrentImageToExistingDocument(action.OpenDocumentName);
                    }
                    break;

                case OfficeProductType.Excel:
                    if (action.CreateNew)
                    {
                        this.SendCurrentImageToNewWorkbook();
                    }
                    else
                    {
                        this.SendCurrentImageToExistingWorkbook(action.OpenDocumentName);
                    }
                    break;

                case OfficeProductType.PowerPoint:
                    if (action.CreateNew)
                    {
                        this.SendCurrentImageToNewPresentation();
                    }
                    else
                    {
                        this.SendCurrentImageToExistingPresentation(action.OpenDocumentName);
                    }
                    break;

                case OfficeProductType.Outlook:
                    // CreateNew is not consulted for Outlook; a new e-mail is always used.
                    this.SendCurrentImageToNewEmail();
                    break;
            }
        }

        #endregion
    }
}
