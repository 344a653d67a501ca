/*
 * Provides a settings panel for screen capture options that edits its own private
 * ScreenCaptureSettings instance. SetData copies values in and refreshes the controls, and GetData
 * copies them out to the caller. Every user edit to a checkbox, the spin box, the folder text or
 * the destination list goes through OnDataChanged. OnDataChanged re-reads all controls into the
 * instance, redraws the controls and raises DataChanged. The _changedByCode flag mutes that
 * handler while code itself writes to the controls, so refreshing the UI does not loop back into
 * collecting. The dialog buttons edit parts of the instance directly and raise DataChanged
 * themselves.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;
using System.IO;

namespace minoTec.Domain {
    internal class ScreenCaptureSettingsControl : UserControl {

        //
        //以下为“数据相关”成员
        //
        /// <summary>
        /// 开发过程中难免会出现“死循环”现象。
        /// 这个参数可以用于控制“由代码引发的绘制”，避免死循环。
        /// </summary>
        private bool _changedByCode = false;

        /// <summary>
        /// 屏幕截图的各种设置（截图鼠标状态等）
        /// </summary>
        private ScreenCaptureSettings _data;

        /// <summary>
        /// 水印设置的相关方法
        /// </summary>
        private WatermarkController _watermarkController;

        /// <summary>
        /// 目标下拉框的内容管理
        /// </summary>
        private ComboDropList _cbListDestination;

        /// <summary>
        /// 当数据变化时触发。
        /// </summary>
        public event EventHandler DataChanged;


        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenCaptureSettingsControl() {
            InitializeComponent();

            // Runs after InitializeComponent because it configures controls that the designer code
            // creates.
            InitMembers();
        }

        /// <summary>
        /// 初始化内部成员变量
        /// </summary>
        private void InitMembers() {
            this._data = new ScreenCaptureSettings();
            // Setting the spin box Value can raise ValueChanged, which is wired to OnDataChanged.
            // The flag makes that handler return early during setup.
            this._changedByCode = true;
            try {
                // Minimum and Maximum are set before Value, because NumericUpDown throws
                // ArgumentOutOfRangeException for a value outside its current range.
                _spinMinimizeTime.Minimum = ScreenCaptureSettings.MinDialogMinimizedTime;
                _spinMinimizeTime.Maximum = ScreenCaptureSettings.MaxDialogMinimizedTime;
                _spinMinimizeTime.Value = ScreenCaptureSettings.DefaultDialogMinimizedTime;

                this._cbListDestination = new ComboDropList();
                this._cbListDestination.Init(_cboxDestination);
                // Each destination is stored under its enum value as an int key, and the order of
                // these calls is the order in the drop-down list. CollectDataFromUI and UpdateUI
                // convert between the key and the enum.
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.NewImageWindow, Resources.ScreenCaptureSettingsControl_DestEditor);
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.Clipboard, Resources.ScreenCaptureSettingsControl_DestClipboard);
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.File, Resources.ScreenCaptureSettingsControl_DestFile);
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.ExternalApp, Resources.ScreenCaptureSettingsControl_DestExternalApp);
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.Word, Resources.ScreenCaptureSettingsControl_DestWord);
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.Excel, Resources.ScreenCaptureSettingsControl_DestExcel);
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.PowerPoint, Resources.ScreenCaptureSettingsControl_DestPowerPoint);
                this._cbListDestination.AddItem((int)ScreenCaptureDestination.Outlook, Resources.ScreenCaptureSettingsControl_DestOutlook);

                this._uiSeparator.Title = Resources.ScreenCaptureSettingsControl_ScreenCaptureTo;
            } finally {
                // The finally block clears the flag even if adding an item or loading a resource
                // throws, so later user edits are still handled.
                this._changedByCode = false;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="watermarkController"></param>
        public void Init(WatermarkController watermarkController) {
            this._watermarkController = watermarkController;
        }

        /// <summary>
        /// 从外部读取数据，并更新界面
        /// </summary>
        /// <param name="data"></param>
        public void SetData(ScreenCaptureSettings data) {
            // The values are copied into the control's own instance, so edits made in the panel
            // reach the caller only through GetData.
            this._data.CopyFrom(data);

            UpdateUI();
        }

        /// <summary>
        /// 拷贝出一份数据，提供给外部使用
        /// </summary>
        /// <param name="data"></param>
        public void GetData(ScreenCaptureSettings data) {
            // A null target is ignored and nothing is copied.
            if (data != null) {
                data.CopyFrom(this._data);
            }
        }

        #region 界面交互 - 数据变换

        /// <summary>
        /// 从界面读取数据
        /// </summary>
        private void CollectDataFromUI() {
            // Every control is read on each change, not only the one that fired. The cast drops
            // any fractional part of the decimal spin value.
            this._data.DialogMinimizedTime = (int)_spinMinimizeTime.Value;
            this._data.CaptureCursor = _cboxCursor.Checked;
            this._data.ShowPixelMagnifier = _cboxMagnifier.Checked;
            this._data.InvertColors = _cboxInvertColors.Checked;
            this._data.ApplyWatermark = _cboxWatermark.Checked;
            // CurrentItemInt returns the int key registered in InitMembers, which is cast back to
            // the enum.
            this._data.DestinationType = (ScreenCaptureDestination)this._cbListDestination.CurrentItemInt;
            // The typed folder text is stored as it is, with no existence check. The folder button
            // path does check the folder.
            this._data.FileFolder = _txtFileFolder.Text;
        }

        /// <summary>
        /// 根据数据状态，更新界面
        /// </summary>
        private void UpdateUI() {
            // The previous flag value is restored afterwards instead of being forced to false. A
            // caller that had already muted events, such as code inside InitMembers, stays muted.
            bool oldValue = this._changedByCode;
            this._changedByCode = true;
            try {
                // DialogMinimizedTime must lie within the Minimum and Maximum set in InitMembers,
                // otherwise NumericUpDown throws.
                _spinMinimizeTime.Value = this._data.DialogMinimizedTime;
                _cboxCursor.Checked = this._data.CaptureCursor;
                _cboxMagnifier.Checked = this._data.ShowPixelMagnifier;
                _cboxInvertColors.Checked = this._data.InvertColors;
                _cboxWatermark.Checked = this._data.ApplyWatermark;
                _cbListDestination.CurrentItemInt = (int)(this._data.DestinationType);
                _txtFileFolder.Text = this._data.FileFolder;
                // The sample name is rebuilt on every refresh, so it follows changes made in the
                // file format dialog.
                _txtSampleFileName.Text = NewImageFileNameCreator.ConstructImageFileName(this._data.ImageFileNameFormat);

                // Enabled states are updated inside the muted block together with the values they
                // depend on.
                SetControlStatus();

            } finally {
                this._changedByCode = oldValue;
            }
        }

        /// <summary>
        /// 根据数据状态，更新控件
        /// </summary>
        private void SetControlStatus() {
            // The file settings group is usable only when the destination is File. The watermark
            // configuration button is usable only while the watermark is applied.
            bool copyToFile = (this._data.DestinationType == ScreenCaptureDestination.File);
            _gboxFileSettings.Enabled = copyToFile;

            _btnConfigWatermark.Enabled = this._data.ApplyWatermark;
        }

        /// <summary>
        /// 数据发生变化，发起事件。
        /// </summary>
        private void FireEvent_DataChanged() {
            // The null check covers the case where nothing has subscribed.
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// One handler serves all the editable controls. Typing in the folder box calls it on every
        /// keystroke.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e) {
            // When code is writing to the controls, collecting here would read half-updated values
            // and call UpdateUI again.
            if (this._changedByCode) {
                //由代码触发的设定数据、刷新界面的过程，此时不需要处理事件。直接返回。
                return;
            }

            try {
                // The order matters. The data is collected first, then the refresh recomputes the
                // sample name and enabled states, and only then are listeners notified, so a
                // listener calling GetData sees the new values.
                CollectDataFromUI();
                UpdateUI();
                FireEvent_DataChanged();
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void ScreenCaptureSettingsControl_Load(object sender, EventArgs e) {
            try {
                // Refreshes on load so the controls show the current data, which is the default
                // settings if SetData was never called.
                UpdateUI();
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 用户点击“选择文件夹”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnFolder_Click(object sender, EventArgs e) {
            try {
                string txtResult = UtilDialog.ChooseFolder(this, this._folderBrowserDialog, this._data.FileFolder);
                // The choice is accepted only if it is non-empty, exists on disk and differs from
                // the current folder. Cancelling or picking the same folder changes nothing.
                // string.Equals is ordinal and case-sensitive, so a path that differs only in
                // letter case counts as a change.
                if (!string.IsNullOrEmpty(txtResult) && Directory.Exists(txtResult) && (!string.Equals(txtResult, this._data.FileFolder))) {
                    this._data.FileFolder = txtResult;
                    // UpdateUI writes the folder into the text box while muted, so that box's
                    // TextChanged does not collect again.
                    UpdateUI();
                    FireEvent_DataChanged();
                }

            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnConfigFileFormat_Click(object sender, EventArgs e) {
            try {
                using (FormNewImageFileSettings dialog = new FormNewImageFileSettings()) {
                    dialog.SetData(this._data.ImageFileNameFormat);
                    // The data is taken back only when the dialog returns OK and reports a change.
                    if (dialog.ShowDialog(this) == DialogResult.OK && dialog.IsDataChanged) {
                        // The dialog writes into the existing ImageFileNameFormat object rather
                        // than replacing it.
                        dialog.GetData(this._data.ImageFileNameFormat);
                        UpdateUI();
                        FireEvent_DataChanged();
                    }
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnConfigWatermark_Click(object sender, EventArgs e) {
            try {
                // Relies on Init having supplied the controller. No DataChanged is raised here,
                // because the watermark list is not part of this panel's data.
                this._watermarkController.EditSystemWatermarks();
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnHotkeys_Click(object sender, EventArgs e) {
            try {
                using (FormScreenCaptureHotkeys dialog = new FormScreenCaptureHotkeys()) {
                    // The dialog receives the current hotkeys and a copy of the default set.
                    HotkeySettings defaultHotkeys = GlobalHotkeyHelper.GetDefaultHotkeysCopy();
                    dialog.SetData(this._data.GlobalHotkeys, defaultHotkeys);
                    if (dialog.ShowDialog(this) == DialogResult.OK) {
                        // No UpdateUI follows, because no control on this panel displays hotkeys.
                        dialog.GetData(this._data.GlobalHotkeys);
                        FireEvent_DataChanged();
                    }
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        #region 界面设计器相关

        /// <summary>
        /// Holds the tooltip component and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _cboxMagnifier;
        private System.Windows.Forms.CheckBox _cboxCursor;
        private System.Windows.Forms.NumericUpDown _spinMinimizeTime;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel _pnlScreenCaptureNote;
        private System.Windows.Forms.Label _lblScreenCaptureNote;
        private UISeparator _uiSeparator;
        private System.Windows.Forms.Label _lblFolder;
        private System.Windows.Forms.TextBox _txtFileFolder;
        private System.Windows.Forms.Button _btnFolder;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
        private System.Windows.Forms.CheckBox _cboxInvertColors;
        private System.Windows.Forms.Label _lblSampleFileName;
        private System.Windows.Forms.TextBox _txtSampleFileName;
        private System.Windows.Forms.Button _btnConfigFileFormat;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.CheckBox _cboxWatermark;
        private System.Windows.Forms.GroupBox _gboxFileSettings;
        private System.Windows.Forms.Button _btnHotkeys;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cboxDestination;
        private System.Windows.Forms.Button _btnConfigWatermark;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // The container is released only on an explicit dispose, not during finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenCaptureSettingsControl));
            this._cboxMagnifier = new System.Windows.Forms.CheckBox();
            this._cboxCursor = new System.Windows.Forms.CheckBox();
            this._spinMinimizeTime = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this._pnlScreenCaptureNote = new System.Windows.Forms.Panel();
            this._lblScreenCaptureNote = new System.Windows.Forms.Label();
            this._lblFolder = new System.Windows.Forms.Label();
            this._txtFileFolder = new System.Windows.Forms.TextBox();
            this._btnFolder = new System.Windows.Forms.Button();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._cboxInvertColors = new System.Windows.Forms.CheckBox();
            this._lblSampleFileName = new System.Windows.Forms.Label();
            this._txtSampleFileName = new System.Windows.Forms.TextBox();
            this._btnConfigFileFormat = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnConfigWatermark = new System.Windows.Forms.Button();
            this._cboxWatermark = new System.Windows.Forms.CheckBox();
            this._gboxFileSettings = new System.Windows.Forms.GroupBox();
            this._btnHotkeys = new System.Windows.Forms.Button();
            this._uiSeparator = new UISeparator();
            this.label1 = new System.Windows.Forms.Label();
            this._cboxDestination = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this._spinMinimizeTime)).BeginInit();
            this._pnlScreenCaptureNote.SuspendLayout();
            this._gboxFileSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cboxMagnifier
            // 
            resources.ApplyResources(this._cboxMagnifier, "_cboxMagnifier");
            this._cboxMagnifier.Name = "_cboxMagnifier";
            this._cboxMagnifier.UseVisualStyleBackColor = true;
            this._cboxMagnifier.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxCursor
            // 
            resources.ApplyResources(this._cboxCursor, "_cboxCursor");
            this._cboxCursor.Name = "_cboxCursor";
            this._cboxCursor.UseVisualStyleBackColor = true;
            this._cboxCursor.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinMinimizeTime
            // 
            resources.ApplyResources(this._spinMinimizeTime, "_spinMinimizeTime");
            this._spinMinimizeTime.Name = "_spinMinimizeTime";
            this._spinMinimizeTime.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // _pnlScreenCaptureNote
            // 
            this._pnlScreenCaptureNote.Controls.Add(this._lblScreenCaptureNote);
            resources.ApplyResources(this._pnlScreenCaptureNote, "_pnlScreenCaptureNote");
            this._pnlScreenCaptureNote.Name = "_pnlScreenCaptureNote";
            // 
            // _lblScreenCaptureNote
            // 
            resources.ApplyResources(this._lblScreenCaptureNote, "_lblScreenCaptureNote");
            this._lblScreenCaptureNote.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this._lblScreenCaptureNote.Name = "_lblScreenCaptureNote";
            // 
            // _lblFolder
            // 
            resources.ApplyResources(this._lblFolder, "_lblFolder");
            this._lblFolder.Name = "_lblFolder";
            // 
            // _txtFileFolder
            // 
            resources.ApplyResources(this._txtFileFolder, "_txtFileFolder");
            this._txtFileFolder.Name = "_txtFileFolder";
            this._txtFileFolder.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnFolder
            // 
            this._btnFolder.Image = Resources.folder;
            resources.ApplyResources(this._btnFolder, "_btnFolder");
            this._btnFolder.Name = "_btnFolder";
            this._toolTip.SetToolTip(this._btnFolder, resources.GetString("_btnFolder.ToolTip"));
            this._btnFolder.UseVisualStyleBackColor = true;
            this._btnFolder.Click += new System.EventHandler(this._btnFolder_Click);
            // 
            // _folderBrowserDialog
            // 
            resources.ApplyResources(this._folderBrowserDialog, "_folderBrowserDialog");
            // 
            // _cboxInvertColors
            // 
            resources.ApplyResources(this._cboxInvertColors, "_cboxInvertColors");
            this._cboxInvertColors.Name = "_cboxInvertColors";
            this._cboxInvertColors.UseVisualStyleBackColor = true;
            this._cboxInvertColors.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblSampleFileName
            // 
            resources.ApplyResources(this._lblSampleFileName, "_lblSampleFileName");
            this._lblSampleFileName.Name = "_lblSampleFileName";
            // 
            // _txtSampleFileName
            // 
            resources.ApplyResources(this._txtSampleFileName, "_txtSampleFileName");
            this._txtSampleFileName.Name = "_txtSampleFileName";
            this._txtSampleFileName.ReadOnly = true;
            // 
            // _btnConfigFileFormat
            // 
            this._btnConfigFileFormat.Image = Resources.edit;
            resources.ApplyResources(this._btnConfigFileFormat, "_btnConfigFileFormat");
            this._btnConfigFileFormat.Name = "_btnConfigFileFormat";
            this._toolTip.SetToolTip(this._btnConfigFileFormat, resources.GetString("_btnConfigFileFormat.ToolTip"));
            this._btnConfigFileFormat.UseVisualStyleBackColor = true;
            this._btnConfigFileFormat.Click += new System.EventHandler(this._btnConfigFileFormat_Click);
            // 
            // _btnConfigWatermark
            // 
            this._btnConfigWatermark.Image = Resources.copyright;
            resources.ApplyResources(this._btnConfigWatermark, "_btnConfigWatermark");
            this._btnConfigWatermark.Name = "_btnConfigWatermark";
            this._toolTip.SetToolTip(this._btnConfigWatermark, resources.GetString("_btnConfigWatermark.ToolTip"));
            this._btnConfigWatermark.UseVisualStyleBackColor = true;
            this._btnConfigWatermark.Click += new System.EventHandler(this._btnConfigWatermark_Click);
            // 
            // _cboxWatermark
            // 
            resources.ApplyResources(this._cboxWatermark, "_cboxWatermark");
            this._cboxWatermark.Name = "_cboxWatermark";
            this._cboxWatermark.UseVisualStyleBackColor = true;
            this._cboxWatermark.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxFileSettings
            // 
            this._gboxFileSettings.Controls.Add(this._txtFileFolder);
            this._gboxFileSettings.Controls.Add(this._lblFolder);
            this._gboxFileSettings.Controls.Add(this._btnConfigFileFormat);
            this._gboxFileSettings.Controls.Add(this._btnFolder);
            this._gboxFileSettings.Controls.Add(this._txtSampleFileName);
            this._gboxFileSettings.Controls.Add(this._lblSampleFileName);
            resources.ApplyResources(this._gboxFileSettings, "_gboxFileSettings");
            this._gboxFileSettings.Name = "_gboxFileSettings";
            this._gboxFileSettings.TabStop = false;
            // 
            // _btnHotkeys
            // 
            resources.ApplyResources(this._btnHotkeys, "_btnHotkeys");
            this._btnHotkeys.Name = "_btnHotkeys";
            this._btnHotkeys.UseVisualStyleBackColor = true;
            this._btnHotkeys.Click += new System.EventHandler(this._btnHotkeys_Click);
            // 
            // _uiSeparator
            // 
            resources.ApplyResources(this._uiSeparator, "_uiSeparator");
            this._uiSeparator.GapBetweenTitleAndLine = 4;
            this._uiSeparator.Name = "_uiSeparator";
            this._uiSeparator.Title = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _cboxDestination
            // 
            this._cboxDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxDestination.FormattingEnabled = true;
            resources.ApplyResources(this._cboxDestination, "_cboxDestination");
            this._cboxDestination.Name = "_cboxDestination";
            this._cboxDestination.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // ScreenCaptureSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnConfigWatermark);
            this.Controls.Add(this._cboxDestination);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnHotkeys);
            this.Controls.Add(this._gboxFileSettings);
            this.Controls.Add(this._cboxWatermark);
            this.Controls.Add(this._cboxInvertColors);
            this.Controls.Add(this._uiSeparator);
            this.Controls.Add(this._pnlScreenCaptureNote);
            this.Controls.Add(this._cboxMagnifier);
            this.Controls.Add(this._cboxCursor);
            this.Controls.Add(this._spinMinimizeTime);
            this.Controls.Add(this.label22);
            this.Name = "ScreenCaptureSettingsControl";
            this.Load += new System.EventHandler(this.ScreenCaptureSettingsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._spinMinimizeTime)).EndInit();
            this._pnlScreenCaptureNote.ResumeLayout(false);
            this._gboxFileSettings.ResumeLayout(false);
            this._gboxFileSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
