/*
 * Provides a WinForms panel for editing font settings: style toggles, size, face name, color and
 * alpha. Wrapper controllers around the style buttons and the two combo boxes, together with the
 * color and alpha buttons, raise change events. These events all route into this class's
 * OnDataChanged, OnTransientDataChanged and OnDataUnchanged handlers. Committed values live in
 * _data, while _dataTransient holds in-progress values and is overwritten from _data after each
 * commit or unchanged event. UpdateUI writes _data back into the widgets with _changedByCode
 * raised, so the widget events it causes are ignored by the handlers here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Controls.Properties;

namespace minoTec.Controls
{
    /// <summary>
    /// This control is used to edit text font settings.
    /// </summary>
    public class UCFontSettings : SettingsControl
    {
        private FontStyleControl _styleControl;
        private FontSizeControl _ftSizeControl;
        FontChooseController _fntChooseController;

        /// <summary>
        /// _data is what GetData and GetSettingsData hand out; _dataTransient is what the
        /// GetTransientData overloads hand out, and it is replaced by a copy of _data in
        /// SynchronizeTransientData.
        /// </summary>
        private FontSettings _data = new FontSettings();
        private FontSettings _dataTransient = new FontSettings();

        private System.ComponentModel.IContainer components = null;
        private SelectAlphaButton _btnAlpha;
        private RibbonMenuButton _btnStyleStrikeout;
        private RibbonMenuButton _btnStyleUnderline;
        private RibbonMenuButton _btnStyleItalic;
        private RibbonMenuButton _btnStyleBold;
        private SelectColorButton _btnColor;
        private CustomComboBox _comboBoxFontSize;
        private FontComboBox _comboBoxFonts;
        private System.Windows.Forms.ToolTip _toolTip;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UCFontSettings"/> class.
        /// </summary>
        public UCFontSettings()
        {
            // InitializeComponent must run first because InitMembers wraps and subscribes to the
            // widgets it creates.
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// Inits the members.
        /// </summary>
        private void InitMembers()
        {
            _btnColor.DataChanged += new EventHandler(OnDataChanged);
            _btnColor.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnColor.DataUnchanged += new EventHandler(OnDataUnchanged);

            _btnAlpha.DataChanged += new EventHandler(OnDataChanged);
            _btnAlpha.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnAlpha.DataUnchanged += new EventHandler(OnDataUnchanged);

            // Style control.
            _styleControl = new FontStyleControl(
                _btnStyleBold, _btnStyleItalic, 
                _btnStyleUnderline, _btnStyleStrikeout);
            // The style control is only subscribed for committed changes, so style has no
            // transient path; CollectTransientData reads the same FontStyle as CollectData.
            _styleControl.DataChanged += new EventHandler(OnDataChanged);

            // Font size control.
            _ftSizeControl = new FontSizeControl(_comboBoxFontSize);
            _ftSizeControl.DataChanged += new EventHandler(OnDataChanged);
            _ftSizeControl.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _ftSizeControl.DataUnchanged += new EventHandler(OnDataUnchanged);

            // Font choose controller.
            _fntChooseController = new FontChooseController(_comboBoxFonts);
            _fntChooseController.DataChanged += new EventHandler(OnDataChanged);
            _fntChooseController.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _fntChooseController.DataUnchanged += new EventHandler(OnDataUnchanged);

            // Tool tips.
            _toolTip.SetToolTip(_comboBoxFonts, Resources.UCFontSettings_FontName);
            // These calls run after InitializeComponent, so these two tooltips replace the ones it
            // set from the form's resources.
            _toolTip.SetToolTip(_comboBoxFontSize, Resources.UCFontSettings_FontSize);
        }

        #region ISettings Members

        /// <summary>
        /// Reads the committed widget values into _data; color and alpha are combined by the helper
        /// into _data.Color from both buttons.
        /// </summary>
        public override void CollectData()
        {
            _data.FontStyle = _styleControl.FontStyle;
            _data.Size = _ftSizeControl.CurrentFontSize;
            _data.Name = _fntChooseController.CurrentFontName;
            UIControlHelper.CollectColorData(_data.Color , _btnColor, _btnAlpha);
        }

        /// <summary>
        /// Mirrors CollectData but takes the transient size and font name, and writes into
        /// _dataTransient.
        /// </summary>
        protected override void CollectTransientData()
        {
            _dataTransient.FontStyle = _styleControl.FontStyle;
            _dataTransient.Size = _ftSizeControl.TransientFontSize;
            _dataTransient.Name = _fntChooseController.TransientFontName;
            UIControlHelper.CollectTransientColorData(_dataTransient.Color, _btnColor, _btnAlpha);
        }

        protected override void UpdateUI()
        {
            // The previous flag value is restored instead of being set to false. When called from
            // OnDataChanged, where the flag is already true, it stays true on return, and the
            // finally block restores it even if a setter throws.
            bool bChanged = _changedByCode;
            _changedByCode = true;
            try
            {
                _styleControl.FontStyle = _data.FontStyle;
                _ftSizeControl.CurrentFontSize = _data.Size;
                _fntChooseController.CurrentFontName = _data.Name;
                UIControlHelper.UpdateColorAndAlphaButtons(_data.Color, _btnColor, _btnAlpha);
            }
            finally
            {
                _changedByCode = bChanged;
            }
        }

        #endregion

        /// <summary>
        /// Handles a committed edit in this order: read the widgets into _data, copy that into
        /// _dataTransient, write _data back to the widgets, then notify listeners. Exceptions are
        /// shown to the user rather than rethrown, so the flag reset below runs in both cases.
        /// </summary>
        protected override void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;

            _changedByCode = true;
            try
            {
                _isDirty = true;

                CollectData();
                SynchronizeTransientData();
                UpdateUI();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        /// <summary>
        /// Follows the same sequence as OnDataChanged but leaves _isDirty untouched and raises
        /// DataUnchanged instead.
        /// </summary>
        protected override void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;

            _changedByCode = true;
            try
            {
                CollectData();
                SynchronizeTransientData();
                UpdateUI();
                FireEvent_DataUnchanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        public override void GetSettingsData(IDataSettings data)
        {
            // Fills a caller-owned object, whereas GetSettingsDataCopy returns a separate object
            // produced by Clone.
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            data = _data.Clone() as IDataSettings;
        }

        public override void GetTransientData(out ShapeDataSettings data)
        {
            // Takes a snapshot of the transient values and converts it into the shape settings
            // form.
            FontSettings font = new FontSettings();
            GetTransientData(font);
            data = ShapeDataSettingsHelper.CreateShapeDataSettings(font);
        }

        #region Useful functions.

        /// <summary>
        /// Loads external values. Because UpdateUI raises _changedByCode, the widget events this
        /// triggers neither mark the control dirty nor fire DataChanged.
        /// </summary>
        public void UpdateData(FontSettings data)
        {
            _data.CopyFrom(data);
            SynchronizeTransientData();
            UpdateUI();
        }

        public void GetData(FontSettings data)
        {
            // A null target is ignored silently.
            if (data != null)
                data.CopyFrom(_data);
        }

        public void GetTransientData(FontSettings data)
        {
            if (data != null)
                data.CopyFrom(_dataTransient);
        }

        #endregion

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The font controller's listeners are detached before the container is disposed;
                // this only happens when components is non-null, which InitializeComponent
                // guarantees.
                _fntChooseController.UnregisterEventListeners();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFontSettings));
            this._btnAlpha = new SelectAlphaButton();
            this._btnStyleStrikeout = new RibbonMenuButton();
            this._btnStyleUnderline = new RibbonMenuButton();
            this._btnStyleItalic = new RibbonMenuButton();
            this._btnStyleBold = new RibbonMenuButton();
            this._btnColor = new SelectColorButton();
            this._comboBoxFontSize = new CustomComboBox();
            this._comboBoxFonts = new FontComboBox();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _btnAlpha
            // 
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.AlphaValue = 255;
            this._btnAlpha.Arrow = RibbonMenuButton.EArrow.Down;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            this._btnAlpha.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnAlpha.ImageOffsetX = 3;
            this._btnAlpha.ImageOffsetY = 0;
            this._btnAlpha.IsPressed = false;
            this._btnAlpha.KeepPress = false;
            this._btnAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlpha.Name = "_btnAlpha";
            this._btnAlpha.Radius = 6;
            this._btnAlpha.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnAlpha.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlpha.SplitDistance = 13;
            this._btnAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnAlpha, resources.GetString("_btnAlpha.ToolTip"));
            this._btnAlpha.UseVisualStyleBackColor = true;
            // 
            // _btnStyleStrikeout
            // 
            resources.ApplyResources(this._btnStyleStrikeout, "_btnStyleStrikeout");
            this._btnStyleStrikeout.Arrow = RibbonMenuButton.EArrow.None;
            this._btnStyleStrikeout.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleStrikeout.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnStyleStrikeout.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnStyleStrikeout.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleStrikeout.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnStyleStrikeout.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleStrikeout.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnStyleStrikeout.DropDownControl = null;
            this._btnStyleStrikeout.FadingSpeed = 20;
            this._btnStyleStrikeout.FlatAppearance.BorderSize = 0;
            this._btnStyleStrikeout.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleStrikeout.GroupPos = RibbonMenuButton.EGroupPos.Right;
            this._btnStyleStrikeout.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnStyleStrikeout.ImageOffsetX = 2;
            this._btnStyleStrikeout.ImageOffsetY = 3;
            this._btnStyleStrikeout.IsPressed = false;
            this._btnStyleStrikeout.KeepPress = true;
            this._btnStyleStrikeout.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.Name = "_btnStyleStrikeout";
            this._btnStyleStrikeout.Radius = 8;
            this._btnStyleStrikeout.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnStyleStrikeout.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnStyleStrikeout.SplitDistance = 0;
            this._btnStyleStrikeout.Title = "";
            this._toolTip.SetToolTip(this._btnStyleStrikeout, resources.GetString("_btnStyleStrikeout.ToolTip"));
            this._btnStyleStrikeout.UseVisualStyleBackColor = true;
            // 
            // _btnStyleUnderline
            // 
            resources.ApplyResources(this._btnStyleUnderline, "_btnStyleUnderline");
            this._btnStyleUnderline.Arrow = RibbonMenuButton.EArrow.None;
            this._btnStyleUnderline.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleUnderline.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnStyleUnderline.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnStyleUnderline.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleUnderline.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnStyleUnderline.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleUnderline.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnStyleUnderline.DropDownControl = null;
            this._btnStyleUnderline.FadingSpeed = 20;
            this._btnStyleUnderline.FlatAppearance.BorderSize = 0;
            this._btnStyleUnderline.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleUnderline.GroupPos = RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleUnderline.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnStyleUnderline.ImageOffsetX = 2;
            this._btnStyleUnderline.ImageOffsetY = 3;
            this._btnStyleUnderline.IsPressed = false;
            this._btnStyleUnderline.KeepPress = true;
            this._btnStyleUnderline.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.Name = "_btnStyleUnderline";
            this._btnStyleUnderline.Radius = 8;
            this._btnStyleUnderline.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnStyleUnderline.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnStyleUnderline.SplitDistance = 0;
            this._btnStyleUnderline.Title = "";
            this._toolTip.SetToolTip(this._btnStyleUnderline, resources.GetString("_btnStyleUnderline.ToolTip"));
            this._btnStyleUnderline.UseVisualStyleBackColor = true;
            // 
            // _btnStyleItalic
            // 
            resources.ApplyResources(this._btnStyleItalic, "_btnStyleItalic");
            this._btnStyleItalic.Arrow = RibbonMenuButton.EArrow.None;
            this._btnStyleItalic.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleItalic.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnStyleItalic.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnStyleItalic.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleItalic.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnStyleItalic.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleItalic.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnStyleItalic.DropDownControl = null;
            this._btnStyleItalic.FadingSpeed = 20;
            this._btnStyleItalic.FlatAppearance.BorderSize = 0;
            this._btnStyleItalic.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleItalic.GroupPos = RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleItalic.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnStyleItalic.ImageOffsetX = 2;
            this._btnStyleItalic.ImageOffsetY = 3;
            this._btnStyleItalic.IsPressed = false;
            this._btnStyleItalic.KeepPress = true;
            this._btnStyleItalic.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.Name = "_btnStyleItalic";
            this._btnStyleItalic.Radius = 8;
            this._btnStyleItalic.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnStyleItalic.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnStyleItalic.SplitDistance = 0;
            this._btnStyleItalic.Title = "";
            this._toolTip.SetToolTip(this._btnStyleItalic, resources.GetString("_btnStyleItalic.ToolTip"));
            this._btnStyleItalic.UseVisualStyleBackColor = true;
            // 
            // _btnStyleBold
            // 
            resources.ApplyResources(this._btnStyleBold, "_btnStyleBold");
            this._btnStyleBold.Arrow = RibbonMenuButton.EArrow.None;
            this._btnStyleBold.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleBold.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnStyleBold.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnStyleBold.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleBold.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnStyleBold.ColorPress = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStyleBold.ColorPressStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnStyleBold.DropDownControl = null;
            this._btnStyleBold.FadingSpeed = 20;
            this._btnStyleBold.FlatAppearance.BorderSize = 0;
            this._btnStyleBold.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleBold.GroupPos = RibbonMenuButton.EGroupPos.Left;
            this._btnStyleBold.ImageLocation = RibbonMenuButton.EImageLocation.Center;
            this._btnStyleBold.ImageOffsetX = 2;
            this._btnStyleBold.ImageOffsetY = 3;
            this._btnStyleBold.IsPressed = false;
            this._btnStyleBold.KeepPress = true;
            this._btnStyleBold.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleBold.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleBold.Name = "_btnStyleBold";
            this._btnStyleBold.Radius = 8;
            this._btnStyleBold.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnStyleBold.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnStyleBold.SplitDistance = 0;
            this._btnStyleBold.Title = "";
            this._toolTip.SetToolTip(this._btnStyleBold, resources.GetString("_btnStyleBold.ToolTip"));
            this._btnStyleBold.UseVisualStyleBackColor = true;
            // 
            // _btnColor
            // 
            resources.ApplyResources(this._btnColor, "_btnColor");
            this._btnColor.Arrow = RibbonMenuButton.EArrow.Down;
            this._btnColor.BackColor = System.Drawing.Color.Transparent;
            this._btnColor.ColorBarHeight = 3;
            this._btnColor.ColorBarLeft = 4;
            this._btnColor.ColorBarTop = 15;
            this._btnColor.ColorBarWidth = 14;
            this._btnColor.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnColor.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnColor.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnColor.CurrentColor = System.Drawing.Color.Black;
            this._btnColor.FadingSpeed = 35;
            this._btnColor.FlatAppearance.BorderSize = 0;
            this._btnColor.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = false;
            this._btnColor.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnColor.ImageOffsetX = 4;
            this._btnColor.ImageOffsetY = -3;
            this._btnColor.IsPressed = false;
            this._btnColor.KeepPress = false;
            this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColor.Name = "_btnColor";
            this._btnColor.NoColorOptionCaption = "No Color";
            this._btnColor.Radius = 6;
            this._btnColor.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnColor.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnColor.SplitDistance = 13;
            this._btnColor.Title = "";
            this._toolTip.SetToolTip(this._btnColor, resources.GetString("_btnColor.ToolTip"));
            this._btnColor.UseVisualStyleBackColor = true;
            // 
            // _comboBoxFontSize
            // 
            resources.ApplyResources(this._comboBoxFontSize, "_comboBoxFontSize");
            this._comboBoxFontSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._comboBoxFontSize.FormattingEnabled = true;
            this._comboBoxFontSize.Name = "_comboBoxFontSize";
            this._toolTip.SetToolTip(this._comboBoxFontSize, resources.GetString("_comboBoxFontSize.ToolTip"));
            // 
            // _comboBoxFonts
            // 
            resources.ApplyResources(this._comboBoxFonts, "_comboBoxFonts");
            this._comboBoxFonts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._comboBoxFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxFonts.FormattingEnabled = true;
            this._comboBoxFonts.Name = "_comboBoxFonts";
            this._comboBoxFonts.SampleFontSize = 11;
            this._toolTip.SetToolTip(this._comboBoxFonts, resources.GetString("_comboBoxFonts.ToolTip"));
            // 
            // UCFontSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnAlpha);
            this.Controls.Add(this._btnStyleStrikeout);
            this.Controls.Add(this._btnStyleUnderline);
            this.Controls.Add(this._btnStyleItalic);
            this.Controls.Add(this._btnStyleBold);
            this.Controls.Add(this._btnColor);
            this.Controls.Add(this._comboBoxFontSize);
            this.Controls.Add(this._comboBoxFonts);
            this.Name = "UCFontSettings";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
        }

        #endregion
    }
}
