using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary> Control for changing font settings </summary>
    public class FontSettingsControl : SettingsControl
    {
        /// <summary> The data stored in this <see cref="FontSettingsControl"/> </summary>
        private FontSettings _data              = new FontSettings();

        /// <summary> Data temporarily stored in this <see cref="FontSettingsControl"/>,
        /// only used for preview </summary>
        private FontSettings _dataTransient     = new FontSettings();

        /// <summary> Font size control managed by this <see cref="FontSettingsControl"/>,
        /// here it is a <see cref="FontSizeControl"/> </summary>
        private FontSizeControl _ftSizeControl;

        /// <summary> Font style control managed by this <see cref="FontSettingsControl"/>,
        /// here it is a <see cref="FontStyleControl"/> </summary>
        private FontStyleControl _styleControl;

        /// <summary> Font choose control managed by this <see cref="FontSettingsControl"/>,
        /// here it is a <see cref="FontChooseController"/> </summary>
        private FontChooseController _fntChooseController;

        /// <summary> The last changed property of the menu </summary>
        private ShapeElementaryPropertyType _lastChangedProperty;

        /// <summary> The last changed property of the menu </summary>
        public ShapeElementaryPropertyType LastChangedProperty { get { return _lastChangedProperty; } }

        /// <summary> Init stuff </summary>
        public FontSettingsControl()
        {
            // vs designer stuff
            InitializeComponent();

            // our own initial stuff
            InitMembers();
        }

        /// <summary> Init members </summary>
        private void InitMembers()
        {
            // init event listeners for widgets in this UI control with color features
            _btnColor.DataChanged           += OnDataChanged;
            // Each colour widget reports a committed change, a preview change and an unchanged
            // state through separate events, and all of them go to the shared base handlers.
            _btnColor.TransientDataChanged  += OnTransientDataChanged;
            _btnColor.DataUnchanged         += OnDataUnchanged;

            // init event listeners for widgets in this UI control with alpha features
            _btnAlpha.DataChanged           += OnDataChanged;
            // The alpha button uses the same handlers as the colour button. Both end up in the
            // same colour value, which is why both are reported as FontColor.
            _btnAlpha.TransientDataChanged  += OnTransientDataChanged;
            _btnAlpha.DataUnchanged         += OnDataUnchanged;


            // init event listeners for font style widgets
            _styleControl = new FontStyleControl(_btnStyleBold,
                                                 _btnStyleItalic,
                                                 _btnStyleUnderline,
                                                 _btnStyleStrikeout);
            // The style buttons only report committed changes, so a style toggle never goes
            // through the preview path. CollectTransientData reads the style straight from the
            // buttons.
            _styleControl.DataChanged           += OnDataChanged;


            // init event listener for font size
            _ftSizeControl = new FontSizeControl(_comboBoxFontSize);
            // The size combo box supports preview: TransientFontSize can differ from
            // CurrentFontSize until the value is committed or dropped.
            _ftSizeControl.DataChanged          += OnDataChanged;
            _ftSizeControl.TransientDataChanged += OnTransientDataChanged;
            _ftSizeControl.DataUnchanged        += OnDataUnchanged;

            
            // init event listeners for font names
            _fntChooseController = new FontChooseController(_comboBoxFonts);
            // The controller keeps its own hold on the combo box. Its listeners are released again
            // in Dispose.
            _fntChooseController.DataChanged            += OnDataChanged;
            _fntChooseController.TransientDataChanged   += OnTransientDataChanged;
            _fntChooseController.DataUnchanged          += OnDataUnchanged;
            

            // tool tips
            _toolTip.SetToolTip(_comboBoxFonts  , Resources.FontSettingsControl_FontName );
            // The two combo boxes get their tooltips from the shared resources here. The buttons
            // get theirs from the designer resources in InitializeComponent.
            _toolTip.SetToolTip(_comboBoxFontSize, Resources.FontSettingsControl_FontSize);

            // gbox title
            _gboxContent.Title = Resources.FontSettingsControl_Title;
        }

        /// <summary> React if enabled state has changed, try to paint gbox title color gray, too </summary>
        /// <param name="sender"> Sender of the event </param>
        /// <param name="e"> Event paramters </param>
        private void FontSettingsControl_EnabledChanged(object sender, EventArgs e)
        {
            // EnabledChanged is raised by the framework. Showing the error here keeps an exception
            // from escaping into the message loop.
            try
            {
                // The group box title is not greyed out automatically when the control is
                // disabled, so its colour follows Enabled here.
                _gboxContent.TitleColor = Enabled ? Color.Black : Color.DarkGray;
            }
            catch(Exception exc)
            {
                // when something happens that we get informed by message box
                LogHelper.ShowError(exc);
            }
        }


        /// <summary> Collect data and store it internally. </summary>
        public override void CollectData()
        {
            // font style
            _data.FontStyle = _styleControl.FontStyle;

            // font size
            _data.Size = _ftSizeControl.CurrentFontSize;

            // font name
            _data.Name = _fntChooseController.CurrentFontName;
            
            // font color
            UIControlHelper.CollectColorData(_data.Color,
                                             _btnColor,
                                             _btnAlpha);
        }

        /// <summary>  collects the current ui settings in a <see cref="FontSettings"/> object </summary>
        protected override void CollectTransientData()
        {
            // font style
            _dataTransient.FontStyle = _styleControl.FontStyle;

            // font size
            _dataTransient.Size = _ftSizeControl.TransientFontSize;

            // font name
            _dataTransient.Name = _fntChooseController.TransientFontName;

            // font color
            UIControlHelper.CollectTransientColorData(_dataTransient.Color,
                                                      _btnColor,
                                                      _btnAlpha);
        }

        /// <summary> Updates the UI controls, but doesn't issue any event.
        /// Nor does it collect any data.
        /// This method is only called when new external data has been set into this UI,
        /// e.g. when user has clicked on another <see cref="IShape"/> on the canvas. </summary>
        protected override void UpdateUI()
        {
            // temporarily save old _changedByCode flag
            bool bChangedByCodeFlag = _changedByCode;

            // set flag temporarily to true (prevents event raising)
            _changedByCode = true;

            // try-finally in order to be absolutely sure to restore old _changedByCode flag
            try
            {   
                // font style
                _styleControl.FontStyle = _data.FontStyle;
                
                // font size
                _ftSizeControl.CurrentFontSize = _data.Size;
                
                // font name
                _fntChooseController.CurrentFontName = _data.Name;
                
                // font color
                UIControlHelper.UpdateColorAndAlphaButtons(_data.Color, _btnColor, _btnAlpha);
            }
            finally
            {
                // restore old _changedByCode flag
                _changedByCode = bChangedByCodeFlag;
            }
        }

        /// <summary> Clear the dirty state of this ui part. </summary>
        public override void Clear()
        {
            // set dirty flag to false
            _isDirty = false;

            // reset the data
            _data.Reset();

            // reset last changed property
            _lastChangedProperty = ShapeElementaryPropertyType.None;

            // update ui
            UpdateUI();
        }


        /// <summary> This method tries to determine, which ui control has been changed.
        /// The sender object is determined. We have this information because we have
        /// registered individual event listeners for each ui control. </summary>
        /// <param name="sender"> The object that has sent a data change event </param>
        protected override void PreprocessDataChangeEvent(Object sender)
        {
            // Committed and preview changes both update LastChangedProperty. After a preview it
            // already names the previewed property, even before anything is committed.
            DetermineLastChangedProperty(sender);
        }

        /// <summary> This method tries to determine, which ui control has been changed.
        /// The sender object is determined. We have this information because we have
        /// registered individual event listeners for each ui control. </summary>
        /// <param name="sender"> The object that has sent a data change event </param>
        protected override void PreprocessTransientDataChangeEvent(Object sender)
        {            
            // Uses the same mapping as committed changes, so a caller reading LastChangedProperty
            // cannot tell whether the change was a preview or a commit.
            DetermineLastChangedProperty(sender);
        }

        /// <summary> honestly copy the settings from a <see cref="FontSettings"/>
        /// object to the internal data </summary>
        /// <param name="data"> object whose settings shall be taken </param>
        public void UpdateData(FontSettings data)
        {
            // adopt data
            _data.CopyFrom(data);

            // adopt data also for transient data
            _dataTransient.CopyFrom(data);

            // update ui
            UpdateUI();
        }

        /// <summary> overwrites a <see cref="FontSettings"/> object
        /// with the values of the internal settings data </summary>
        /// <param name="data"> object to receive settings of internal data </param>
        public void GetData(FontSettings data)
        {
            // A null argument is silently ignored. The values are copied into the caller's object,
            // so the internal settings object is never handed out and cannot be changed from
            // outside.
            if(data != null)
            {
                // copies the data
                data.CopyFrom(_data);
            }
        }

        /// <summary> overwrites a <see cref="FontSettings"/> object
        /// with the values of the internal transient settings data </summary>
        /// <param name="data"> object to receive settings of internal data </param>
        public void GetTransientData(FontSettings data)
        {
            // Behaves like GetData but copies the preview values. Right after UpdateData both give
            // the same result, because UpdateData loads both objects from the same source.
            if(data != null)
            {
                // copies the data
                data.CopyFrom(_dataTransient);
            }
        }

        /// <summary> Forces the font combo box to iterate over all 
        /// fonts installed on the system and create one ComboBox item
        /// for each font family that is found </summary>
        public void RefreshFontItems()
        {
            // refresh the font items also from code
            _comboBoxFonts.Populate();
        }

        /// <summary> Determine last changed property (from ourselves) </summary>
        /// <param name="sender"> The object that has sent an event </param>
        private void DetermineLastChangedProperty(Object sender)
        {
            // The sender is matched by reference against the controllers and buttons this control
            // created or owns. That is why InitMembers subscribes each widget individually instead
            // of relaying events through one shared source.
            if(sender == _fntChooseController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.FontName;
            }
            else if(sender == _ftSizeControl)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.FontSize;
            }
            else if(sender == _styleControl)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.FontStyle;
            }
            else if(sender == _btnColor || sender == _btnAlpha)
            {
                // Colour and transparency are stored together in one colour value of the font
                // settings, so a change from either button is reported as FontColor.
                _lastChangedProperty = ShapeElementaryPropertyType.FontColor;
            }
            else
            {
                // A sender that is none of the known widgets resets the value to None rather than
                // keeping the previous one. LastChangedProperty therefore never names a property
                // that the most recent event did not touch.
                _lastChangedProperty = ShapeElementaryPropertyType.None;
            }
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This work runs only on an explicit Dispose, not on the finalizer path. Managed
            // objects must not be touched from a finalizer.
            if (disposing && (components != null))
            {
                // unregister event listener before disposing the components 
                _fntChooseController.UnregisterEventListeners();

                // The font controller unregisters its listeners first, so it stops reacting to the
                // combo box before the contained controls are disposed.
                components.Dispose();
            }

            // Always called, whatever the value of disposing, so the base class can release its
            // own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSettingsControl));
            this._gboxContent = new minoTec.Utility.RibbonGroupBox();
            this._btnAlpha = new minoTec.Utility.SelectAlphaButton();
            this._btnStyleStrikeout = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleUnderline = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleItalic = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleBold = new minoTec.Utility.RibbonMenuButton();
            this._btnColor = new minoTec.Utility.SelectColorButton();
            this._comboBoxFontSize = new minoTec.Utility.CustomComboBox();
            this._comboBoxFonts = new minoTec.Utility.FontComboBox();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._gboxContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gboxContent
            // 
            this._gboxContent.BackColor = System.Drawing.Color.Transparent;
            this._gboxContent.BorderColor = System.Drawing.Color.DarkGray;
            this._gboxContent.Controls.Add(this._btnAlpha);
            this._gboxContent.Controls.Add(this._btnStyleStrikeout);
            this._gboxContent.Controls.Add(this._btnStyleUnderline);
            this._gboxContent.Controls.Add(this._btnStyleItalic);
            this._gboxContent.Controls.Add(this._btnStyleBold);
            this._gboxContent.Controls.Add(this._btnColor);
            this._gboxContent.Controls.Add(this._comboBoxFontSize);
            this._gboxContent.Controls.Add(this._comboBoxFonts);
            resources.ApplyResources(this._gboxContent, "_gboxContent");
            this._gboxContent.Name = "_gboxContent";
            this._gboxContent.Radius = 0;
            this._gboxContent.Title = "Font";
            this._gboxContent.TitleBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._gboxContent.TitleBarHeight = 18;
            this._gboxContent.TitlePositionX = 5;
            // 
            // _btnAlpha
            // 
            this._btnAlpha.AlphaValue = 255;
            this._btnAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnAlpha.ImageOffsetX = 3;
            this._btnAlpha.ImageOffsetY = 0;
            this._btnAlpha.IsPressed = false;
            this._btnAlpha.KeepPress = false;
            this._btnAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlpha.Name = "_btnAlpha";
            this._btnAlpha.Radius = 6;
            this._btnAlpha.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnAlpha.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlpha.SplitDistance = 13;
            this._btnAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnAlpha, resources.GetString("_btnAlpha.ToolTip"));
            this._btnAlpha.UseVisualStyleBackColor = true;
            // 
            // _btnStyleStrikeout
            // 
            this._btnStyleStrikeout.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnStyleStrikeout.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleStrikeout.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleStrikeout.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleStrikeout.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleStrikeout.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleStrikeout.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleStrikeout.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleStrikeout.DropDownControl = null;
            this._btnStyleStrikeout.FadingSpeed = 20;
            this._btnStyleStrikeout.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnStyleStrikeout, "_btnStyleStrikeout");
            this._btnStyleStrikeout.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleStrikeout.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Right;
            this._btnStyleStrikeout.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleStrikeout.ImageOffsetX = 2;
            this._btnStyleStrikeout.ImageOffsetY = 3;
            this._btnStyleStrikeout.IsPressed = false;
            this._btnStyleStrikeout.KeepPress = true;
            this._btnStyleStrikeout.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.Name = "_btnStyleStrikeout";
            this._btnStyleStrikeout.Radius = 8;
            this._btnStyleStrikeout.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnStyleStrikeout.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleStrikeout.SplitDistance = 0;
            this._btnStyleStrikeout.Title = "";
            this._toolTip.SetToolTip(this._btnStyleStrikeout, resources.GetString("_btnStyleStrikeout.ToolTip"));
            this._btnStyleStrikeout.UseVisualStyleBackColor = true;
            // 
            // _btnStyleUnderline
            // 
            this._btnStyleUnderline.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnStyleUnderline.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleUnderline.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleUnderline.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleUnderline.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleUnderline.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleUnderline.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleUnderline.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleUnderline.DropDownControl = null;
            this._btnStyleUnderline.FadingSpeed = 20;
            this._btnStyleUnderline.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnStyleUnderline, "_btnStyleUnderline");
            this._btnStyleUnderline.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleUnderline.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleUnderline.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleUnderline.ImageOffsetX = 2;
            this._btnStyleUnderline.ImageOffsetY = 3;
            this._btnStyleUnderline.IsPressed = false;
            this._btnStyleUnderline.KeepPress = true;
            this._btnStyleUnderline.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.Name = "_btnStyleUnderline";
            this._btnStyleUnderline.Radius = 8;
            this._btnStyleUnderline.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnStyleUnderline.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleUnderline.SplitDistance = 0;
            this._btnStyleUnderline.Title = "";
            this._toolTip.SetToolTip(this._btnStyleUnderline, resources.GetString("_btnStyleUnderline.ToolTip"));
            this._btnStyleUnderline.UseVisualStyleBackColor = true;
            // 
            // _btnStyleItalic
            // 
            this._btnStyleItalic.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnStyleItalic.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleItalic.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleItalic.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleItalic.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleItalic.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleItalic.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleItalic.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleItalic.DropDownControl = null;
            this._btnStyleItalic.FadingSpeed = 20;
            this._btnStyleItalic.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnStyleItalic, "_btnStyleItalic");
            this._btnStyleItalic.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleItalic.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleItalic.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleItalic.ImageOffsetX = 2;
            this._btnStyleItalic.ImageOffsetY = 3;
            this._btnStyleItalic.IsPressed = false;
            this._btnStyleItalic.KeepPress = true;
            this._btnStyleItalic.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.Name = "_btnStyleItalic";
            this._btnStyleItalic.Radius = 8;
            this._btnStyleItalic.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnStyleItalic.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleItalic.SplitDistance = 0;
            this._btnStyleItalic.Title = "";
            this._toolTip.SetToolTip(this._btnStyleItalic, resources.GetString("_btnStyleItalic.ToolTip"));
            this._btnStyleItalic.UseVisualStyleBackColor = true;
            // 
            // _btnStyleBold
            // 
            this._btnStyleBold.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnStyleBold.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleBold.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleBold.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleBold.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleBold.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleBold.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleBold.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleBold.DropDownControl = null;
            this._btnStyleBold.FadingSpeed = 20;
            this._btnStyleBold.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnStyleBold, "_btnStyleBold");
            this._btnStyleBold.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleBold.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Left;
            this._btnStyleBold.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleBold.ImageOffsetX = 2;
            this._btnStyleBold.ImageOffsetY = 3;
            this._btnStyleBold.IsPressed = false;
            this._btnStyleBold.KeepPress = true;
            this._btnStyleBold.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleBold.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleBold.Name = "_btnStyleBold";
            this._btnStyleBold.Radius = 8;
            this._btnStyleBold.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnStyleBold.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleBold.SplitDistance = 0;
            this._btnStyleBold.Title = "";
            this._toolTip.SetToolTip(this._btnStyleBold, resources.GetString("_btnStyleBold.ToolTip"));
            this._btnStyleBold.UseVisualStyleBackColor = true;
            // 
            // _btnColor
            // 
            this._btnColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnColor.BackColor = System.Drawing.Color.Transparent;
            this._btnColor.ColorBarHeight = 3;
            this._btnColor.ColorBarLeft = 4;
            this._btnColor.ColorBarTop = 15;
            this._btnColor.ColorBarWidth = 14;
            this._btnColor.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnColor.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnColor.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnColor.CurrentColor = System.Drawing.Color.Black;
            this._btnColor.FadingSpeed = 35;
            this._btnColor.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnColor, "_btnColor");
            this._btnColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = false;
            this._btnColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnColor.ImageOffsetX = 4;
            this._btnColor.ImageOffsetY = -2;
            this._btnColor.IsPressed = false;
            this._btnColor.KeepPress = false;
            this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColor.Name = "_btnColor";
            this._btnColor.NoColorOptionCaption = "No Color";
            this._btnColor.Radius = 6;
            this._btnColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnColor.SplitDistance = 13;
            this._btnColor.Title = "";
            this._toolTip.SetToolTip(this._btnColor, resources.GetString("_btnColor.ToolTip"));
            this._btnColor.UseVisualStyleBackColor = true;
            // 
            // _comboBoxFontSize
            // 
            this._comboBoxFontSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._comboBoxFontSize.FormattingEnabled = true;
            resources.ApplyResources(this._comboBoxFontSize, "_comboBoxFontSize");
            this._comboBoxFontSize.Name = "_comboBoxFontSize";
            // 
            // _comboBoxFonts
            // 
            this._comboBoxFonts.DisplayMember = "Text";
            this._comboBoxFonts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._comboBoxFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboBoxFonts, "_comboBoxFonts");
            this._comboBoxFonts.FormattingEnabled = true;
            this._comboBoxFonts.Name = "_comboBoxFonts";
            this._comboBoxFonts.SampleFontSize = 11;
            this._comboBoxFonts.UserClickOnUnselectableItem = false;
            this._comboBoxFonts.ValueMember = "Value";
            // 
            // FontSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._gboxContent);
            this.Name = "FontSettingsControl";
            this.EnabledChanged += new System.EventHandler(this.FontSettingsControl_EnabledChanged);
            this._gboxContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RibbonGroupBox _gboxContent;
        private CustomComboBox _comboBoxFontSize;                
        private RibbonMenuButton _btnStyleStrikeout;
        private RibbonMenuButton _btnStyleUnderline;
        private RibbonMenuButton _btnStyleItalic;
        private RibbonMenuButton _btnStyleBold;

        private System.Windows.Forms.ToolTip _toolTip;

        private SelectColorButton _btnColor;

        private FontComboBox _comboBoxFonts;

        private SelectAlphaButton _btnAlpha;

        private System.ComponentModel.IContainer components;
    }
}
