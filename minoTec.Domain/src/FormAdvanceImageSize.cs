/*
 * A modal dialog that edits an AdvancedImageSizeSettings working copy: the caller calls Init with
 * the size lists and general settings, then SetData, shows the form, and reads the result back
 * with GetData. A single combo lists the display sizes (pixel dimensions) followed by the page
 * sizes (inch dimensions), and picking one fills width, height and unit. Editing width, height,
 * unit, DPI or orientation rewrites the working copy and reformats the text boxes. The shared
 * _changedByCode flag is raised whenever code writes to a control, so the control's event handlers
 * return early instead of reacting to their own updates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain {
    public class FormAdvanceImageSize : Form {
        PageSizes _pageSizes = null;
        DisplaySizes _displaySizes = null;
        ComboDropList _clistPageSizes = null;
        ComboDropList _clistUnit = null;
        /// <summary>
        /// Set while code writes to controls, so event handlers ignore the events that follow. Each
        /// writer saves the old value and restores it in a finally block, so nested updates keep
        /// the flag raised until the outermost one ends.
        /// </summary>
        bool _changedByCode = false;
        ButtonGroupController _btnGroupOrientation;

        /// <summary>
        /// Working copy edited by the dialog, filled by SetData and copied out by GetData.
        /// </summary>
        AdvancedImageSizeSettings _data = null;
        GeneralSettings _generalSettings = null;

        /// <summary>
        /// Item ids in the size combo run from 0 to _displaySizes.Count - 1 for display sizes, then
        /// continue for page sizes. Only the first range counts here, and -1 (nothing selected) is
        /// excluded.
        /// </summary>
        bool IsDisplaySizeSelected => (_clistPageSizes.CurrentItemInt >= 0 && (_clistPageSizes.CurrentItemInt < _displaySizes.Count));


        public FormAdvanceImageSize() {
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// Builds the helpers that the form's handlers use. The unit combo stores each DisplayUnit
        /// value as its integer id, and the DPI combo gets a few preset values that the user may
        /// still overwrite.
        /// </summary>
        private void InitMembers() {
            _data = new AdvancedImageSizeSettings();
            _pageSizes = new PageSizes();
            _displaySizes = new DisplaySizes();
            _clistPageSizes = new ComboDropList();
            _clistPageSizes.Init(_cboxPageSize);
            _clistUnit = new ComboDropList();
            _clistUnit.Init(_cboxUnit);
            _clistUnit.AddItem((int)DisplayUnit.Pixel, UnitHelper.GetPageUnitFullName(DisplayUnit.Pixel));
            _clistUnit.AddItem((int)DisplayUnit.Inch, UnitHelper.GetPageUnitFullName(DisplayUnit.Inch));
            _clistUnit.AddItem((int)DisplayUnit.Millimeter, UnitHelper.GetPageUnitFullName(DisplayUnit.Millimeter));
            _clistUnit.AddItem((int)DisplayUnit.Centimeter, UnitHelper.GetPageUnitFullName(DisplayUnit.Centimeter));
            _clistUnit.AddItem((int)DisplayUnit.Point, UnitHelper.GetPageUnitFullName(DisplayUnit.Point));
            _clistUnit.AddItem((int)DisplayUnit.Pica, UnitHelper.GetPageUnitFullName(DisplayUnit.Pica));



            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            _btnGroupOrientation = new ButtonGroupController();
            // Subscribed before the buttons are added, so any selection the group reports while
            // they are added also reaches OnPageOrientationChanged, which ignores it only if
            // _changedByCode is set.
            _btnGroupOrientation.SelectedButtonChanged += OnPageOrientationChanged;
            _btnGroupOrientation.AddButton((int)PageOrientation.Landscape, _btnLandscape);
            _btnGroupOrientation.AddButton((int)PageOrientation.Portrait, _btnPortrait);

            _cboxDPI.Items.Add(96);
            _cboxDPI.Items.Add(120);
            _cboxDPI.Items.Add(150);
            _cboxDPI.Items.Add(300);
        }

        /// <summary>
        /// Copies the size lists into the form's own instances and numbers the combo items
        /// consecutively. With 3 display sizes and 5 page sizes, ids 0 to 2 are display sizes and
        /// ids 3 to 7 are page sizes. _generalSettings is kept by reference and is read later for
        /// the decimal precision of non-pixel values.
        /// </summary>
        public void Init(PageSizes pageSizes, DisplaySizes displaySizes, GeneralSettings generalSettings) {
            _pageSizes.CopyFrom(pageSizes);
            _displaySizes.CopyFrom(displaySizes);

            int i = 0;
            foreach (DisplaySize ps in _displaySizes) {
                _clistPageSizes.AddItem(i++, ps.Name);
            }
            foreach (PageSize ps in _pageSizes) {
                _clistPageSizes.AddItem(i++, ps.Name);
            }
            _generalSettings = generalSettings;
        }

        public void SetData(AdvancedImageSizeSettings data) {
            _data.CopyFrom(data);
        }

        /// <summary>
        /// Copies into the caller's object, so the caller keeps ownership of it. A null argument is
        /// ignored.
        /// </summary>
        public void GetData(AdvancedImageSizeSettings data) {
            if (data != null) {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// Pushes the whole working copy into the controls under the _changedByCode guard. It runs
        /// on Load, so SetData must come before the form is shown.
        /// </summary>
        void UpdateUI() {
            bool save_changedbycode = _changedByCode;
            try {
                _changedByCode = true;

                _clistPageSizes.CurrentItemString = _data.PageSizeName;
                _clistUnit.CurrentItemInt = (int)_data.PageUnit;
                _cboxDPI.Text = UtilConverter.ToString(_data.DPI);
                UpdateUI_Size();
                UpdateOrientation();
            } finally {
                _changedByCode = save_changedbycode;
            }
        }

        /// <summary>
        /// Derives orientation from the current values. Width equal to height counts as portrait.
        /// </summary>
        void UpdateOrientation() {
            bool save_changedbycode = _changedByCode;
            try {
                _changedByCode = true;

                if (_data.WidthInPageUnit > _data.HeightInPageUnit) {
                    _btnGroupOrientation.ClickOnButton((int)PageOrientation.Landscape);
                } else {
                    _btnGroupOrientation.ClickOnButton((int)PageOrientation.Portrait);
                }
            } finally {
                _changedByCode = save_changedbycode;
            }
        }

        /// <summary>
        /// Page sizes are stored in inches, so the unit is switched to inch and the values are
        /// converted from inches at the current DPI.
        /// </summary>
        void UpdateForSize(PageSize pageSize) {
            bool save_changedbycode = _changedByCode;
            // The early return happens before the flag is touched, so the saved value is only
            // restored on the path that changed it.
            if (pageSize == null) {
                return;
            }
            try {
                _changedByCode = true;
                _data.PageUnit = DisplayUnit.Inch;
                _data.WidthInPageUnit = UnitConverter.InchToDisplayUnit(_data.PageUnit, _data.DPI, pageSize.Width, true);
                _data.HeightInPageUnit = UnitConverter.InchToDisplayUnit(_data.PageUnit, _data.DPI, pageSize.Height, true);
                _clistUnit.CurrentItemInt = (int)_data.PageUnit;
                UpdateUI_Size();
            } finally {
                _changedByCode = save_changedbycode;
            }
        }

        /// <summary>
        /// Display sizes are already in pixels, so they are copied without conversion and the unit
        /// becomes pixel.
        /// </summary>
        void UpdateForSize(DisplaySize imageSize) {
            bool save_changedbycode = _changedByCode;
            if (imageSize == null) {
                return;
            }
            try {
                _changedByCode = true;
                _data.PageUnit = DisplayUnit.Pixel;
                _data.WidthInPageUnit = imageSize.Width;
                _data.HeightInPageUnit = imageSize.Height;
                _clistUnit.CurrentItemInt = (int)_data.PageUnit;
                UpdateUI_Size();
            } finally {
                _changedByCode = save_changedbycode;
            }
        }

        /// <summary>
        /// Swaps the displayed text as well as the values instead of reformatting, so the user sees
        /// exactly the strings that were there before, just exchanged.
        /// </summary>
        void SwitchWidthAndHeight() {
            bool save_changedbycode = _changedByCode;
            try {
                _changedByCode = true;

                double fvalue = _data.WidthInPageUnit;
                _data.WidthInPageUnit = _data.HeightInPageUnit;
                _data.HeightInPageUnit = fvalue;
                string svalue = _txtWidth.Text;
                _txtWidth.Text = _txtHeight.Text;
                _txtHeight.Text = svalue;
            } finally {
                _changedByCode = save_changedbycode;
            }
        }

        void UpdateUI_Size() {
            bool save_changedbycode = _changedByCode;
            try {
                _changedByCode = true;

                // Pixel values are shown as whole numbers. Other units use the precision from the
                // general settings, which Init must have supplied.
                int dp = (_data.PageUnit == DisplayUnit.Pixel ? 0 : _generalSettings.DistancePrecision);
                _txtWidth.Text = UtilConverter.ToString(_data.WidthInPageUnit, dp);
                _txtHeight.Text = UtilConverter.ToString(_data.HeightInPageUnit, dp);
                string s = UnitHelper.GetPageUnitShortName(_data.PageUnit);
                _lblWidthUnit.Text = s;
                _lblHeightUnit.Text = s;

            } finally {
                _changedByCode = save_changedbycode;
            }
        }

        /// <summary>
        /// Used after a manual width or height edit: the name is cleared and the combo is set to -1
        /// so that no size appears selected.
        /// </summary>
        void ClearPageSizeSelection() {
            bool save_changedbycode = _changedByCode;
            _changedByCode = true;
            try {
                _data.PageSizeName = string.Empty;
                _clistPageSizes.CurrentItemInt = -1;
            } finally {
                _changedByCode = save_changedbycode;
            }
        }

        /// <summary>
        /// Display sizes are fixed in pixels, so the unit cannot be changed while one is selected.
        /// </summary>
        void SetControlStatus() {
            _cboxUnit.Enabled = !IsDisplaySizeSelected;
        }

        /// <summary>
        /// Reports whether the current values still match the named page size in either
        /// orientation. It also copies the combo's current name into _data.PageSizeName as a side
        /// effect. A name that is not a page size, such as a display size or an empty name, finds
        /// nothing and leaves the result true.
        /// </summary>
        bool AreWidthHeightOriginal() {
            bool result = true;
            _data.PageSizeName = _clistPageSizes.CurrentItemString;
            PageSize ps = _pageSizes.FindSizeByName(_data.PageSizeName);
            if (ps != null) {
                double width = UnitConverter.InchToDisplayUnit(_data.PageUnit, _data.DPI, ps.Width, true);
                double height = UnitConverter.InchToDisplayUnit(_data.PageUnit, _data.DPI, ps.Height, true);
                // In pixels the expected size is rounded half up before comparing. For example, a
                // page 8.5 by 11 inches at 300 DPI gives 2550 by 3300, which also matches 3300 by
                // 2550.
                if (_data.PageUnit == DisplayUnit.Pixel) {
                    width = (int)(width + 0.5);
                    height = (int)(height + 0.5);

                    result = ((UtilValue.DoubleValueIdentical(width, _data.WidthInPageUnit)) && (UtilValue.DoubleValueIdentical(height, _data.HeightInPageUnit)))
                        || ((UtilValue.DoubleValueIdentical(width, _data.HeightInPageUnit)) && (UtilValue.DoubleValueIdentical(height, _data.WidthInPageUnit)));
                } else {
                    result = ((UtilValue.DoubleValueIdentical(width, _data.WidthInPageUnit)) && (UtilValue.DoubleValueIdentical(height, _data.HeightInPageUnit)))
                        || ((UtilValue.DoubleValueIdentical(width, _data.HeightInPageUnit)) && (UtilValue.DoubleValueIdentical(height, _data.WidthInPageUnit)));
                }
            }
            return result;
        }


        /// <summary>
        /// Any exception in a handler is reported through LogHelper rather than propagated, and the
        /// same pattern is used for every event in this form.
        /// </summary>
        private void FormAdvanceImageSize_Load(object sender, System.EventArgs e) {
            try {
                UpdateUI();
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
                SetControlStatus();
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void FormAdvanceImageSize_Resize(object sender, EventArgs e) {
            try {
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The button's DialogResult closes the dialog. Before that happens, the size name is
        /// dropped if the values no longer match it, so the caller never receives a name paired
        /// with different dimensions.
        /// </summary>
        void _btnOK_Click(object sender, EventArgs e) {
            try {
                if (!AreWidthHeightOriginal()) {
                    _data.PageSizeName = string.Empty;
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _cboxPageSize_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (_changedByCode) {
                    return;
                }
                // Maps the combo id back to a list. For example, with 3 display sizes, id 4
                // selects _pageSizes[1]. An id past both lists only refreshes orientation and
                // status.
                int index = _clistPageSizes.CurrentItemInt;
                if (index >= 0) {
                    if (index < _displaySizes.Count) {
                        UpdateForSize(_displaySizes[index]);
                    } else if (index < _displaySizes.Count + _pageSizes.Count) {
                        UpdateForSize(_pageSizes[index - _displaySizes.Count]);
                    }
                    UpdateOrientation();
                    SetControlStatus();
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Converts the existing width and height from the previous unit to the newly chosen one at
        /// the current DPI, so the physical size stays the same.
        /// </summary>
        private void _cboxUnit_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (!_changedByCode) {
                    DisplayUnit saveOldUnit = _data.PageUnit;
                    _data.PageUnit = (DisplayUnit)_clistUnit.CurrentItemInt;
                    _data.WidthInPageUnit = UnitConverter.ConvertDisplayUnit(saveOldUnit, _data.PageUnit, _data.DPI, _data.WidthInPageUnit, true);
                    _data.HeightInPageUnit = UnitConverter.ConvertDisplayUnit(saveOldUnit, _data.PageUnit, _data.DPI, _data.HeightInPageUnit, true);
                    UpdateUI_Size();
                    SetControlStatus();
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Compares the orientation implied by the current values with the pushed button and swaps
        /// them only if the two differ. For a square, the old orientation is portrait, so pressing
        /// landscape swaps two equal values and nothing visibly changes.
        /// </summary>
        void OnPageOrientationChanged(object sender, EventArgs e) {
            try {
                if (!_changedByCode) {
                    PageOrientation oldOrientation = (_data.WidthInPageUnit > _data.HeightInPageUnit ? PageOrientation.Landscape : PageOrientation.Portrait);
                    PageOrientation newOrientation = (PageOrientation)_btnGroupOrientation.CurrentPushedButton;
                    if (oldOrientation != newOrientation) {
                        SwitchWidthAndHeight();
                    }
                    SetControlStatus();
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Only values greater than zero are accepted. Cancelling the validation keeps focus in the
        /// box until the text is valid. An accepted edit no longer matches any named size, so the
        /// selection is cleared.
        /// </summary>
        private void _txtWidth_Validating(object sender, CancelEventArgs e) {
            if (_changedByCode) {
                return;
            }
            try {
                if (UtilValidation.ValidateNumericFieldGreaterThan(_txtWidth, 0, _lblWidth.Text)) {
                    _data.WidthInPageUnit = UtilConverter.ToDouble(_txtWidth.Text);
                    ClearPageSizeSelection();
                    SetControlStatus();
                } else {
                    e.Cancel = true;
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _txtHeight_Validating(object sender, CancelEventArgs e) {
            if (_changedByCode) {
                return;
            }
            try {
                if (UtilValidation.ValidateNumericFieldGreaterThan(_txtHeight, 0, _lblHeight.Text)) {
                    _data.HeightInPageUnit = UtilConverter.ToDouble(_txtHeight.Text);
                    ClearPageSizeSelection();
                    SetControlStatus();
                } else {
                    e.Cancel = true;
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// A DPI typed by the user is checked to be greater than zero. When the size is a page size
        /// held in pixels, the pixel values are rescaled so the physical size is kept. For example,
        /// 960 px at 96 DPI becomes 960 × 300 / 96 = 3000 px at 300 DPI, rounded half up.
        /// </summary>
        private void _cboxDPI_Validating(object sender, CancelEventArgs e) {
            try {
                if (_changedByCode) {
                    return;
                }
                if (UtilValidation.ValidateNumericFieldGreaterThan(_cboxDPI.Text, 0, _lblDPI.Text)) {
                    int oldDPI = _data.DPI;
                    _data.DPI = UtilConverter.ToInt32(_cboxDPI.Text);
                    // Display sizes are fixed pixel dimensions, and values in other units are
                    // physical lengths, so neither case is rescaled.
                    if ((_data.PageUnit == DisplayUnit.Pixel) && (!IsDisplaySizeSelected)) { //For PageSize,update size
                        double ratio = (double)_data.DPI / (double)oldDPI;
                        _data.WidthInPageUnit = (int)(_data.WidthInPageUnit * ratio + 0.5);
                        _data.HeightInPageUnit = (int)(_data.HeightInPageUnit * ratio + 0.5);
                    }

                    UpdateUI_Size();
                    SetControlStatus();
                } else {
                    _cboxDPI.Focus();
                    _cboxDPI.SelectAll();
                    e.Cancel = true;
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Same rescaling as in the DPI validation, but for a preset picked from the list, so no
        /// numeric check is needed first.
        /// </summary>
        private void _cboxDPI_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (!_changedByCode) {
                    int oldDPI = _data.DPI;
                    _data.DPI = UtilConverter.ToInt32(_cboxDPI.Text);
                    if ((_data.PageUnit == DisplayUnit.Pixel) && (!IsDisplaySizeSelected)) { //For PageSize,update size
                        double ratio = (double)_data.DPI / (double)oldDPI;
                        _data.WidthInPageUnit = (int)(_data.WidthInPageUnit * ratio + 0.5);
                        _data.HeightInPageUnit = (int)(_data.HeightInPageUnit * ratio + 0.5);
                    }
                    UpdateUI_Size();
                    SetControlStatus();
                }
            } catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer-created components, which is released in Dispose.
        /// </summary>
        private IContainer components = null;
        private Panel _pnlBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private Panel _pnlMain;
        private Label _lblSize;
        private ComboBox _cboxDPI;
        private Label _lblDPI;
        private ComboBox _cboxUnit;
        private Label _lblUnit;
        private ComboBox _cboxPageSize;
        private Label _lblHeight;
        private Label _lblWidth;
        private Label _lblOrientation;
        private Panel _pnlButtons;
        private ToolStrip _toolStrip;
        private ToolStripButton _btnLandscape;
        private ToolStripButton _btnPortrait;
        private TextBox _txtHeight;
        private TextBox _txtWidth;
        private Label _lblHeightUnit;
        private Label _lblWidthUnit;

        /// <summary>
        /// Disposes the designer container when called from Dispose, then lets the base Form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Texts and positions come from the form's resources,
        /// and landscape starts checked until UpdateOrientation sets the real state on Load.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAdvanceImageSize));
            _pnlBottom = new Panel();
            _btnCancel = new Button();
            _btnOK = new Button();
            _pnlMain = new Panel();
            _lblHeightUnit = new Label();
            _lblWidthUnit = new Label();
            _txtHeight = new TextBox();
            _txtWidth = new TextBox();
            _pnlButtons = new Panel();
            _toolStrip = new ToolStrip();
            _btnLandscape = new ToolStripButton();
            _btnPortrait = new ToolStripButton();
            _lblOrientation = new Label();
            _lblHeight = new Label();
            _lblWidth = new Label();
            _cboxDPI = new ComboBox();
            _lblDPI = new Label();
            _cboxUnit = new ComboBox();
            _lblUnit = new Label();
            _cboxPageSize = new ComboBox();
            _lblSize = new Label();
            _pnlBottom.SuspendLayout();
            _pnlMain.SuspendLayout();
            _pnlButtons.SuspendLayout();
            _toolStrip.SuspendLayout();
            SuspendLayout();
            //
            // _pnlBottom
            //
            _pnlBottom.Controls.Add(_btnCancel);
            _pnlBottom.Controls.Add(_btnOK);
            resources.ApplyResources(_pnlBottom, "_pnlBottom");
            _pnlBottom.Name = "_pnlBottom";
            //
            // _btnCancel
            //
            _btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(_btnCancel, "_btnCancel");
            _btnCancel.Name = "_btnCancel";
            _btnCancel.UseVisualStyleBackColor = true;
            //
            // _btnOK
            //
            _btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(_btnOK, "_btnOK");
            _btnOK.Name = "_btnOK";
            _btnOK.UseVisualStyleBackColor = true;
            _btnOK.Click += _btnOK_Click;
            //
            // _pnlMain
            //
            _pnlMain.Controls.Add(_lblHeightUnit);
            _pnlMain.Controls.Add(_lblWidthUnit);
            _pnlMain.Controls.Add(_txtHeight);
            _pnlMain.Controls.Add(_txtWidth);
            _pnlMain.Controls.Add(_pnlButtons);
            _pnlMain.Controls.Add(_lblOrientation);
            _pnlMain.Controls.Add(_lblHeight);
            _pnlMain.Controls.Add(_lblWidth);
            _pnlMain.Controls.Add(_cboxDPI);
            _pnlMain.Controls.Add(_lblDPI);
            _pnlMain.Controls.Add(_cboxUnit);
            _pnlMain.Controls.Add(_lblUnit);
            _pnlMain.Controls.Add(_cboxPageSize);
            _pnlMain.Controls.Add(_lblSize);
            resources.ApplyResources(_pnlMain, "_pnlMain");
            _pnlMain.Name = "_pnlMain";
            //
            // _lblHeightUnit
            //
            resources.ApplyResources(_lblHeightUnit, "_lblHeightUnit");
            _lblHeightUnit.Name = "_lblHeightUnit";
            //
            // _lblWidthUnit
            //
            resources.ApplyResources(_lblWidthUnit, "_lblWidthUnit");
            _lblWidthUnit.Name = "_lblWidthUnit";
            //
            // _txtHeight
            //
            resources.ApplyResources(_txtHeight, "_txtHeight");
            _txtHeight.Name = "_txtHeight";
            _txtHeight.Validating += _txtHeight_Validating;
            //
            // _txtWidth
            //
            resources.ApplyResources(_txtWidth, "_txtWidth");
            _txtWidth.Name = "_txtWidth";
            _txtWidth.Validating += _txtWidth_Validating;
            //
            // _pnlButtons
            //
            _pnlButtons.Controls.Add(_toolStrip);
            resources.ApplyResources(_pnlButtons, "_pnlButtons");
            _pnlButtons.Name = "_pnlButtons";
            //
            // _toolStrip
            //
            _toolStrip.BackColor = Color.Transparent;
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _toolStrip.Items.AddRange(new ToolStripItem[] { _btnLandscape, _btnPortrait });
            resources.ApplyResources(_toolStrip, "_toolStrip");
            _toolStrip.Name = "_toolStrip";
            //
            // _btnLandscape
            //
            _btnLandscape.Checked = true;
            _btnLandscape.CheckState = CheckState.Checked;
            _btnLandscape.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnLandscape.Image = Properties.Resources.page_landscape;
            resources.ApplyResources(_btnLandscape, "_btnLandscape");
            _btnLandscape.Margin = new Padding(0, 1, 12, 2);
            _btnLandscape.Name = "_btnLandscape";
            //
            // _btnPortrait
            //
            _btnPortrait.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnPortrait.Image = Properties.Resources.page_portrait;
            resources.ApplyResources(_btnPortrait, "_btnPortrait");
            _btnPortrait.Name = "_btnPortrait";
            //
            // _lblOrientation
            //
            resources.ApplyResources(_lblOrientation, "_lblOrientation");
            _lblOrientation.Name = "_lblOrientation";
            //
            // _lblHeight
            //
            resources.ApplyResources(_lblHeight, "_lblHeight");
            _lblHeight.Name = "_lblHeight";
            //
            // _lblWidth
            //
            resources.ApplyResources(_lblWidth, "_lblWidth");
            _lblWidth.Name = "_lblWidth";
            //
            // _cboxDPI
            //
            _cboxDPI.FormattingEnabled = true;
            resources.ApplyResources(_cboxDPI, "_cboxDPI");
            _cboxDPI.Name = "_cboxDPI";
            _cboxDPI.SelectedIndexChanged += _cboxDPI_SelectedIndexChanged;
            _cboxDPI.Validating += _cboxDPI_Validating;
            //
            // _lblDPI
            //
            resources.ApplyResources(_lblDPI, "_lblDPI");
            _lblDPI.Name = "_lblDPI";
            //
            // _cboxUnit
            //
            _cboxUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboxUnit.FormattingEnabled = true;
            resources.ApplyResources(_cboxUnit, "_cboxUnit");
            _cboxUnit.Name = "_cboxUnit";
            _cboxUnit.SelectedIndexChanged += _cboxUnit_SelectedIndexChanged;
            //
            // _lblUnit
            //
            resources.ApplyResources(_lblUnit, "_lblUnit");
            _lblUnit.Name = "_lblUnit";
            //
            // _cboxPageSize
            //
            _cboxPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboxPageSize.FormattingEnabled = true;
            resources.ApplyResources(_cboxPageSize, "_cboxPageSize");
            _cboxPageSize.Name = "_cboxPageSize";
            _cboxPageSize.SelectedIndexChanged += _cboxPageSize_SelectedIndexChanged;
            //
            // _lblSize
            //
            resources.ApplyResources(_lblSize, "_lblSize");
            _lblSize.Name = "_lblSize";
            //
            // FormAdvanceImageSize
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _btnCancel;
            Controls.Add(_pnlMain);
            Controls.Add(_pnlBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAdvanceImageSize";
            Load += FormAdvanceImageSize_Load;
            Resize += FormAdvanceImageSize_Resize;
            _pnlBottom.ResumeLayout(false);
            _pnlMain.ResumeLayout(false);
            _pnlMain.PerformLayout();
            _pnlButtons.ResumeLayout(false);
            _pnlButtons.PerformLayout();
            _toolStrip.ResumeLayout(false);
            _toolStrip.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
