/*
 * A modal dialog for editing a shape's rotation, position and size. Position and size are kept in
 * pixels and shown in a chosen display unit at a chosen DPI. The caller passes values in with
 * SetData, shows the form, and reads them back with GetData, together with the make-copy choice.
 * Each text box commits its value when it validates: the text is converted to pixels, stored,
 * matched to the kept aspect ratio and sent to the previewer. _changedByCode starts true, so
 * handlers ignore control writes until Load clears it.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// 形状变换窗口
    /// </summary>
    internal class FormTransform : Form
    {
        /// <summary>
        /// Working values, always in pixels; the text boxes only show them converted to
        /// _currentUnit.
        /// </summary>
        private ShapeSpatialData _data;
        /// <summary>
        /// Height divided by width, set by SetData only when both are positive (100 wide by 200
        /// high gives 2.0). It stays 0 until then, and CheckAspect does nothing while it is 0.
        /// </summary>
        private double _aspectRatio;
        private bool _keepApsectRatio;
        private bool _makeNewCopy;
        /// <summary>
        /// Set to true by accepted text edits and by user changes in OnDataChanged; nothing in this
        /// class clears it.
        /// </summary>
        private bool _hasChange;

        public bool HasChange
        {
            get { return _hasChange; }
        }
        /// <summary>
        /// Receives _data on each user change for a live preview; OnDataChanged calls it without a
        /// null check.
        /// </summary>
        private IPreviewEdit _previewer;

        private ComboDropList _clistUnit;
        /// <summary>
        /// Only changes what the text boxes show; stored values stay in pixels.
        /// </summary>
        private DisplayUnit _currentUnit;
        /// <summary>
        /// Starts at the screen DPI and is replaced by Init; every unit conversion uses it.
        /// </summary>
        private double _imageDPI;

        private IContainer components;
        private Panel panelBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private Label _lblHeight;
        private Label _lblY;
        private Label _lblWidth;
        private Label _lblX;
        private Label _lblRotation;
        private Panel _pnlMain;
        private UCConfigAngle _ucConfigAngle;
        private GroupBox _gboxSize;
        private CheckBox _cboxKeepAspectRatio;
        private GroupBox _gboxPosition;
        private CheckBox _cboxMakeNewCopy;
        private TextBox _txtHeight;
        private TextBox _txtWidth;
        private TextBox _txtY;
        private TextBox _txtX;
        private Label _lblHeightUnit;
        private Label _lblWidthUnit;
        private Label _lblYUnit;
        private Label _lblXUnit;
        private Label _lblUnit;
        private ComboBox _cboxUnit;

        /// <summary>
        /// Handlers return early while this is true, so writes made by code do not count as user
        /// edits.
        /// </summary>
        private bool _changedByCode = true;

        public FormTransform(IPreviewEdit previewer)
        {
            _previewer = previewer;
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// Each combo item is keyed by the enum's int value, so _cboxUnit_SelectedIndexChanged can
        /// cast CurrentItemInt back to DisplayUnit.
        /// </summary>
        private void InitMembers()
        {
            _data = new ShapeSpatialData();
            _currentUnit = DisplayUnit.Pixel;
            _imageDPI = UtilScreen.ScreenDPI;

            _clistUnit = new ComboDropList();
            _clistUnit.Init(_cboxUnit);

            _clistUnit.AddItem(
                (int)DisplayUnit.Pixel,
                UnitHelper.GetPageUnitFullName(DisplayUnit.Pixel));

            _clistUnit.AddItem(
                (int)DisplayUnit.Centimeter,
                UnitHelper.GetPageUnitFullName(DisplayUnit.Centimeter));

            _clistUnit.AddItem(
                (int)DisplayUnit.Millimeter,
                UnitHelper.GetPageUnitFullName(DisplayUnit.Millimeter));

            _clistUnit.AddItem(
                (int)DisplayUnit.Inch,
                UnitHelper.GetPageUnitFullName(DisplayUnit.Inch));

            _clistUnit.AddItem(
                (int)DisplayUnit.Yard,
                UnitHelper.GetPageUnitFullName(DisplayUnit.Yard));

            _clistUnit.AddItem(
                (int)DisplayUnit.Foot,
                UnitHelper.GetPageUnitFullName(DisplayUnit.Foot));
        }

        /// <summary>
        /// Call before showing the form; data already held stays in pixels and only its display
        /// changes.
        /// </summary>
        public void Init(double imageDPI)
        {
            _imageDPI = imageDPI;
        }

        public void SetData(ShapeSpatialData data)
        {
            _data.CopyFrom(data);

            // A zero or negative size keeps the previous ratio instead of dividing by zero.
            if (data.Width > 0 && data.Height > 0)
            {
                _aspectRatio = data.Height / data.Width;
            }

            // Before the handle exists, the Load handler fills the controls instead.
            if (IsHandleCreated)
            {
                UpdateUI();
                ShowPosAndSizeInCurrentUnit();
            }
        }

        /// <summary>
        /// “编辑”Copy一份，还是直接修改？
        /// </summary>
        public void GetData(ShapeSpatialData data, out bool makeNewCopy)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }

            makeNewCopy = _makeNewCopy;
        }

        private void UpdateUI()
        {
            // Saves and restores the old flag rather than resetting it to false, so a call made
            // during Load or another guarded block keeps the caller's state.
            bool oldCs = _changedByCode;
            _changedByCode = true;
            try
            {
                _ucConfigAngle.Value = _data.Rotation;
                _cboxKeepAspectRatio.Checked = _keepApsectRatio;
                _cboxMakeNewCopy.Checked = _makeNewCopy;
                _clistUnit.CurrentItemInt = (int)_currentUnit;
                ShowCurrentUnitName();
            }
            finally
            {
                _changedByCode = oldCs;
            }
        }

        /// <summary>
        /// Reads only rotation and the two checkboxes; position and size reach _data through
        /// OnValidating.
        /// </summary>
        private void CollectDataFromUI()
        {
            _data.Rotation = _ucConfigAngle.Value;
            _keepApsectRatio = _cboxKeepAspectRatio.Checked;
            _makeNewCopy = _cboxMakeNewCopy.Checked;
        }

        /// <summary>
        /// Valid text is parsed and converted to pixels and true is returned. Invalid text is
        /// replaced by the old value in the current unit and false is returned, so OnValidating
        /// still cancels and keeps focus in the box.
        /// </summary>
        private bool ValidateAndGetValue(TextBox txtBox,
            double oldValue, out double newValue)
        {
            bool isValid = false;
            bool oldCs = _changedByCode;
            newValue = oldValue;

            try
            {
                _changedByCode = true;

                isValid = UtilValidation.IsValidNumber(txtBox.Text);
                if (isValid)
                {
                    newValue = UtilConverter.ToDouble(txtBox.Text);
                    newValue = PageUnitToPixel(newValue);
                }
                else
                {
                    oldValue = PixelToPageUnit(oldValue);
                    txtBox.Text = UtilConverter.ToString(oldValue);
                }
            }
            finally
            {
                _changedByCode = oldCs;
            }

            return isValid;
        }

        /// <summary>
        /// Size values have a range check that position values do not. The range is checked in
        /// pixels: strictly above 0 and below 10,000,000, whatever the unit. A failed value shows
        /// an error, selects the text and keeps it as typed.
        /// </summary>
        private bool ValidateAndGetSizeValue(TextBox txtBox, double oldValue,
            out double newValue)
        {
            bool isValid = false;
            bool bPassed = false;
            bool oldCs = _changedByCode;
            newValue = oldValue;

            try
            {
                _changedByCode = true;

                isValid = UtilValidation.IsValidNumber(txtBox.Text);
                newValue = UtilConverter.ToDouble(txtBox.Text);
                newValue = PageUnitToPixel(newValue);
                if (isValid)
                {
                    // 在像素的范围内检测
                    if (newValue > 0 && newValue < 10000000)
                    {
                        bPassed = true;
                    }
                    else
                    {
                        UtilMsgBox.ShowErrorMsg(Properties.Resources.FormTransform_ErrInvalidNumber);
                    }
                }

                // Reached both for text that is not a number (no message) and for a number out of
                // range.
                if (!bPassed)
                {
                    txtBox.SelectAll();
                    txtBox.Focus();
                }
            }
            finally
            {
                _changedByCode = oldCs;
            }

            return bPassed;
        }

        /// <summary>
        /// Runs only when the ratio is locked and known. It recomputes the other dimension in
        /// pixels from the edited one and shows it with 4 decimals. For example, with a ratio of
        /// 0.5, setting width to 300 px gives a height of 150 px. Any other source control changes
        /// nothing.
        /// </summary>
        private void CheckAspect(TextBox sourceControl)
        {
            if (!_keepApsectRatio || _aspectRatio <= 0)
            {
                return;
            }

            bool oldCs = _changedByCode;

            try
            {
                // Writing the other text box must not be taken as a user edit.
                _changedByCode = true;

                if (sourceControl == _txtWidth)
                {
                    _data.Height = _data.Width * _aspectRatio;
                    double valueInPageUnit = PixelToPageUnit(_data.Height);
                    _txtHeight.Text = UtilConverter.ToString(valueInPageUnit, 4);
                    return;
                }

                if (sourceControl == _txtHeight)
                {
                    _data.Width = _data.Height / _aspectRatio;
                    double valueInPageUnit = PixelToPageUnit(_data.Width);
                    _txtWidth.Text = UtilConverter.ToString(valueInPageUnit, 4);
                    return;
                }
            }
            finally
            {
                _changedByCode = oldCs;
            }
        }

        private void ShowCurrentUnitName()
        {
            string name = UnitHelper.GetPageUnitShortName(_currentUnit);

            _lblXUnit.Text = name;
            _lblYUnit.Text = name;
            _lblWidthUnit.Text = name;
            _lblHeightUnit.Text = name;
        }

        /// <summary>
        /// Converts from the pixel values each time, so switching units back and forth does not
        /// build up the 4-decimal rounding.
        /// </summary>
        private void ShowPosAndSizeInCurrentUnit()
        {
            double x = PixelToPageUnit(_data.X);
            double y = PixelToPageUnit(_data.Y);
            double width = PixelToPageUnit(_data.Width);
            double height = PixelToPageUnit(_data.Height);

            bool oldCs = _changedByCode;
            try
            {
                _changedByCode = true;
                _txtX.Text = UtilConverter.ToString(x, 4);
                _txtY.Text = UtilConverter.ToString(y, 4);
                _txtWidth.Text = UtilConverter.ToString(width, 4);
                _txtHeight.Text = UtilConverter.ToString(height, 4);
            }
            finally
            {
                _changedByCode = oldCs;
            }
        }

        private double PixelToPageUnit(double value)
        {
            return UnitConverter.PixelToDisplayUnit(_currentUnit, _imageDPI, value);
        }

        private double PageUnitToPixel(double value)
        {
            return UnitConverter.DisplayUnitToPixel(_currentUnit, _imageDPI, value);
        }

        /// <summary>
        /// Clears the flag before UpdateUI, so UpdateUI restores false and later user events are
        /// handled.
        /// </summary>
        private void FormEditShapeSpatial_Load(object sender, EventArgs e)
        {
            try
            {
                _changedByCode = false;
                UpdateUI();
                ShowPosAndSizeInCurrentUnit();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Rotation and the checkboxes are read only here. Cancel returns through the designer's
        /// CancelButton and DialogResult without collecting them.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shared Validating handler for the four text boxes. A rejected value sets e.Cancel, which
        /// keeps focus in the box.
        /// </summary>
        private void OnValidating(object sender, CancelEventArgs e)
        {
            bool valueChanged = false;

            try
            {
                TextBox txtBox = sender as TextBox;
                if (txtBox == null)
                {
                    return;
                }

                double newValue;

                if (sender == _txtX)
                {
                    if (ValidateAndGetValue(txtBox, _data.X, out newValue))
                    {
                        _data.X = newValue;
                        valueChanged = true; // 修改过了
                    }
                }
                else if (sender == _txtY)
                {
                    if (ValidateAndGetValue(txtBox, _data.Y, out newValue))
                    {
                        _data.Y = newValue;
                        valueChanged = true;
                    }
                }
                else if (sender == _txtWidth)
                {
                    if (ValidateAndGetSizeValue(txtBox, _data.Width, out newValue))
                    {
                        _data.Width = newValue;
                        valueChanged = true;

                        // Runs after _data.Width is updated, because CheckAspect derives height
                        // from the stored width.
                        CheckAspect(txtBox);
                    }
                }
                else if (sender == _txtHeight)
                {
                    if (ValidateAndGetSizeValue(txtBox, _data.Height, out newValue))
                    {
                        _data.Height = newValue;
                        valueChanged = true;

                        CheckAspect(txtBox);
                    }
                }

                // OnDataChanged collects the rest of the UI, re-applies the ratio from the width
                // and sends _data to the previewer.
                if (valueChanged)
                {
                    _hasChange = true;
                    OnDataChanged(sender, new EventArgs());
                }
                else
                {
                    e.Cancel = true; // 输入合法性检查没有通过，不允许焦点离开
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Wired to the angle control and the make-copy checkbox, and called from OnValidating. It
        /// always re-derives height from width, so after a height edit the width is recomputed and
        /// the height follows from it again.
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
                CheckAspect(_txtWidth);
                _hasChange = true;
                _previewer.PreviewEditing(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Only the display changes; the four pixel values are converted again for the new unit and
        /// the unit labels are updated.
        /// </summary>
        private void _cboxUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                _currentUnit = (DisplayUnit)_clistUnit.CurrentItemInt;
                ShowPosAndSizeInCurrentUnit();
                ShowCurrentUnitName();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Turning the lock on makes the height match the current width, using the ratio from
        /// SetData rather than the current size. Turning it off leaves both values as they are.
        /// </summary>
        private void _cboxKeepAspectRatio_CheckedChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                _keepApsectRatio = _cboxKeepAspectRatio.Checked;
                CheckAspect(_txtWidth);
                ShowPosAndSizeInCurrentUnit();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Beyond placement, it wires the four text boxes' Validating events to
        /// OnValidating and the angle and make-copy controls to OnDataChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTransform));
            this.panelBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this._lblHeight = new Label();
            this._lblY = new Label();
            this._lblWidth = new Label();
            this._lblX = new Label();
            this._lblRotation = new Label();
            this._pnlMain = new Panel();
            this._cboxUnit = new ComboBox();
            this._lblUnit = new Label();
            this._gboxSize = new GroupBox();
            this._lblHeightUnit = new Label();
            this._lblWidthUnit = new Label();
            this._txtHeight = new TextBox();
            this._txtWidth = new TextBox();
            this._cboxKeepAspectRatio = new CheckBox();
            this._gboxPosition = new GroupBox();
            this._lblYUnit = new Label();
            this._lblXUnit = new Label();
            this._txtY = new TextBox();
            this._txtX = new TextBox();
            this._cboxMakeNewCopy = new CheckBox();
            this._ucConfigAngle = new UCConfigAngle();
            this.panelBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._gboxSize.SuspendLayout();
            this._gboxPosition.SuspendLayout();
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
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new EventHandler(this._btnOK_Click);
            // 
            // _lblHeight
            // 
            resources.ApplyResources(this._lblHeight, "_lblHeight");
            this._lblHeight.Name = "_lblHeight";
            // 
            // _lblY
            // 
            resources.ApplyResources(this._lblY, "_lblY");
            this._lblY.Name = "_lblY";
            // 
            // _lblWidth
            // 
            resources.ApplyResources(this._lblWidth, "_lblWidth");
            this._lblWidth.Name = "_lblWidth";
            // 
            // _lblX
            // 
            resources.ApplyResources(this._lblX, "_lblX");
            this._lblX.Name = "_lblX";
            // 
            // _lblRotation
            // 
            resources.ApplyResources(this._lblRotation, "_lblRotation");
            this._lblRotation.Name = "_lblRotation";
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._cboxUnit);
            this._pnlMain.Controls.Add(this._lblUnit);
            this._pnlMain.Controls.Add(this._gboxSize);
            this._pnlMain.Controls.Add(this._gboxPosition);
            this._pnlMain.Controls.Add(this._cboxMakeNewCopy);
            this._pnlMain.Controls.Add(this._ucConfigAngle);
            this._pnlMain.Controls.Add(this._lblRotation);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _cboxUnit
            // 
            resources.ApplyResources(this._cboxUnit, "_cboxUnit");
            this._cboxUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cboxUnit.FormattingEnabled = true;
            this._cboxUnit.Name = "_cboxUnit";
            this._cboxUnit.SelectedIndexChanged += new EventHandler(this._cboxUnit_SelectedIndexChanged);
            // 
            // _lblUnit
            // 
            resources.ApplyResources(this._lblUnit, "_lblUnit");
            this._lblUnit.Name = "_lblUnit";
            // 
            // _gboxSize
            // 
            resources.ApplyResources(this._gboxSize, "_gboxSize");
            this._gboxSize.Controls.Add(this._lblHeightUnit);
            this._gboxSize.Controls.Add(this._lblWidthUnit);
            this._gboxSize.Controls.Add(this._txtHeight);
            this._gboxSize.Controls.Add(this._txtWidth);
            this._gboxSize.Controls.Add(this._cboxKeepAspectRatio);
            this._gboxSize.Controls.Add(this._lblHeight);
            this._gboxSize.Controls.Add(this._lblWidth);
            this._gboxSize.Name = "_gboxSize";
            this._gboxSize.TabStop = false;
            // 
            // _lblHeightUnit
            // 
            resources.ApplyResources(this._lblHeightUnit, "_lblHeightUnit");
            this._lblHeightUnit.Name = "_lblHeightUnit";
            // 
            // _lblWidthUnit
            // 
            resources.ApplyResources(this._lblWidthUnit, "_lblWidthUnit");
            this._lblWidthUnit.Name = "_lblWidthUnit";
            // 
            // _txtHeight
            // 
            resources.ApplyResources(this._txtHeight, "_txtHeight");
            this._txtHeight.Name = "_txtHeight";
            this._txtHeight.Validating += new CancelEventHandler(this.OnValidating);
            // 
            // _txtWidth
            // 
            resources.ApplyResources(this._txtWidth, "_txtWidth");
            this._txtWidth.Name = "_txtWidth";
            this._txtWidth.Validating += new CancelEventHandler(this.OnValidating);
            // 
            // _cboxKeepAspectRatio
            // 
            resources.ApplyResources(this._cboxKeepAspectRatio, "_cboxKeepAspectRatio");
            this._cboxKeepAspectRatio.Name = "_cboxKeepAspectRatio";
            this._cboxKeepAspectRatio.UseVisualStyleBackColor = true;
            this._cboxKeepAspectRatio.CheckedChanged += new EventHandler(this._cboxKeepAspectRatio_CheckedChanged);
            // 
            // _gboxPosition
            // 
            resources.ApplyResources(this._gboxPosition, "_gboxPosition");
            this._gboxPosition.Controls.Add(this._lblYUnit);
            this._gboxPosition.Controls.Add(this._lblXUnit);
            this._gboxPosition.Controls.Add(this._txtY);
            this._gboxPosition.Controls.Add(this._txtX);
            this._gboxPosition.Controls.Add(this._lblX);
            this._gboxPosition.Controls.Add(this._lblY);
            this._gboxPosition.Name = "_gboxPosition";
            this._gboxPosition.TabStop = false;
            // 
            // _lblYUnit
            // 
            resources.ApplyResources(this._lblYUnit, "_lblYUnit");
            this._lblYUnit.Name = "_lblYUnit";
            // 
            // _lblXUnit
            // 
            resources.ApplyResources(this._lblXUnit, "_lblXUnit");
            this._lblXUnit.Name = "_lblXUnit";
            // 
            // _txtY
            // 
            resources.ApplyResources(this._txtY, "_txtY");
            this._txtY.Name = "_txtY";
            this._txtY.Validating += new CancelEventHandler(this.OnValidating);
            // 
            // _txtX
            // 
            resources.ApplyResources(this._txtX, "_txtX");
            this._txtX.Name = "_txtX";
            this._txtX.Validating += new CancelEventHandler(this.OnValidating);
            // 
            // _cboxMakeNewCopy
            // 
            resources.ApplyResources(this._cboxMakeNewCopy, "_cboxMakeNewCopy");
            this._cboxMakeNewCopy.Name = "_cboxMakeNewCopy";
            this._cboxMakeNewCopy.UseVisualStyleBackColor = true;
            this._cboxMakeNewCopy.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _ucConfigAngle
            // 
            resources.ApplyResources(this._ucConfigAngle, "_ucConfigAngle");
            this._ucConfigAngle.Name = "_ucConfigAngle";
            this._ucConfigAngle.Value = 0d;
            this._ucConfigAngle.DataChanged += new EventHandler(this.OnDataChanged);
            // 
            // FormTransform
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTransform";
            this.Load += new EventHandler(this.FormEditShapeSpatial_Load);
            this.panelBottom.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlMain.PerformLayout();
            this._gboxSize.ResumeLayout(false);
            this._gboxSize.PerformLayout();
            this._gboxPosition.ResumeLayout(false);
            this._gboxPosition.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
