/*
 * Shows a dialog that asks for a target file and writes the settings held in the given
 * AppEnvironment to it. The constructor only stores the default path. On Load, UpdateUI copies the
 * fields into the text box and check box, so OpenFolderAfterExport must be set before the form is
 * shown. Export runs CollectDataFromUI, then CheckFilePathInput, then ExportSettings. Only when
 * all three succeed is ExportResultMessage filled, DialogResult set to OK and the form closed,
 * after which callers read ExportFile, OpenFolderAfterExport and ExportResultMessage.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using minoTec.Domain.Properties;
using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Domain
{
    internal partial class FormExportSettings : Form
    {
        private IFileService _sysService;
        private AppEnvironment _env;
        private string _file;
        private bool _openFolderAfterExport;
        /// <summary>
        /// Stays empty unless an export succeeded, so callers should show it only after
        /// DialogResult.OK.
        /// </summary>
        private string _resultMessage = string.Empty;


        public bool OpenFolderAfterExport
        {
            get { return _openFolderAfterExport; }
            set { _openFolderAfterExport = value; }
        }

        public string ExportFile
        {
            get { return _file; }
        }

        public string ExportResultMessage
        {
            get { return _resultMessage; }
        }

        public FormExportSettings(AppEnvironment env, IFileService sysService, string defaultFile)
        {
            InitializeComponent();
            _env = env;
            _file = defaultFile;
            _sysService = sysService;
        }

        private void UpdateUI()
        {
            _txtBoxFile.Text = _file;
            _cboxOpenFolder.Checked = _openFolderAfterExport;
        }

        private void CollectDataFromUI()
        {
            // Trimmed so a path typed with surrounding blanks, such as " C:\a.xml ", is stored as
            // "C:\a.xml" for both validation and saving.
            _file = _txtBoxFile.Text.Trim();
            _openFolderAfterExport = _cboxOpenFolder.Checked;
        }

        /// <summary>
        /// Returns false at the first failed check: empty text, a declined overwrite, or a
        /// directory check that throws. It relies on _file having been refreshed by
        /// CollectDataFromUI first.
        /// </summary>
        private bool CheckFilePathInput()
        {
            bool retVal = false;
            if (!UtilValidation.ValidateNonEmptyTextInput(_txtBoxFile, Resources.FormExportSettings_EmptyFileName))
                return false;
            if (!UtilValidation.ConfirmFileOverwrite(_txtBoxFile))
                return false;
            // For a bare name like "s.xml" the directory is empty and the check is skipped; for
            // "C:\out\s.xml" the folder "C:\out" is checked.
            string dir = Path.GetDirectoryName(_file);
            try
            {
                if (!string.IsNullOrEmpty(dir))
                    UtilPath.CheckDirectory(dir);
                retVal = true;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(string.Format(Resources.FormExportSettings_ErrorDirectory, dir), ex);
            }
            return retVal;
        }

        private bool ExportSettings()
        {
            bool retVal = false;
            try
            {
                _lblStatus.Text = string.Format(Resources.FormExportSettings_Exporting, _file);
                // Lets the status label repaint before the save blocks the UI thread.
                Application.DoEvents();
                using (new AutoWaitCursor())
                    UserSettingsPersister.SaveSettings(_file, _env);
                retVal = true;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(string.Format(Resources.FormExportSettings_ErrorExport, _file), ex);
                // On failure the path is selected and focused so the user can correct it, and the
                // dialog stays open.
                _txtBoxFile.SelectAll();
                _txtBoxFile.Focus();
            }
            // Cleared on success and failure alike.
            _lblStatus.Text = "";
            return retVal;
        }


        #region Event Handlers

        private void FormExportSettings_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = SystemEnv.GetInstance().ApplicationIcon;
                // Runs in Load rather than the constructor, so property values the caller sets
                // after construction appear in the controls.
                UpdateUI();
                _btnExport.Select();
                // Centers the two buttons in the bottom panel; the Resize handler repeats this on
                // every size change.
                UtilUI.HCenterControls(_pnlBottom, _btnExport, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormExportSettings_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, _btnExport, _btnCancel);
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
                string fileResult = _sysService.ChooseSaveAppSettingsFile(_file);
                // A null or empty result leaves the current path untouched.
                if(!string.IsNullOrEmpty(fileResult))
                {
                    _file = fileResult;
                    UpdateUI();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                // Nested so the export runs only after the path checks pass; any failure keeps the
                // dialog open with no result message.
                if (CheckFilePathInput())
                    if (ExportSettings())
                    {
                        _resultMessage = string.Format(Resources.FormExportSettings_ExportSuccessful, _file);
                        this.DialogResult = DialogResult.OK;
                        Close();
                    }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

    }
}
