/*
 * A modal dialog for editing an ImageFileNameFormat: the image type, the JPEG quality, a file name
 * prefix and appendix, and an automatic part that is either a counter or a timestamp. The caller
 * loads settings with SetData before showing the form and reads them back with GetData, while the
 * form edits its own ImageFileNameFormat instance. On Load the controls are filled from that
 * instance. Each edit in a wired control runs OnDataChanged, which writes all control values back
 * into the instance and then refills the controls, so the sample name and the visibility of the
 * counter panel stay current. The _changedByCode flag keeps those programmatic writes from
 * re-entering the handler.
 */
using minoTec.Controls;
using minoTec.Domain.Properties;
using minoTec.Interface;
using minoTec.Native;
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// Form for customizing how to save captured image file.
    /// </summary>
    public class FormNewImageFileSettings : Form
    {
        // data.
        private ImageFileNameFormat                                     _data;
        // supported image types.
        private ImageType[]                                             _typesSupported;

        // controls.
        private ComboDropList                                           _cboxDropListImageType;
        private ComboDropList                                           _cboxDropListAutoType;

        // type: bool
        // indicate whether the program sets control's value.
        // when true, it indicate program is setting control's value.
        // when false, it indicate that user is operating on control.
        private bool                _changedByCode;

        // type: bool
        // indicate whether data is changed in the form.
        private bool                _dataChanged;
        /// <summary>
        /// Becomes true on the first user edit that reaches OnDataChanged and is never reset to
        /// false.
        /// </summary>
        public bool IsDataChanged
        {
            get { return _dataChanged; }
        }

        // designer controls.
        private IContainer components;
        private Panel panelBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private Label label3;
        private ComboBox _cboxImageType;
        private Label label5;
        private GroupBox _gboxFileName;
        private TextBox _txtFileNamePrefix;
        private ComboBox _cboxAutoType;
        private Label label7;
        private TextBox _txtFileNameSample;
        private Label label2;
        private Label label1;
        private Panel _pnlAutoNumber;
        private NumericUpDown _spinAutoNumberDigits;
        private Label label9;
        private TextBox _txtAutoNumberCounter;
        private Label label8;
        private GroupBox _gboxImage;
        private UCJpegQuality _ucJpegQuality;
        private TextBox _txtFileNameAppendix;
        private Label label4;
        private Label _lblNote;
        private CheckBox _cboxLeadingZero;
 

        public FormNewImageFileSettings()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _data = new ImageFileNameFormat();

            // Raising the flag first keeps control setup, such as setting the spin value, from
            // running OnDataChanged before the data exists; the finally block lowers it even if
            // setup throws.
            _changedByCode = true;
            try
            {
                _typesSupported = new ImageType[]
                {
                    ImageType.Jpeg,
                    ImageType.Gif,
                    ImageType.Png,
                    ImageType.Tiff,
                    ImageType.Bmp
                };

                _cboxDropListImageType = ComboDropListHelper.CreateComboDropListForImageType(_cboxImageType, _typesSupported);

                _cboxDropListAutoType = new ComboDropList();
                _cboxDropListAutoType.Init(_cboxAutoType);
                _cboxDropListAutoType.AddItem((int)AutoFileNameType.AutoNumber, Resources.FormNewImageFileSettings_AutoNumber);
                _cboxDropListAutoType.AddItem((int)AutoFileNameType.TimeStamp, Resources.FormNewImageFileSettings_Timestamp);

                // Limits the number of counter digits to 3 through 12, and replaces the designer's
                // value of 4 with 3.
                _spinAutoNumberDigits.Value = 3;
                _spinAutoNumberDigits.Minimum = 3;
                _spinAutoNumberDigits.Maximum = 12;

            }
            finally
            {
                _changedByCode = false;
            }
        }

        /// <summary>
        /// Set data of the setting.
        /// </summary>
        public void SetData(ImageFileNameFormat data)
        {
            // The controls show this data only when UpdateUI runs, which first happens on Load, so
            // call this before showing the form.
            _data.CopyFrom(data);
        }

        /// <summary>
        /// Get data of the setting.
        /// </summary>
        public void GetData(ImageFileNameFormat data)
        {
            // A null argument is ignored. The form's data is updated on every edit, so the result
            // holds those edits even after Cancel; check the dialog result before using it.
            if(data != null)
                data.CopyFrom(_data);
        }

        #region Update UI & Collect data from UI

        /// <summary>
        /// Update UI according to data.
        /// </summary>
        private void UpdateUI()
        {
            // allow us to set control's value inside function calling.
            bool oldChangedByCode = _changedByCode;
            // The previous flag value is saved and restored rather than cleared, so a call that is
            // already running with the flag raised keeps it raised.
            _changedByCode = true;
            try
            {
                _cboxDropListImageType.CurrentItemInt = (int)_data.ImageType;

                _ucJpegQuality.Value = _data.JPEGQuality;

                _txtFileNamePrefix.Text = _data.Prefix;
                _txtFileNameAppendix.Text = _data.Appendix;

                _cboxDropListAutoType.CurrentItemInt = (int)_data.AutoFileNameType;

                _spinAutoNumberDigits.Value = _data.AutoNumberDigits;
                // The counter is widened to double only so it can be formatted as text.
                _txtAutoNumberCounter.Text = UtilConverter.ToString((double)(_data.AutoNumberCounter));

                _cboxLeadingZero.Checked = _data.NumberWithLeadingZeros;

                // Both calls read _data and not the controls, so they run after the values are
                // applied.
                SetControlStatus();

                PreviewSampleFileName();
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        /// <summary>
        /// Collect data from UI.
        /// </summary>
        private void CollectDataFromUI()
        {
            _data.ImageType                         = (ImageType)_cboxDropListImageType.CurrentItemInt;

            _data.JPEGQuality                       = _ucJpegQuality.Value;

            // Trimmed values are written back to the text boxes by the UpdateUI that follows. For
            // example, typing "img " stores "img", and the box shows "img" again.
            _data.Prefix                            = _txtFileNamePrefix.Text.Trim();
            _data.Appendix                          = _txtFileNameAppendix.Text.Trim();

            _data.AutoFileNameType                  = (AutoFileNameType)_cboxDropListAutoType.CurrentItemInt;

            _data.AutoNumberDigits                  = (int)_spinAutoNumberDigits.Value;
            // The typed counter is converted as a 32-bit unsigned value and then widened to the
            // ulong field.
            _data.AutoNumberCounter                 = (ulong)UtilConverter.ToUInt32(_txtAutoNumberCounter.Text);

            _data.NumberWithLeadingZeros            = _cboxLeadingZero.Checked;
        }

        #endregion

        /// <summary>
        /// Preview sample file name according to current settings.
        /// </summary>
        private void PreviewSampleFileName()
        {
            // Built from _data, so it shows the state after the most recent collection from the
            // controls.
            _txtFileNameSample.Text = NewImageFileNameCreator.ConstructImageFileName(_data);
        }

        #region Status Control

        /// <summary>
        /// Set control's status according to data.
        /// </summary>
        private void SetControlStatus()
        {
            // A timestamp name hides the digits, counter and leading-zero controls, which apply
            // only to numbering.
            _pnlAutoNumber.Visible = (_data.AutoFileNameType == AutoFileNameType.AutoNumber);
        }

        #endregion

        #region Form Event Handler

        private void FormScreenCaptureFileSettings_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = SystemEnv.GetInstance().ApplicationIcon;

                UpdateUI();

                // Centers OK and Cancel horizontally in the bottom panel; Resize repeats this so
                // they stay centered.
                UtilUI.HCenterControls(panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown out of the event handler.
                LogHelper.ShowError(ex);
            }
        }

        private void FormScreenCaptureFileSettings_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // ignore data changed by program.
            if (_changedByCode)
                return;

            try
            {
                // Collecting data must come before refreshing it; in the reverse order UpdateUI
                // would overwrite the user's edit with the old values.
                _dataChanged = true;

                CollectDataFromUI();

                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires each editable control's change event to OnDataChanged. The designer values (4
        /// digits, quality 95) are replaced later by InitMembers and by the data loaded in
        /// UpdateUI.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNewImageFileSettings));
            this.panelBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this.label3 = new Label();
            this._cboxImageType = new ComboBox();
            this.label5 = new Label();
            this._gboxFileName = new GroupBox();
            this._txtFileNameAppendix = new TextBox();
            this.label4 = new Label();
            this._pnlAutoNumber = new Panel();
            this._cboxLeadingZero = new CheckBox();
            this._spinAutoNumberDigits = new NumericUpDown();
            this.label9 = new Label();
            this._txtAutoNumberCounter = new TextBox();
            this.label8 = new Label();
            this._txtFileNamePrefix = new TextBox();
            this._cboxAutoType = new ComboBox();
            this.label7 = new Label();
            this._txtFileNameSample = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this._gboxImage = new GroupBox();
            this._ucJpegQuality = new UCJpegQuality();
            this._lblNote = new Label();
            this.panelBottom.SuspendLayout();
            this._gboxFileName.SuspendLayout();
            this._pnlAutoNumber.SuspendLayout();
            ((ISupportInitialize)(this._spinAutoNumberDigits)).BeginInit();
            this._gboxImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this._btnCancel);
            this.panelBottom.Controls.Add(this._btnOK);
            this.panelBottom.Name = "panelBottom";
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.DialogResult = DialogResult.OK;
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _cboxImageType
            // 
            resources.ApplyResources(this._cboxImageType, "_cboxImageType");
            this._cboxImageType.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cboxImageType.FormattingEnabled = true;
            this._cboxImageType.Name = "_cboxImageType";
            this._cboxImageType.SelectedValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _gboxFileName
            // 
            resources.ApplyResources(this._gboxFileName, "_gboxFileName");
            this._gboxFileName.Controls.Add(this._txtFileNameAppendix);
            this._gboxFileName.Controls.Add(this.label4);
            this._gboxFileName.Controls.Add(this._pnlAutoNumber);
            this._gboxFileName.Controls.Add(this._txtFileNamePrefix);
            this._gboxFileName.Controls.Add(this._cboxAutoType);
            this._gboxFileName.Controls.Add(this.label7);
            this._gboxFileName.Controls.Add(this._txtFileNameSample);
            this._gboxFileName.Controls.Add(this.label2);
            this._gboxFileName.Controls.Add(this.label1);
            this._gboxFileName.Name = "_gboxFileName";
            this._gboxFileName.TabStop = false;
            // 
            // _txtFileNameAppendix
            // 
            resources.ApplyResources(this._txtFileNameAppendix, "_txtFileNameAppendix");
            this._txtFileNameAppendix.Name = "_txtFileNameAppendix";
            this._txtFileNameAppendix.TextChanged += new EventHandler(this.OnDataChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _pnlAutoNumber
            // 
            resources.ApplyResources(this._pnlAutoNumber, "_pnlAutoNumber");
            this._pnlAutoNumber.Controls.Add(this._cboxLeadingZero);
            this._pnlAutoNumber.Controls.Add(this._spinAutoNumberDigits);
            this._pnlAutoNumber.Controls.Add(this.label9);
            this._pnlAutoNumber.Controls.Add(this._txtAutoNumberCounter);
            this._pnlAutoNumber.Controls.Add(this.label8);
            this._pnlAutoNumber.Name = "_pnlAutoNumber";
            // 
            // _cboxLeadingZero
            // 
            resources.ApplyResources(this._cboxLeadingZero, "_cboxLeadingZero");
            this._cboxLeadingZero.Name = "_cboxLeadingZero";
            this._cboxLeadingZero.UseVisualStyleBackColor = true;
            this._cboxLeadingZero.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _spinAutoNumberDigits
            // 
            resources.ApplyResources(this._spinAutoNumberDigits, "_spinAutoNumberDigits");
            this._spinAutoNumberDigits.Name = "_spinAutoNumberDigits";
            this._spinAutoNumberDigits.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this._spinAutoNumberDigits.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // _txtAutoNumberCounter
            // 
            resources.ApplyResources(this._txtAutoNumberCounter, "_txtAutoNumberCounter");
            this._txtAutoNumberCounter.Name = "_txtAutoNumberCounter";
            this._txtAutoNumberCounter.TextChanged += new EventHandler(this.OnDataChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // _txtFileNamePrefix
            // 
            resources.ApplyResources(this._txtFileNamePrefix, "_txtFileNamePrefix");
            this._txtFileNamePrefix.Name = "_txtFileNamePrefix";
            this._txtFileNamePrefix.TextChanged += new EventHandler(this.OnDataChanged);
            // 
            // _cboxAutoType
            // 
            resources.ApplyResources(this._cboxAutoType, "_cboxAutoType");
            this._cboxAutoType.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cboxAutoType.FormattingEnabled = true;
            this._cboxAutoType.Name = "_cboxAutoType";
            this._cboxAutoType.SelectedIndexChanged += new EventHandler(this.OnDataChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _txtFileNameSample
            // 
            resources.ApplyResources(this._txtFileNameSample, "_txtFileNameSample");
            this._txtFileNameSample.Name = "_txtFileNameSample";
            this._txtFileNameSample.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _gboxImage
            // 
            resources.ApplyResources(this._gboxImage, "_gboxImage");
            this._gboxImage.Controls.Add(this._ucJpegQuality);
            this._gboxImage.Controls.Add(this._cboxImageType);
            this._gboxImage.Controls.Add(this.label5);
            this._gboxImage.Controls.Add(this.label3);
            this._gboxImage.Name = "_gboxImage";
            this._gboxImage.TabStop = false;
            // 
            // _ucJpegQuality
            // 
            resources.ApplyResources(this._ucJpegQuality, "_ucJpegQuality");
            this._ucJpegQuality.Name = "_ucJpegQuality";
            this._ucJpegQuality.Value = 95;
            this._ucJpegQuality.DataChanged += new EventHandler(this.OnDataChanged);
            // 
            // _lblNote
            // 
            resources.ApplyResources(this._lblNote, "_lblNote");
            this._lblNote.ForeColor = SystemColors.ControlDarkDark;
            this._lblNote.Name = "_lblNote";
            // 
            // FormNewImageFileSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._lblNote);
            this.Controls.Add(this._gboxImage);
            this.Controls.Add(this._gboxFileName);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewImageFileSettings";
            this.Load += new EventHandler(this.FormScreenCaptureFileSettings_Load);
            this.Resize += new EventHandler(this.FormScreenCaptureFileSettings_Resize);
            this.panelBottom.ResumeLayout(false);
            this._gboxFileName.ResumeLayout(false);
            this._gboxFileName.PerformLayout();
            this._pnlAutoNumber.ResumeLayout(false);
            this._pnlAutoNumber.PerformLayout();
            ((ISupportInitialize)(this._spinAutoNumberDigits)).EndInit();
            this._gboxImage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
