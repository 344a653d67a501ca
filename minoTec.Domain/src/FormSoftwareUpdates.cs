/*
 * Shows a fixed dialog listing the releases newer than the running version, and lets the user pick
 * a download folder and a package type. On Load, the folder box and release notes are filled, and
 * both download buttons are enabled only when a folder is set. On Shown, the bottom buttons are
 * centered and the MSI button gets focus. Typing in the folder box and using the folder browser
 * both write `_downloadFolder` and re-check the button state. The download buttons carry
 * `DialogResult.OK`, so a click records a file name and, under `ShowDialog`, closes the dialog for
 * the caller to read `DownloadFolder` and `DownloadFile`.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;

using minoTec.Utility;

namespace minoTec.Domain
{
    internal partial class FormSoftwareUpdates : Form
    {
        #region 字段

        private SoftwareReleaseCollection _updateInfo;
        private String _downloadFolder = null;
        private String _downloadFile = null;
        /// <summary>
        /// True while code itself writes the folder text box, so the TextChanged handler does not
        /// treat that write as user input.
        /// </summary>
        private Boolean _changedByCode = false;

        #endregion

        #region 属性

        public String DownloadFolder
        {
            get { return _downloadFolder; }
            set { _downloadFolder = value; }
        }

        public String DownloadFile
        {
            get { return _downloadFile; }
            set { _downloadFile = value; }
        }

        #endregion

        #region 构造函数

        public FormSoftwareUpdates(SoftwareReleaseCollection updateInfo, String downloadFolder)
        {
            // Starts empty so a caller can tell that no download button was clicked, for example
            // after Cancel.
            _downloadFile = String.Empty;
            _downloadFolder = downloadFolder;
            _updateInfo = updateInfo;
            InitializeComponent();
        }

        #endregion

        #region 私有方法

        private void UpdateUI()
        {
            _txtDownloadFolder.Text = _downloadFolder;
            _txtUpdates.Text = ConstructUpdatesText();
            // Puts the caret at the start with no selection, so the notes open scrolled to the top
            // and not highlighted.
            _txtUpdates.Select(0, 0);
        }

        private void SetControlStatus()
        {
            // Typed text is trimmed before it gets here, so a folder of only spaces becomes empty
            // and disables both buttons.
            Boolean oValue = !String.IsNullOrEmpty(_downloadFolder);
            _btnDownloadMSI.Enabled = oValue;
            _btnDownloadZip.Enabled = oValue;
        }

        private String ConstructUpdatesText()
        {
            StringBuilder oStringBuilder = new StringBuilder();
            if (_updateInfo == null)
            {
                return String.Empty;
            }
            Version oMyVersion = UtilApp.GetCurentVersionObject();
            foreach (var report in _updateInfo)
            {
                // Lists a release only when the running version compares lower than it; an equal
                // version compares as 0 and is skipped.
                if (VersionComparer.CompareVersions(oMyVersion, report.Version) < 0)
                {
                    String xData = ConstructUpdateInfoForVersion(report);
                    oStringBuilder.Append(xData);
                    // Two line breaks after each block leave a blank line between releases.
                    oStringBuilder.AppendLine();
                    oStringBuilder.AppendLine();
                }
            }
            return oStringBuilder.ToString();
        }

        private String ConstructUpdateInfoForVersion(SoftwareReleaseInfo data)
        {
            if (data == null)
            {
                return String.Empty;
            }
            StringBuilder oStringBuilder = new StringBuilder();
            oStringBuilder.AppendFormat(Properties.Resources.FormSoftwareUpdates_ReleaseVersion, data.Version, data.ReleaseDate);
            oStringBuilder.AppendLine();
            oStringBuilder.AppendLine();
            //添加产品更新信息
            var oSoftwareUpdateInfo = data.SearchForUpdateInfo(String.Empty);
            // When no update info or item list is found, the block holds only the version and date
            // header.
            if (oSoftwareUpdateInfo != null && oSoftwareUpdateInfo.UpdateItems != null)
            {
                foreach (var report in oSoftwareUpdateInfo.UpdateItems)
                {
                    oStringBuilder.AppendFormat(" ● {0}", report);
                    oStringBuilder.AppendLine();
                }
            }
            return oStringBuilder.ToString();
        }

        #endregion

        #region 窗体事件

        private void FormSoftwareUpdates_Load(Object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormSoftwareUpdates_Shown(Object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, _btnDownloadZip, _btnDownloadMSI, _btnCancel);
                _btnDownloadMSI.Select();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDownloadFolder_Click(Object sender, EventArgs e)
        {
            try
            {
                _folderBrowserDialog.Description = Properties.Resources.FormSoftwareUpdates_DownloadFolder;
                String xFolderSource = _downloadFolder;
                String xFolderResult = UtilDialog.ChooseFolder(this, _folderBrowserDialog, xFolderSource);
                // When the same path comes back, nothing is touched, not even the button state.
                if (String.Equals(xFolderResult, xFolderSource))
                {
                    return;
                }
                // An empty result or a folder that does not exist keeps the previous folder, but
                // the text box is still rewritten below.
                if (!String.IsNullOrEmpty(xFolderResult) && System.IO.Directory.Exists(xFolderResult))
                {
                    _downloadFolder = xFolderResult.Trim();
                }
                // The flag is saved and restored rather than cleared, so an outer code-driven
                // change stays suppressed. The finally block restores it and re-checks the buttons
                // even if the assignment throws.
                Boolean oFlag = _changedByCode;
                _changedByCode = true;
                try
                {
                    _txtDownloadFolder.Text = _downloadFolder;
                }
                finally
                {
                    _changedByCode = oFlag;
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDownloadMSI_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's `DialogResult` ends the dialog; this handler only records which
                // package was chosen.
                _downloadFile = "minoTecSetup.msi";
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDownloadZip_Click(Object sender, EventArgs e)
        {
            try
            {
                _downloadFile = "minoTec.zip";
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _txtDownloadFolder_TextChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            try
            {
                // Every keystroke replaces the folder with the trimmed text; unlike the browser
                // path, no existence check is made.
                _downloadFolder = _txtDownloadFolder.Text.Trim();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion
    }
}
