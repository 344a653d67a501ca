/*
 * Runs a dialog that batch-converts images from one folder into another. The user's folder and
 * format choices pass through CollectDataFromUI into one BatchImageConversionSettings object.
 * UpdateUI writes that object back to the controls, the previewer searches and shows images from
 * it, the worker converts from it, and SetControlStatus enables buttons from the resulting state.
 * Handlers for control events return early while _changedByCode is set, so code that writes to the
 * controls does not trigger them again. The public report and progress methods are the host side
 * of the task: when InvokeRequired is true they re-post themselves with BeginInvoke, and they
 * touch the log box, status label and progress bar only when it is false.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace minoTec.Domain
{
    internal partial class FormBatchImageConversion : Form, ISupportLayoutPersist, ITaskHost
    {
        #region Private member fields

        private AppEnvironment _env;
        private IFileService _fileService;
        private DialogFactory _dialogFactory;

        // converter for source image format combo box 
        private CustomComboDropList _cboxDropListSourceFormat;

        // converter for destination image format combo box
        private CustomComboDropList _cboxDropListDestinationFormat;

        // batch image conversion settings
        private BatchImageConversionSettings _data;

        // flag indicating whether the UI update is done by code.
        // When it is true, some event handler codes do nothing
        // since those only update properties to the same values.
        private bool _changedByCode;

        // flag indicating whether a task has been completed
        private bool _taskCompleted;

        // worker to batch convert image
        private BatchImageConversionWorker _worker;

        // worker to preview images to convert
        private BatchImageConversionPreviewer _previewer;

        #endregion

        #region Properties

        /// <summary>
        /// True after OnTaskCompleted and false again after InitProgress. Both methods set it
        /// before the thread check, so it changes at once on the caller's thread. OnTaskCanceled
        /// leaves it alone, so a canceled run keeps the false that was set when it started.
        /// </summary>
        public bool TaskCompleted => _taskCompleted;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run before InitMembers, because InitMembers wires the previewer
        /// to _picBox and fills the two combo boxes, and those exist only after the designer code
        /// has created them.
        /// </summary>
        public FormBatchImageConversion(
            AppEnvironment env, IFileService fileService, DialogFactory dialogFactory)
        {
            _env = env;
            _fileService = fileService;
            _dialogFactory = dialogFactory;
            InitializeComponent();
            InitMembers();
        }

        #endregion

        #region Initialization

        private void InitMembers()
        {
            _picBox.Init(null);
            // One settings instance is handed to both the worker and the previewer. SetData and
            // GetData copy into and out of it, so no caller of those methods receives this object
            // itself.
            _data = new BatchImageConversionSettings();
            _worker = new BatchImageConversionWorker(_data, this);
            _previewer = new BatchImageConversionPreviewer(_picBox);
            _previewer.Settings = _data;

            _toolStripButtons.Renderer = new CustomToolStripSystemRenderer();

            // init source image format combo box 
            _cboxDropListSourceFormat = new CustomComboDropList();
            // Each item is keyed by its enum value cast to int. This lets UpdateUI and
            // CollectDataFromUI convert between the enum on _data and CurrentItemInt in both
            // directions.
            _cboxDropListSourceFormat.Init(_cboxSourceFormat);
            _cboxDropListSourceFormat.AddItem(
                (int)SourceImageFormat.Bmp, 
                Properties.Resources.FormBatchImageConversion_SourceBitmapFiles);
            _cboxDropListSourceFormat.AddItem(
                (int)SourceImageFormat.Png, 
                Properties.Resources.FormBatchImageConversion_SourcePNG);
            _cboxDropListSourceFormat.AddItem(
                (int)SourceImageFormat.Jpeg,
                Properties.Resources.FormBatchImageConversion_SourceJPEG);
            _cboxDropListSourceFormat.AddItem(
                (int)SourceImageFormat.All, 
                Properties.Resources.FormBatchImageConversion_SourceAllImageFiles);

            // init destination image format combo box
            _cboxDropListDestinationFormat = new CustomComboDropList();
            // The output list follows the same keying and adds SameAsOriginal as a fourth choice
            // after the three fixed formats.
            _cboxDropListDestinationFormat.Init(_cboxOutputFormat);
            _cboxDropListDestinationFormat.AddItem(
                (int)OutputImageFormat.Bmp,
                Properties.Resources.FormBatchImageConversion_OutputBitmapFiles);
            _cboxDropListDestinationFormat.AddItem(
                (int)OutputImageFormat.Png,
                Properties.Resources.FormBatchImageConversion_OutputPNG);
            _cboxDropListDestinationFormat.AddItem(
                (int)OutputImageFormat.Jpeg,
                Properties.Resources.FormBatchImageConversion_OutputJPEG);
            _cboxDropListDestinationFormat.AddItem(
                (int)OutputImageFormat.SameAsOriginal, 
                Properties.Resources.FormBatchImageConversion_OutputSameAsSource);
        }

        /// <summary>
        /// Initialize dialog before open (call after instance creation)
        /// </summary>
        public void Init()
        {
            // nothing to do here
        }

        /// <summary>
        /// Copies the caller's settings into the existing instance instead of replacing the field,
        /// so the object given to the worker and previewer in InitMembers is not swapped out.
        /// </summary>
        public void SetData(BatchImageConversionSettings data)
        {
            _data.CopyFrom(data);
        }

        public void GetData(BatchImageConversionSettings data)
        {
            // The null-conditional makes a null target a no-op.
            data?.CopyFrom(_data);
        }

        #endregion

        #region Private methods for UI settings

        private void UpdateUI()
        {
            // Saves the flag and restores it in finally, so a nested call does not clear a guard
            // set by an outer caller, and an exception still leaves the flag as it was. Writing
            // _txtSourceFolder.Text raises TextChanged, and a changed combo selection can raise
            // SelectedIndexChanged. Both reach OnDataChanged, which returns at once while the flag
            // is set.
            bool currentValue = _changedByCode;
            _changedByCode = true;
            try
            {
                // update source folder
                _txtSourceFolder.Text = _data.SourceFolder;

                // update source format
                _cboxDropListSourceFormat.CurrentItemInt = (int)_data.SourceImageFormat;

                // update output folder
                _txtOutputFolder.Text = _data.DestinationFolder;

                // update destination format
                _cboxDropListDestinationFormat.CurrentItemInt = (int)_data.DestinationImageFormat;

                // update count (This value may be changed when options are changed)
                _lblTotalValue.Text = UtilConverter.ToString(_previewer.Count);
            }
            finally
            {
                _changedByCode = currentValue;
            }
        }

        /// <summary>
        /// Reads the controls back into _data. Folders are trimmed, so "  C:\img " is stored as
        /// "C:\img". Combo values are cast straight back to the enums they were added from. Nothing
        /// here checks that either folder exists.
        /// </summary>
        private void CollectDataFromUI()
        {
            // collect source folder
            _data.SourceFolder = _txtSourceFolder.Text.Trim();

            // collect source image format
            _data.SourceImageFormat = (SourceImageFormat)_cboxDropListSourceFormat.CurrentItemInt;

            // collect output folder
            _data.DestinationFolder = _txtOutputFolder.Text.Trim();

            // collect output format
            _data.DestinationImageFormat = (OutputImageFormat)_cboxDropListDestinationFormat.CurrentItemInt;
        }

        private void SetControlStatus()
        {
            // Example: not running, source folder "C:\in" with 12 images found, output folder
            // empty. Start stays disabled, Previous and Next follow the previewer, and Open Folder
            // is off. Once an output folder is set, Start and Open Folder turn on. While running,
            // only Cancel and Open Folder (when an output folder is set) can be enabled; the
            // settings panel and Close are locked.
            bool isRunning = _worker.IsRunning;
            bool hasSourceFolder = !string.IsNullOrEmpty(_data.SourceFolder);
            bool hasOutputFolder = !string.IsNullOrEmpty(_data.DestinationFolder);
            bool hasImages = _previewer.Count > 0;

            _btnClose.Enabled = !isRunning;
            _pnlSettings.Enabled = !isRunning;
            _toolButtonPrevious.Enabled = !isRunning && _previewer.HasPreviousImage;
            _toolButtonNext.Enabled = !isRunning && _previewer.HasNextImage;
            _toolButtonStart.Enabled = !isRunning && hasSourceFolder && hasImages && hasOutputFolder;
            _toolButtonCancel.Enabled = isRunning;
            _toolButtonOpenFolder.Enabled = hasOutputFolder;
        }

        private void SearchSourceImages()
        {
            // The scan runs inside an AutoWaitCursor scope, which is disposed whether the search
            // returns or throws.
            using (new AutoWaitCursor())
            {
                _previewer.SearchSourceFiles(_data.SourceImageFormat, _data.SourceFolder);
            }
        }

        private void PreviewImage()
        {
            _previewer.LoadImageFile();
        }

        #endregion

        #region UI Events

        private void FormBatchImageConversion_Load(object sender, EventArgs e)
        {
            // Runs the same search, preview, UpdateUI and SetControlStatus sequence as the change
            // handlers, using whatever SetData stored before the form was shown. UpdateUI comes
            // after the search so that the total label shows the new count.
            try
            {
                SearchSourceImages();
                PreviewImage();

                UpdateUI();
                SetControlStatus();

                // horizontal centering while resizing
                UtilUI.HCenterControls(_pnlBottom, _btnClose);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Keeps the Close button horizontally centered in the bottom panel as the form width
        /// changes; Load does this once for the initial size.
        /// </summary>
        private void FormBatchImageConversion_Resize(object sender, EventArgs e)
        {
            try
            {
                // horizontal centering while resizing
                UtilUI.HCenterControls(_pnlBottom, _btnClose);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // _data.Options is handed to the dialog with SetData and written back with GetData
                // only when the dialog returns OK, after which the current image is loaded again.
                // Any other result leaves _data untouched.
                using (FormImageConversionOptions dlg = new FormImageConversionOptions())
                {
                    dlg.SetData(_data.Options);

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetData(_data.Options);

                        PreviewImage();
                        SetControlStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        private void _btnSourceFolder_Click(object sender, EventArgs e)
        {
            try
            {
                _folderBrowserDialog.Description = Properties.Resources.FormBatchImageConversion_ChooseSourceFolder;
                string prevFolder = _data.SourceFolder;
                string folder = UtilDialog.ChooseFolder(this, _folderBrowserDialog, prevFolder);
                // This is an ordinal comparison: picking the same path does nothing, but a path
                // that differs only by case counts as a change. When the result is empty or does
                // not exist, the preview is cleared but _data.SourceFolder keeps its old value.
                // UpdateUI then writes the previous path back into the text box.
                if (!string.Equals(folder, prevFolder))
                {
                    if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    {
                        _previewer.Clear();
                    }
                    else
                    {
                        _data.SourceFolder = folder.Trim();
                        SearchSourceImages();
                    }

                    PreviewImage();

                    // update UI
                    UpdateUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOutputFolder_Click(object sender, EventArgs e)
        {
            try
            {
                bool changed = false;

                _folderBrowserDialog.Description = Properties.Resources.FormBatchImageConversion_ChooseOutputFolder;
                string newFolder = UtilDialog.ChooseFolder(
                    this, _folderBrowserDialog, _data.DestinationFolder);
                // An empty result is ignored, and the comparison ignores case, so choosing
                // "D:\Out" after "d:\out" counts as unchanged and nothing is refreshed. No image
                // search follows, because the output folder only affects Start and Open Folder.
                if (!string.IsNullOrEmpty(newFolder) &&
                    !string.Equals(newFolder, _data.DestinationFolder,
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    _data.DestinationFolder = newFolder.Trim();
                    changed = true;
                }

                if (changed)
                {
                    // update UI
                    UpdateUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shared by both format combo boxes and by the source folder's TextChanged event. Every
        /// change is collected into _data, but only a new source format starts a new search and
        /// preview. Typing in the source folder box only refreshes the controls on each keystroke;
        /// the search waits for _txtSourceFolder_Leave.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                CollectDataFromUI();

                if (sender == _cboxSourceFormat)
                {
                    SearchSourceImages();
                    PreviewImage();
                }

                // update UI
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Searches again every time focus leaves the source folder box, even if the text did not
        /// change.
        /// </summary>
        private void _txtSourceFolder_Leave(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                CollectDataFromUI();

                SearchSourceImages();
                PreviewImage();

                // update UI
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _txtOutputFolder_Leave(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // Captures the source folder before collecting, because CollectDataFromUI reads
                // every control. A search runs only when the stored source folder now differs from
                // this value, compared without regard to case.
                string prevFolder = _data.SourceFolder;

                CollectDataFromUI();

                if (!string.Equals(prevFolder, _data.SourceFolder,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    SearchSourceImages();
                    PreviewImage();
                }

                // update UI
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _toolButtonPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                _previewer.PreviewPrevious();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _toolButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                _previewer.PreviewNext();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _toolButtonStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches to the log tab and empties it before the run. It then sets the progress
                // bar maximum to the previewer's image count, so each IncreaseProgress call moves
                // the bar one step. SetControlStatus runs after Start, so the controls reflect
                // IsRunning at that moment.
                _tabControlMain.SelectedTab = _tabPageLog;
                _txtLog.Clear();

                InitProgress(_previewer.Count);

                // start processing
                _worker.Start();

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _toolButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only asks the worker to stop. The controls are not refreshed here; they keep
                // their running state until OnTaskCanceled, OnTaskCompleted or another handler
                // calls SetControlStatus.
                _worker.Stop();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _toolButtonOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when the output folder is empty or no longer exists.
                if (Directory.Exists(_data.DestinationFolder))
                {
                    UtilProcess.OpenFileExplorer(_data.DestinationFolder);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Members For Progress

        /// <summary>
        /// These signatures match the report methods below, so each method can pass itself to
        /// BeginInvoke.
        /// </summary>
        private delegate void DelegateString(string value);
        private delegate void DelegateVoid();
        private delegate void DelegateInt(int value);
        private delegate void DelegateStringException(string value, Exception ex);

        /// <summary>
        /// BeginInvoke is used rather than Invoke, so a caller on another thread does not wait for
        /// the UI thread and returns before the text is appended. The message fills the resource
        /// format as argument {1}, with line breaks as {0} and {2}.
        /// </summary>
        public void ReportError(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateString(ReportError),
                    new object[] { msg });
                return;
            }
            try
            {
                string errMsg = string.Format(Properties.Resources.FormBatchImageConversion_Error1,
                    Environment.NewLine, msg, Environment.NewLine);
                _txtLog.AppendText(errMsg);
                _txtLog.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Marshals the same way as ReportError. The log entry adds exception.ToString(), which
        /// includes type, message and stack trace, as the fourth format argument.
        /// </summary>
        public void ReportException(string msg, Exception exception)
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateStringException(ReportException),
                    new object[] { msg, exception });
                return;
            }

            try
            {
                string errMsg = string.Format(Properties.Resources.FormBatchImageConversion_Error2,
                    Environment.NewLine, msg, Environment.NewLine, exception.ToString(), Environment.NewLine);
                _txtLog.AppendText(errMsg);
                _txtLog.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Appends the plain message followed by a line break, with no resource formatting.
        /// </summary>
        public void ReportMessage(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateString(ReportMessage),
                    new object[] { msg });
                return;
            }
            try
            {
                _txtLog.AppendText(msg + Environment.NewLine);
                _txtLog.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Replaces the status label text. The progress bar is not touched.
        /// </summary>
        public void ShowProgressMessage(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateString(ShowProgressMessage),
                    new object[] { msg });
                return;
            }
            try
            {
                _toolStripStatusLabel.Text = msg;
                _toolStripStatusLabel.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Empties the status label text and leaves the progress bar as it is.
        /// </summary>
        public void ClearProgressMessage()
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateVoid(ClearProgressMessage));
                return;
            }
            try
            {
                _toolStripStatusLabel.Text = string.Empty;
                _toolStripStatusLabel.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void InitProgress(int max)
        {
            // The completion flag is reset on the calling thread before marshaling, so
            // TaskCompleted reads false at once. Example: max 20 gives a 0 to 20 range starting at
            // 0. Spring is switched off while the label width is set and the 400-pixel bar is
            // shown, then switched on again so the label stretches over the rest of the strip.
            _taskCompleted = false;
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateInt(InitProgress),
                    new object[] { max });
                return;
            }
            try
            {
                _toolStripProgressBar.Minimum = 0;
                _toolStripProgressBar.Maximum = max;
                _toolStripProgressBar.Value = 0;
                _toolStripStatusLabel.Spring = false;
                _toolStripStatusLabel.Width = 50;
                _toolStripProgressBar.Visible = true;
                _toolStripProgressBar.Width = 400;
                _toolStripStatusLabel.Spring = true;
                _toolStripProgressBar.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void IncreaseProgress()
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateVoid(IncreaseProgress));
                return;
            }
            try
            {
                // Moves the bar one step. ProgressBar.Increment stops at Maximum, so calls beyond
                // the count given to InitProgress leave the bar full.
                _toolStripProgressBar.Increment(1);
                _toolStripProgressBar.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnTaskCompleted()
        {
            // Set before the thread check, as in InitProgress, so TaskCompleted is true as soon as
            // this returns on any thread. The UI part then hides the bar, clears the label and
            // runs SetControlStatus again.
            _taskCompleted = true;
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateVoid(OnTaskCompleted));
                return;
            }
            try
            {
                _toolStripProgressBar.Visible = false;
                _toolStripStatusLabel.Text = string.Empty;
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnTaskCanceled()
        {
            // Performs the same UI reset as OnTaskCompleted, but does not set TaskCompleted.
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DelegateVoid(OnTaskCanceled));
                return;
            }
            try
            {
                _toolStripProgressBar.Visible = false;
                _toolStripStatusLabel.Text = string.Empty;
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
