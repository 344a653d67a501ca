/*
 * Lets the user name an image, pick one of four formats, enter an FTP address and credentials, and
 * upload the current drawing, exported to a temporary file, to that server. The caller hands in
 * the picture box, document and saved settings through Init before showing the form, and reads the
 * edited values back through GetSettings and GetFtpConnInfo. OK collects and validates the fields,
 * exports the temporary image and starts ThreadFtpUploader, whose callbacks CanContinue and
 * AsyncTaskCompleted are marshalled onto the UI thread with Invoke. Cancel only sets a flag that
 * the uploader sees at its next CanContinue check, and the form refuses to close while a transfer
 * runs. Temporary files recorded by OK are deleted when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    // this form provides a UI for the user to upload the image(with the current drawing contents) to a ftp site
    internal partial class FormFtpImage : Form,IThreadTaskHost
    {
        /// <summary>
        /// Image name, type and export options for the upload. They are filled from Init, the text
        /// fields and VerifyImageInfo, and GetSettings hands back the name and type.
        /// </summary>
        private FtpImageData _data;
        /// <summary>
        /// Working copy of the connection details. Init copies into it and GetFtpConnInfo copies
        /// out of it, so the caller's object changes only when asked.
        /// </summary>
        private FtpConnectionInfo _ftpConnInfo;
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private FormExportImageOptions _frmOptions;
        private CustomComboDropList _cboxDropListImageType;
        /// <summary>
        /// Writes the drawing to a temporary file using the type set just before each export;
        /// TempImageFile then names that file.
        /// </summary>
        private TempImageExporter _imageExporter;
        private UIProgressUpdater _progressUpdater;
        /// <summary>
        /// Runs the transfer, reports progress through _progressUpdater, and calls this form back
        /// as its Host.
        /// </summary>
        private ThreadFtpUploader _ftpUploader;
        /// <summary>
        /// Set by the Cancel click on the UI thread and read by CanContinue when the uploader
        /// checks in. It is cleared when a transfer starts and when the confirm prompt is shown.
        /// </summary>
        private bool _needPause = false;
        /// <summary>
        /// Paths of the temporary images exported by OK, deleted in FormClosed; each successful
        /// export adds an entry.
        /// </summary>
        private List<string> _vTempFiles;
        public FormFtpImage()
        {
            // InitMembers hands the status strip controls created here to UIProgressUpdater, so it
            // must run after this call.
            InitializeComponent();
            InitMembers();

            _txtPwd.PasswordChar = '●';
        }
        private void InitMembers()
        {
            _data = new FtpImageData();
            _ftpConnInfo = new FtpConnectionInfo();
            _frmOptions = new FormExportImageOptions();
            _imageExporter = new TempImageExporter();
            _progressUpdater = new UIProgressUpdater(_statusLabel,_prgBar,_statusStrip);
            _ftpUploader = new ThreadFtpUploader(_progressUpdater);
            _ftpUploader.Host = this;
            _vTempFiles = new List<string>();

            _cboxDropListImageType = new CustomComboDropList();
            _cboxDropListImageType.Init(_cboxImageType);
            // Item ids are the ImageType values cast to int, so CollectDataFromUI can cast
            // CurrentItemInt straight back; the four types are the ones IsImageTypeSupported
            // accepts.
            _cboxDropListImageType.AddItem((int)ImageType.Jpeg, "Jpg");
            _cboxDropListImageType.AddItem((int)ImageType.Png, "Png");
            _cboxDropListImageType.AddItem((int)ImageType.Gif, "Gif");
            _cboxDropListImageType.AddItem((int)ImageType.Bmp, "Bmp");
        }

        /// <summary>
        /// Must be called before the form loads, since Load shows _data and _ftpConnInfo, and OK
        /// and Options use the picture box and document. A null ftpSettings keeps whatever _data
        /// already holds, which VerifyImageInfo replaces when empty or unsupported.
        /// </summary>
        public void Init(IPicBox picBox, IPicDocument picDoc,FtpImageData ftpSettings, FtpConnectionInfo ftpConnInfo)
        {
            _picBox = picBox;
            _picDoc = picDoc;

            if (ftpSettings != null)
            {
                _data.ImageName = ftpSettings.ImageName;
                _data.ImageType = ftpSettings.ImageType;
            }
            // Needs _picBox and _picDoc, so it must run after they are assigned above. It fills in
            // a default name and type when the given settings are missing or unsupported.
            VerifyImageInfo();
            
            _ftpConnInfo.CopyFrom(ftpConnInfo);

            _imageExporter.Init(_picBox, _picDoc);
        }
        /// <summary>
        /// Copies only the name and type, and ignores a null target. The values come from the last
        /// CollectDataFromUI, which runs only on OK and Options.
        /// </summary>
        public void GetSettings(FtpImageData ftpSettings)
        {
            if (ftpSettings != null)
            {
                ftpSettings.ImageName = _data.ImageName;
                ftpSettings.ImageType = _data.ImageType;
            }
        }
        public void GetFtpConnInfo(FtpConnectionInfo ftpConnInfo)
        {
            if (ftpConnInfo != null)
            {
                ftpConnInfo.CopyFrom(_ftpConnInfo);
            }
        }
        private void _pnlBottom_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps OK and Cancel centred whenever the bottom panel is resized.
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormFtpImage_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = SystemEnv.GetInstance().ApplicationIcon;
                UpdateUI();
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);

                // Leaves room for the progress bar plus 20 pixels; a 400-wide strip with a
                // 100-wide bar gives a 280-wide label.
                _statusLabel.Width = _statusStrip.Width - _prgBar.Width - 20;
                _prgBar.Visible = false;
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Becomes true once a transfer has started, so the wait cursor stays on until
            // TaskCompleted restores it.
            bool canHandOnCursor = false;
            try
            {
                CollectDataFromUI();
                if (ValidateData() == true)
                {
                    _imageExporter.SetImageType(_data.ImageType);
                    bool succeed = _imageExporter.ExportImage(_data.ImageExportOptions);
                    if(succeed == false)
                    {
                        UtilMsgBox.ShowErrorMsg(Resources.FormFtpImage_ErrTempImage);
                        return;
                    }
                    // Recorded before the upload starts, so the file is removed on close whatever
                    // the outcome of the transfer.
                    _vTempFiles.Add(_imageExporter.TempImageFile);

                    string fromFile = _imageExporter.TempImageFile;
                    string toFile = UtilAppImage.ConstructImageFileName(_data.ImageName, _data.ImageType);
                    // Clears a cancel request left from an earlier run, so the new transfer is not
                    // stopped at its first check.
                    _needPause = false;
                    _ftpUploader.StartTransfer(_ftpConnInfo, fromFile, toFile);
                    canHandOnCursor = true;
                    // Reads the uploader's running state to disable OK and block a second
                    // transfer.
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            finally
            {
                if (canHandOnCursor == false)
                {
                    Cursor = Cursors.Default;
                }
            }
        }
        private void _btnOptions_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                // As in File > Export, the options get the type chosen here, which enables the
                // JPEG group for Jpg, and the canvas size for a resize size not set yet. They edit
                // a copy, so the document keeps its own export type.
                ExportImageSettings settings = new ExportImageSettings();
                settings.CopyFrom(_picDoc.ExportImageSettings);
                settings.ImageType = _data.ImageType;
                if (settings.ImageResizeWidth <= 0 || settings.ImageResizeHeight <= 0)
                {
                    settings.ImageResizeWidth = _picBox.CanvasSize.Width;
                    settings.ImageResizeHeight = _picBox.CanvasSize.Height;
                }
                _frmOptions.SetData(_picBox.CanvasSize, settings);
                if (_frmOptions.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen options are written to the document's export settings, and are
                    // applied only when the user confirms with OK. The upload then takes them.
                    _frmOptions.GetData(settings);
                    settings.ImageType = _picDoc.ExportImageSettings.ImageType;
                    _picDoc.ExportImageSettings.CopyFrom(settings);
                    // Recomputes the upload size and JPEG quality from the settings just stored.
                    VerifyImageInfo();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            } 
        }

        private void FormFtpImage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UtilFile.RemoveFiles(_vTempFiles);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            } 
        }

        private void FormFtpImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if(_ftpUploader.IsRunning == true)
                {
                    // Also stops the close triggered by the Cancel button, whose DialogResult is
                    // Cancel. The user must cancel the upload and wait for TaskCompleted before
                    // the form can close.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            } 
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if(_ftpUploader.IsRunning == true)
                {
                    // Only a request. The uploader's next CanContinue asks the user, and the
                    // transfer stops only on Yes.
                    _needPause = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            } 
        }

        private bool IsImageTypeSupported(ImageType type)
        {
            bool supported = false;
            if(type == ImageType.Bmp ||
               type == ImageType.Gif ||
               type == ImageType.Jpeg ||
               type == ImageType.Png)
            {
                supported = true;
            }
            return supported;
        }
        private void UpdateUI()
        {
            _txtImageName.Text = _data.ImageName;
            // Selects the combo item by its ImageType value, matching the ids added in
            // InitMembers.
            _cboxDropListImageType.CurrentItemInt = (int)_data.ImageType;
            
            _txtURL.Text = _ftpConnInfo.URL;
            _txtUserName.Text = _ftpConnInfo.UserName;
            _txtPwd.Text = _ftpConnInfo.Password;
        }

        private void CollectDataFromUI()
        {
            _data.ImageName = _txtImageName.Text.Trim();
            _data.ImageType = (ImageType)_cboxDropListImageType.CurrentItemInt;
            
            _ftpConnInfo.URL = _txtURL.Text.Trim();
            _ftpConnInfo.UserName = _txtUserName.Text.Trim();
            // The password is trimmed like the other fields, so leading or trailing spaces are
            // dropped.
            _ftpConnInfo.Password = _txtPwd.Text.Trim();

            _data.ImageName = _txtImageName.Text.Trim();
            _data.ImageType = (ImageType)_cboxDropListImageType.CurrentItemInt;
        }

        /// <summary>
        /// Checks the fields in order and stops at the first empty one, focusing it with its text
        /// selected. An empty password is accepted.
        /// </summary>
        private bool ValidateData()
        {
            if (string.IsNullOrEmpty(_data.ImageName) == true)
            {
                UtilMsgBox.ShowWarningMsg(Resources.FormFtpImage_ErrImageName);
                _txtImageName.SelectAll();
                _txtImageName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(_ftpConnInfo.URL) == true)
            {
                UtilMsgBox.ShowWarningMsg(Resources.FormFtpImage_ErrUrl);
                _txtURL.SelectAll();
                _txtURL.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(_ftpConnInfo.UserName) == true)
            {
                UtilMsgBox.ShowWarningMsg(Resources.FormFtpImage_ErrUsrName);
                _txtUserName.SelectAll();
                _txtUserName.Focus();
                return false;
            }
            return true;
        }

        private void VerifyImageInfo()
        {
            // An empty name becomes "Untitled" and an unsupported type becomes Jpeg.
            if (string.IsNullOrEmpty(_data.ImageName) == true)
            {
                _data.ImageName = "Untitled";
            }
            if (IsImageTypeSupported(_data.ImageType) == false)
            {
                _data.ImageType = ImageType.Jpeg;
            }

            // The upload is sized and its JPEG quality set from the document's export settings,
            // which the options edit, as File > Export does, whatever values the caller passed in.
            Size size = FormExportImage.DetermineExportImageSize(_picBox.CanvasSize, _picDoc.ExportImageSettings);
            _data.ImageExportOptions.ImageWidth = size.Width;
            _data.ImageExportOptions.ImageHeight = size.Height;
            _data.ImageExportOptions.JpegImageQuality = _picDoc.ExportImageSettings.JpegQuality;
        }

        private void SetControlStatus()
        {
            bool isRunning = _ftpUploader.IsRunning;
            // OK is disabled for as long as the uploader reports it is running.
            _btnOK.Enabled = !isRunning;
        }
        private void CleanUp()
        {
            // Clears the progress and status text and re-enables OK once the uploader no longer
            // reports running.
            _progressUpdater.Reset();
            _progressUpdater.ShowStatus("");
            SetControlStatus();
        }

        private bool AskForCancel()
        {
            // The request is used up by this prompt, so after a No it comes back only on the
            // next Cancel click. Runs on the UI thread, as the Cancel click does.
            _needPause = false;
            return UtilMsgBox.ShowConfirmMsg2(Resources.FormFtpImage_ConfirmCancelUpload) == DialogResult.Yes;
        }

        /// <summary>
        /// Runs on the UI thread through AsyncTaskCompleted and restores the cursor left on by OK.
        /// On success it shows the URL and closes the form with OK. On Failed it shows the
        /// uploader's error and leaves the form open for another try. Any other result only resets
        /// the status controls.
        /// </summary>
        private void TaskCompleted(TaskResult result)
        {
            Cursor = Cursors.Default;
            bool needClose = false;
            switch (result)
            {
                case TaskResult.Succeeded:
                    UtilMsgBox.ShowInfoMsg(string.Format(Resources.FormFtpImage_InfoSuccess, _ftpConnInfo.URL));
                    needClose = true;
                    break;
                case TaskResult.Failed:
                    ShowErrors();
                    break;
                default:
                    break;
            }
            CleanUp();
            if (needClose == true)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ShowErrors()
        {
            string msg = Resources.FormFtpImage_ErrUpload;
            Exception ex;
            // The exception comes from the uploader and is passed with the upload error message to
            // the error display.
            _ftpUploader.GetError(out ex);
            LogHelper.ShowError(msg, ex);
        }

        /// <summary>
        /// Called by the uploader through IThreadTaskHost. With no cancel request it returns true
        /// at once without touching the UI. Otherwise Invoke blocks the calling thread while
        /// AskForCancel prompts on the UI thread, and false, meaning stop, comes back only when the
        /// user answers Yes.
        /// </summary>
        public bool CanContinue()
        {
            if (_needPause == false || 
                (bool)this.Invoke(new DelegateAskForConfirm(AskForCancel)) == false)
            {
                return true;
            }
            return false;
        }

        public void AsyncTaskCompleted(TaskResult result)
        {
            // Invoke is synchronous, so the calling thread waits until TaskCompleted, including
            // its message boxes, has finished.
            this.Invoke(new DelegateTaskCompleted(TaskCompleted),result);    
        }

        /// <summary>
        /// Typed targets for the Invoke calls in CanContinue and AsyncTaskCompleted.
        /// </summary>
        private delegate bool DelegateAskForConfirm();
        private delegate void DelegateTaskCompleted(TaskResult result);
        private delegate void VoidDelegate();
    }
}
