/*
 * Dialog that lets the user pick a settings file and load it into the given AppEnvironment. The
 * path is kept in _file. The browse button fills it from the file service and copies it into the
 * text box. The Import button reads the trimmed text back, validates it and then calls
 * UserSettingsPersister.LoadSettings. Only a successful load sets ImportResultMessage, returns
 * DialogResult.OK and closes the form. Any failure shows an error, refocuses the text box and
 * leaves the dialog open for another try.
 */
using System;
using System.Windows.Forms;
using System.IO;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal partial class FormImportSettings : Form
    {
        /// <summary>
        /// Empty until an import succeeds; callers read it after the dialog returns OK.
        /// </summary>
        public String ImportResultMessage
        {
            get
            {
                return _resultMessage;
            }
        }


        public FormImportSettings(AppEnvironment env, IFileService sysService)
        {
            InitializeComponent();

            _env = env;
            _sysService = sysService;
            
        }

        private void UpdateUI()
        {
            _txtBoxFile.Text = _file;
        }

        private void CollectDataFromUI()
        {
            // Trimming lets a path pasted with surrounding spaces still pass the existence and
            // extension checks.
            _file = _txtBoxFile.Text.Trim();            
        }

        private Boolean CheckFilePathInput()
        {
            if (!UtilValidation.ValidateNonEmptyTextInput(_txtBoxFile, Resources.FormExportSettings_EmptyFileName))
            {
                return false;
            }
            
            if (!File.Exists(_file))
            {
                UtilValidation.ShowErrorMessageAndBackToControl(String.Format(Resources.FormImportSettings_ErrFileNotExisting, _file), _txtBoxFile);
                return false;
            }

            // The extension match ignores case, so "Data.IPDSETTINGS" is accepted;
            // Path.GetExtension keeps the leading dot, which is why the literal includes it.
            if (0 != String.Compare(Path.GetExtension(_file), ".ipdsettings", true))
            {
                UtilValidation.ShowErrorMessageAndBackToControl(String.Format(
                    Resources.FormImportSettings_ErrFileFormat, _file, ".ipdsettings"), _txtBoxFile);
                return false;
            }

            return true;
        }

        private Boolean ImportSettings()
        {
            Boolean ret = false;
            try
            {
                _lblStatus.Text = String.Format(Resources.FormImportSettings_Importing, _file);
                // Pumps pending messages so the status text is painted before the load blocks the
                // UI thread.
                Application.DoEvents();

                using (new AutoWaitCursor())
                {
                    String message;
                    // here, load settings.
                    if (!UserSettingsPersister.LoadSettings(_file,
                        _env, out message))
                    {
                        _lblStatus.Text = "";
                        UtilValidation.ShowErrorMessageAndBackToControl(message, _txtBoxFile);
                        // This early return skips the clearing at the end of the method, which is
                        // why the status is cleared just above.
                        return false;
                    }
                }

                ret = true;
            }
            catch (Exception ex)
            {
                String msg = String.Format(Resources.FormImportSettings_ErrorImport, _file);
                LogHelper.ShowError(msg, ex);

                // On an exception ret stays false; selecting the text lets the user retype the
                // path at once.
                _txtBoxFile.SelectAll();
                _txtBoxFile.Focus();
            }

            _lblStatus.Text = "";
            return ret;
        }

        private void FormImportSettings_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = SystemEnv.GetInstance().ApplicationIcon;

                UpdateUI();

                _btnImport.Select();

                UtilUI.HCenterControls(_pnlBottom, _btnImport, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormImportSettings_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, _btnImport, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnFile_Click(object sender, EventArgs e)
        {
            try
            {
                String fileName = _sysService.ChooseOpenAppSettingsFile();
                // A null or empty result, such as from a cancelled chooser, keeps the previous
                // path.
                if (!String.IsNullOrEmpty(fileName))
                {
                    _file = fileName;
                }

                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
             
        private void _btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();

                // Short-circuit order matters: the load runs only when the path passed every
                // check, and each failed check has already shown its own error.
                if(CheckFilePathInput() && ImportSettings())
                {
                    _resultMessage = String.Format(Resources.FormImportSettings_ImportSuccessful, _file);
                    // _btnImport has no DialogResult in the designer, so the dialog closes only
                    // here, after a successful load.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        String _file = String.Empty;
        String _resultMessage = String.Empty;

        IFileService _sysService = null;

        AppEnvironment _env = null;
    }
}
