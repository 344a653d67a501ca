/*
 * Runs a watermark job over a folder of images from a dialog. The caller fills the settings
 * through SetData, Init and SetWatermarks before showing it, and on load the source folder is
 * searched and the current image previewed with the watermarks. Each edit in the settings panel is
 * read back into the one shared settings object, searches again only when the source folder or
 * source kind changes, then rewrites the controls and re-evaluates which buttons are enabled. The
 * worker is built with this form as its host, and the host methods at the end carry log lines and
 * progress onto the UI thread. TaskCompleted tells the caller afterwards whether a run finished.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.ImageViewer;

namespace minoTec.Domain
{
    /// <summary>
    /// Puts watermarks on every image of a folder: the source folder and image kind, the output
    /// folder and format, the watermarks (previewed on the source images, which can be stepped
    /// through), and a log of the run.
    /// </summary>
    internal class FormBatchWatermark : Form, ISupportLayoutPersist, ITaskHost
    {
        #region Private member fields

        private AppEnvironment _env;
        private IPicDocument _picDoc;
        private IFileService _fileService;
        private DialogFactory _dialogFactory;
        private IEditWatermarks _editWatermarks;

        /// <summary>
        /// Read from the controls by CollectDataFromUI and written back by UpdateUI;
        /// SetControlStatus decides the buttons from it.
        /// </summary>
        private BatchWatermarkOperationSettings _data;
        private BatchWatermarkWorker _worker;
        /// <summary>
        /// Holds the images found by the last search and which one is shown; its Count fills the
        /// image total and sizes the progress bar.
        /// </summary>
        private BatchWatermarkPreviewer _previewer;
        /// <summary>
        /// Map each combo item to an enum value, so CurrentItemInt reads and sets the format by
        /// value rather than by list position.
        /// </summary>
        private CustomComboDropList _cboxDropListSourceFormat;
        private CustomComboDropList _cboxDropListOutputFormat;
        /// <summary>
        /// True while code writes into the controls, so the change handlers those writes raise
        /// return at once instead of reading half-updated values back into _data.
        /// </summary>
        private bool _changedByCode;
        /// <summary>
        /// Cleared by InitProgress when a run starts and set by OnTaskCompleted; OnTaskCanceled
        /// alone leaves it false.
        /// </summary>
        private bool _taskCompleted;

        private TextBox _txtSourceFolder;
        private Button _btnSourceFolder;
        private ComboBox _cboxSourceFormat;
        private TextBox _txtOutputFolder;
        private Button _btnOutputFolder;
        private ComboBox _cboxOutputFormat;
        private Button _btnEditWatermarks;
        private Label _lblTotalValue;
        private Panel _pnlSettings;
        private ToolStripButton _toolButtonPrevious;
        private ToolStripButton _toolButtonNext;
        private ToolStripButton _toolButtonStart;
        private ToolStripButton _toolButtonCancel;
        private ToolStripButton _toolButtonOpenFolder;
        private TabControl _tabControlMain;
        private TabPage _tabPageLog;
        private PicBoxControl _picBox;
        private TextBox _txtLog;
        private ToolStripStatusLabel _toolStripStatusLabel;
        private ToolStripProgressBar _toolStripProgressBar;
        private Button _btnClose;
        private FolderBrowserDialog _folderBrowserDialog;

        #endregion

        #region Properties

        /// <summary>
        /// True once a run finished; a cancelled run leaves it false.
        /// </summary>
        public bool TaskCompleted
        {
            get { return _taskCompleted; }
        }

        #endregion

        #region Constructors

        public FormBatchWatermark(AppEnvironment env, IPicDocument picDoc, IFileService fileService, DialogFactory dialogFactory)
        {
            _env = env;
            _picDoc = picDoc;
            _fileService = fileService;
            _dialogFactory = dialogFactory;

            // InitMembers uses the preview box and both combo boxes created here, so this order
            // must stay.
            InitializeComponent();
            InitMembers();
        }

        #endregion

        #region Initialization

        private void InitMembers()
        {
            _picBox.Init(null);
            _data = new BatchWatermarkOperationSettings();
            // Worker and previewer keep _data; SetData copies into it rather than replacing it.
            _worker = new BatchWatermarkWorker(_data, this);
            _previewer = new BatchWatermarkPreviewer(_picBox);

            _cboxDropListSourceFormat = new CustomComboDropList();
            _cboxDropListSourceFormat.Init(_cboxSourceFormat);
            _cboxDropListSourceFormat.AddItem((int)SourceImageFormat.Bmp, Properties.Resources.FormBatchWatermark_SourceBitmapFiles);
            _cboxDropListSourceFormat.AddItem((int)SourceImageFormat.Png, Properties.Resources.FormBatchWatermark_SourcePNG);
            _cboxDropListSourceFormat.AddItem((int)SourceImageFormat.Jpeg, Properties.Resources.FormBatchWatermark_SourceJPEG);
            _cboxDropListSourceFormat.AddItem((int)SourceImageFormat.All, Properties.Resources.FormBatchWatermark_SourceAllImageFiles);

            _cboxDropListOutputFormat = new CustomComboDropList();
            _cboxDropListOutputFormat.Init(_cboxOutputFormat);
            _cboxDropListOutputFormat.AddItem((int)OutputImageFormat.Bmp, Properties.Resources.FormBatchWatermark_OutputBitmapFiles);
            _cboxDropListOutputFormat.AddItem((int)OutputImageFormat.Png, Properties.Resources.FormBatchWatermark_OutputPNG);
            _cboxDropListOutputFormat.AddItem((int)OutputImageFormat.Jpeg, Properties.Resources.FormBatchWatermark_OutputJPEG);
            _cboxDropListOutputFormat.AddItem((int)OutputImageFormat.SameAsOriginal, Properties.Resources.FormBatchWatermark_OutputSameAsSource);
        }

        /// <summary>
        /// Who edits the watermarks when the user asks to.
        /// </summary>
        public void Init(IEditWatermarks editWatermarks)
        {
            _editWatermarks = editWatermarks;
        }

        public void SetData(BatchWatermarkSettings data)
        {
            _data.CopyFrom(data);
        }

        public void GetData(BatchWatermarkSettings data)
        {
            // A null target is ignored rather than raising.
            data?.CopyFrom(_data);
        }

        /// <summary>
        /// Copies the enabled watermarks of the collection as the ones to apply.
        /// </summary>
        public void SetWatermarks(IWatermarkCollection watermarks)
        {
            _data.Watermarks.SetEnabledWatermarks(watermarks);
            // With no watermark enabled, Count is 0, IsValid is false and SetControlStatus keeps
            // Start disabled.
            _data.Watermarks.IsValid = _data.Watermarks.Count > 0;
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first, so the status strip takes
        /// the bottom edge, the close panel sits above it, the settings panel takes the top with
        /// the tool strip below it, and the tab control, added first, fills what is left; the close
        /// button is also the CancelButton, so Escape closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            // settings
            _pnlSettings = new Panel { Dock = DockStyle.Top, Height = 165 };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            _txtSourceFolder = new TextBox { Width = 300 };
            _txtSourceFolder.Leave += OnFolderLeave;
            _btnSourceFolder = new Button { Text = "...", Width = 30 };
            _btnSourceFolder.Click += _btnSourceFolder_Click;
            _cboxSourceFormat = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            _cboxSourceFormat.SelectedIndexChanged += OnDataChanged;
            _txtOutputFolder = new TextBox { Width = 300 };
            _txtOutputFolder.Leave += OnFolderLeave;
            _btnOutputFolder = new Button { Text = "...", Width = 30 };
            _btnOutputFolder.Click += _btnOutputFolder_Click;
            _cboxOutputFormat = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            _cboxOutputFormat.SelectedIndexChanged += OnDataChanged;
            _btnEditWatermarks = new Button { Text = "Watermarks...", AutoSize = true };
            _btnEditWatermarks.Click += _btnEditWatermarks_Click;
            _lblTotalValue = new Label { AutoSize = true };

            table.Controls.Add(new Label { Text = "Source folder:", AutoSize = true }, 0, 0);
            table.Controls.Add(_txtSourceFolder, 1, 0);
            table.Controls.Add(_btnSourceFolder, 2, 0);
            table.Controls.Add(new Label { Text = "Source images:", AutoSize = true }, 0, 1);
            table.Controls.Add(_cboxSourceFormat, 1, 1);
            table.Controls.Add(new Label { Text = "Output folder:", AutoSize = true }, 0, 2);
            table.Controls.Add(_txtOutputFolder, 1, 2);
            table.Controls.Add(_btnOutputFolder, 2, 2);
            table.Controls.Add(new Label { Text = "Output format:", AutoSize = true }, 0, 3);
            table.Controls.Add(_cboxOutputFormat, 1, 3);
            table.Controls.Add(_btnEditWatermarks, 1, 4);
            table.Controls.Add(new Label { Text = "Images:", AutoSize = true }, 0, 5);
            table.Controls.Add(_lblTotalValue, 1, 5);
            _pnlSettings.Controls.Add(table);

            // operations
            ToolStrip toolStrip = new ToolStrip { Dock = DockStyle.Top };
            _toolButtonPrevious = new ToolStripButton("Previous", null, _toolButtonPrevious_Click);
            _toolButtonNext = new ToolStripButton("Next", null, _toolButtonNext_Click);
            _toolButtonStart = new ToolStripButton("Start", null, _toolButtonStart_Click);
            _toolButtonCancel = new ToolStripButton("Cancel", null, _toolButtonCancel_Click);
            _toolButtonOpenFolder = new ToolStripButton("Open folder", null, _toolButtonOpenFolder_Click);
            toolStrip.Items.AddRange(new ToolStripItem[] {
                _toolButtonPrevious, _toolButtonNext, _toolButtonStart, _toolButtonCancel, _toolButtonOpenFolder });

            // preview and log
            _tabControlMain = new TabControl { Dock = DockStyle.Fill };
            TabPage tabPagePreview = new TabPage("Preview");
            _picBox = new PicBoxControl { Dock = DockStyle.Fill };
            tabPagePreview.Controls.Add(_picBox);
            _tabPageLog = new TabPage("Log");
            _txtLog = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
            _tabPageLog.Controls.Add(_txtLog);
            _tabControlMain.TabPages.Add(tabPagePreview);
            _tabControlMain.TabPages.Add(_tabPageLog);

            // status and close
            StatusStrip statusStrip = new StatusStrip();
            _toolStripStatusLabel = new ToolStripStatusLabel { Spring = true };
            _toolStripProgressBar = new ToolStripProgressBar { Visible = false };
            statusStrip.Items.AddRange(new ToolStripItem[] { _toolStripStatusLabel, _toolStripProgressBar });
            // The panel has the form's width before the button is placed, so the button keeps
            // its place at the bottom right when the panel docks.
            Panel pnlBottom = new Panel { Dock = DockStyle.Bottom, Size = new Size(600, 36) };
            _btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(500, 6) };
            pnlBottom.Controls.Add(_btnClose);

            _folderBrowserDialog = new FolderBrowserDialog();

            Controls.Add(_tabControlMain);
            Controls.Add(toolStrip);
            Controls.Add(_pnlSettings);
            Controls.Add(pnlBottom);
            Controls.Add(statusStrip);
            CancelButton = _btnClose;
            ClientSize = new Size(600, 560);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FormBatchWatermark";
            Text = "Batch Watermark";
            Load += FormBatchWatermark_Load;
            ResumeLayout(false);
        }

        #endregion

        #region Private methods for UI settings

        private void UpdateUI()
        {
            // The previous flag is restored, not cleared, so a call made while another code write
            // is in progress keeps that write protected.
            bool currentValue = _changedByCode;
            _changedByCode = true;
            try
            {
                _txtSourceFolder.Text = _data.SourceFolder;
                // Setting the combo raises SelectedIndexChanged; OnDataChanged sees _changedByCode
                // and ignores it.
                _cboxDropListSourceFormat.CurrentItemInt = (int)_data.SourceImageFormat;
                _txtOutputFolder.Text = _data.OutputFolder;
                _cboxDropListOutputFormat.CurrentItemInt = (int)_data.OutputImageFormat;
                _lblTotalValue.Text = UtilConverter.ToString(_previewer.Count);
            }
            finally
            {
                _changedByCode = currentValue;
            }
        }

        /// <summary>
        /// Both folders are trimmed, so text typed with trailing spaces is stored without them, and
        /// a cleared box stores an empty string, which disables Start.
        /// </summary>
        private void CollectDataFromUI()
        {
            _data.SourceFolder = _txtSourceFolder.Text.Trim();
            _data.SourceImageFormat = (SourceImageFormat)_cboxDropListSourceFormat.CurrentItemInt;
            _data.OutputFolder = _txtOutputFolder.Text.Trim();
            _data.OutputImageFormat = (OutputImageFormat)_cboxDropListOutputFormat.CurrentItemInt;
        }

        /// <summary>
        /// Start needs both folders, an image found and a watermark to apply.
        /// </summary>
        private void SetControlStatus()
        {
            // Example: a source folder with 5 images found, 2 watermarks and an empty output
            // folder leaves Start and Open folder disabled; once an output folder is entered and
            // its box is left, both become enabled.
            bool isRunning = _worker.IsRunning;
            bool hasOutputFolder = !string.IsNullOrEmpty(_data.OutputFolder);
            bool hasWatermarks = _data.Watermarks != null && _data.Watermarks.Count > 0;

            _btnClose.Enabled = !isRunning;
            _pnlSettings.Enabled = !isRunning;
            _toolButtonPrevious.Enabled = !isRunning && _previewer.HasPreviousImage;
            _toolButtonNext.Enabled = !isRunning && _previewer.HasNextImage;
            _toolButtonStart.Enabled = !isRunning && !string.IsNullOrEmpty(_data.SourceFolder)
                && _previewer.Count > 0 && hasOutputFolder && hasWatermarks;
            _toolButtonCancel.Enabled = isRunning;
            // Depends only on the output path being non-empty; the click handler checks that the
            // folder exists.
            _toolButtonOpenFolder.Enabled = hasOutputFolder;
        }

        private void SearchAndPreview()
        {
            // Only the folder search runs under the wait cursor; the preview steps after it do
            // not.
            using (new AutoWaitCursor())
            {
                _previewer.SearchSourceFiles(_data.SourceImageFormat, _data.SourceFolder);
            }
            _previewer.PreviewWatermark(_data.Watermarks);
            _previewer.LoadImageFile();
        }

        #endregion

        #region UI Events

        /// <summary>
        /// SetData and SetWatermarks must have run before the form is shown, because this first
        /// search and preview use the folder and watermarks already in _data; an error is shown and
        /// leaves the dialog open.
        /// </summary>
        private void FormBatchWatermark_Load(object sender, EventArgs e)
        {
            try
            {
                SearchAndPreview();
                UpdateUI();
                SetControlStatus();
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
                _folderBrowserDialog.Description = Properties.Resources.FormBatchWatermark_ChooseSourceFolder;
                string folder = UtilDialog.ChooseFolder(this, _folderBrowserDialog, _data.SourceFolder);
                // The chosen folder is used only when it is non-empty, exists and differs from the
                // current one (compared with case); otherwise nothing is searched again.
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder) && !string.Equals(folder, _data.SourceFolder))
                {
                    _data.SourceFolder = folder.Trim();
                    SearchAndPreview();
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
                _folderBrowserDialog.Description = Properties.Resources.FormBatchWatermark_ChooseOutputFolder;
                string folder = UtilDialog.ChooseFolder(this, _folderBrowserDialog, _data.OutputFolder);
                // Unlike the source, the output folder is not checked for existence or change and
                // causes no search; an empty result keeps the old value.
                if (!string.IsNullOrEmpty(folder))
                {
                    _data.OutputFolder = folder.Trim();
                    UpdateUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnEditWatermarks_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor works on _data.Watermarks in place; only when it returns true are
                // validity, preview and buttons refreshed, and no new folder search is made.
                if (_editWatermarks != null && _editWatermarks.EditWatermarks(_data.Watermarks))
                {
                    _data.Watermarks.IsValid = _data.Watermarks.Count > 0;
                    _previewer.PreviewWatermark(_data.Watermarks);
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// A new source kind searches the folder again; the output format is only stored.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // Reads every control, not only the sender, so both folder boxes are taken too
                // even if their Leave has not fired yet.
                CollectDataFromUI();
                if (sender == _cboxSourceFormat)
                {
                    SearchAndPreview();
                }
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shared by both folder boxes.
        /// </summary>
        private void OnFolderLeave(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // Kept before reading the controls, because only a change of source folder needs a
                // search; case is ignored, so changing only letter case does not search again, and
                // editing the output box never does.
                string prevSource = _data.SourceFolder;
                CollectDataFromUI();
                if (!string.Equals(prevSource, _data.SourceFolder, StringComparison.InvariantCultureIgnoreCase))
                {
                    SearchAndPreview();
                }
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
                // The previewer moves its position; SetControlStatus then disables Previous or
                // Next at either end.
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
                // The log is cleared and shown before the run, and the progress bar is sized to
                // the number of images found, one step per IncreaseProgress.
                _tabControlMain.SelectedTab = _tabPageLog;
                _txtLog.Clear();
                InitProgress(_previewer.Count);
                _worker.Start();
                // Refreshes the buttons for the running state reported by IsRunning.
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
                // Buttons are left as they are here; OnTaskCanceled or OnTaskCompleted resets
                // them.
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
                // A missing output folder is skipped without a message.
                if (Directory.Exists(_data.OutputFolder))
                {
                    UtilProcess.OpenFileExplorer(_data.OutputFolder);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _previewer?.Dispose();
                _data?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ITaskHost Members

        /// <summary>
        /// Signatures used to re-post each host method to itself through BeginInvoke.
        /// </summary>
        private delegate void DelegateString(string value);
        private delegate void DelegateVoid();
        private delegate void DelegateInt(int value);
        private delegate void DelegateStringException(string value, Exception ex);

        /// <summary>
        /// The report methods may come from the worker thread; each re-posts itself to the UI
        /// thread.
        /// </summary>
        public void ReportError(string msg)
        {
            // BeginInvoke queues the call and returns at once, so the calling thread is not held
            // up; the text is appended when the queued call runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateString(ReportError), new object[] { msg });
                return;
            }
            // The resource string is a format that receives a newline, the message and a newline
            // as arguments 0 to 2.
            _txtLog.AppendText(string.Format(Properties.Resources.FormBatchWatermark_Error1,
                Environment.NewLine, msg, Environment.NewLine));
        }

        public void ReportException(string msg, Exception exception)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateStringException(ReportException), new object[] { msg, exception });
                return;
            }
            // Also passes the full exception text, which includes its stack trace, as argument 3.
            _txtLog.AppendText(string.Format(Properties.Resources.FormBatchWatermark_Error2,
                Environment.NewLine, msg, Environment.NewLine, exception.ToString(), Environment.NewLine));
        }

        public void ReportMessage(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateString(ReportMessage), new object[] { msg });
                return;
            }
            _txtLog.AppendText(msg + Environment.NewLine);
        }

        public void ShowProgressMessage(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateString(ShowProgressMessage), new object[] { msg });
                return;
            }
            _toolStripStatusLabel.Text = msg;
        }

        public void ClearProgressMessage()
        {
            // Goes through ShowProgressMessage, which handles the thread switch.
            ShowProgressMessage(string.Empty);
        }

        public void InitProgress(int max)
        {
            // Set before the thread check, so the flag is cleared at once on the calling thread,
            // before the queued bar update runs.
            _taskCompleted = false;
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(InitProgress), new object[] { max });
                return;
            }
            _toolStripProgressBar.Minimum = 0;
            // Example: 12 images give a bar from 0 to 12; twelve IncreaseProgress calls fill it.
            _toolStripProgressBar.Maximum = max;
            _toolStripProgressBar.Value = 0;
            _toolStripProgressBar.Visible = true;
        }

        public void IncreaseProgress()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateVoid(IncreaseProgress));
                return;
            }
            _toolStripProgressBar.Increment(1);
        }

        public void OnTaskCompleted()
        {
            // The flag is set first, then the same teardown as a cancel runs: the bar is hidden,
            // the status text cleared and the buttons refreshed.
            _taskCompleted = true;
            OnTaskCanceled();
        }

        public void OnTaskCanceled()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateVoid(OnTaskCanceled));
                return;
            }
            _toolStripProgressBar.Visible = false;
            _toolStripStatusLabel.Text = string.Empty;
            SetControlStatus();
        }

        #endregion
    }
}
