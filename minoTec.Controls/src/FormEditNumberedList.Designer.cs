using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Editor;

namespace minoTec.Controls
{
    partial class FormEditNumberedList
    {
        private const string NormalStyleString = "1, 2, 3, ...";
        private const string AlphabeticStyleString = "a, b, c, ...";
        private const string RomanStyleString = "i, ii, iii, ...";
        private const string ChineseStyleString = "一, 二, 三, ...";

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_styleControl != null)
                {
                    _styleControl.DataChanged -= OnDataChanged;
                }

                if (_fntChooseController != null)
                {
                    _fntChooseController.UnregisterEventListeners();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditNumberedList));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAddToList = new System.Windows.Forms.ToolStripButton();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._lblStyle = new System.Windows.Forms.Label();
            this._cboxNumberStyle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._txtAppendix = new System.Windows.Forms.TextBox();
            this._txtPrefix = new System.Windows.Forms.TextBox();
            this._gboxFontSettings = new System.Windows.Forms.GroupBox();
            this._comboBoxFonts = new minoTec.Utility.FontComboBox();
            this._btnStyleStrikeout = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleUnderline = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleItalic = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleBold = new minoTec.Utility.RibbonMenuButton();
            this._btnAlpha = new minoTec.Utility.SelectAlphaButton();
            this._btnColor = new minoTec.Utility.SelectColorButton();
            this._cboxCustomFontSettings = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this._spinFontFactor = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._cboxUpperCase = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this._spinSpacing = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._spinVerticalPosition = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._gboxPosition = new System.Windows.Forms.GroupBox();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageBasic = new System.Windows.Forms.TabPage();
            this._tabPageAdvanced = new System.Windows.Forms.TabPage();
            this._pnlBottom.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._gboxFontSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinFontFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalPosition)).BeginInit();
            this._gboxPosition.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageBasic.SuspendLayout();
            this._tabPageAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._pnlButtons);
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            this._pnlBottom.Name = "_pnlBottom";
            this._toolTip.SetToolTip(this._pnlBottom, resources.GetString("_pnlBottom.ToolTip"));
            // 
            // _pnlButtons
            // 
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Controls.Add(this._toolStrip);
            this._pnlButtons.Name = "_pnlButtons";
            this._toolTip.SetToolTip(this._pnlButtons, resources.GetString("_pnlButtons.ToolTip"));
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAddToList});
            this._toolStrip.Name = "_toolStrip";
            this._toolTip.SetToolTip(this._toolStrip, resources.GetString("_toolStrip.ToolTip"));
            // 
            // _btnAddToList
            // 
            resources.ApplyResources(this._btnAddToList, "_btnAddToList");
            this._btnAddToList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAddToList.Image = global::minoTec.Controls.Properties.Resources.floppy_disk_add;
            this._btnAddToList.Name = "_btnAddToList";
            this._btnAddToList.Click += new System.EventHandler(this._btnAddToList_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._toolTip.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Name = "_btnOK";
            this._toolTip.SetToolTip(this._btnOK, resources.GetString("_btnOK.ToolTip"));
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _lblStyle
            // 
            resources.ApplyResources(this._lblStyle, "_lblStyle");
            this._lblStyle.Name = "_lblStyle";
            this._toolTip.SetToolTip(this._lblStyle, resources.GetString("_lblStyle.ToolTip"));
            // 
            // _cboxNumberStyle
            // 
            resources.ApplyResources(this._cboxNumberStyle, "_cboxNumberStyle");
            this._cboxNumberStyle.FormattingEnabled = true;
            this._cboxNumberStyle.Name = "_cboxNumberStyle";
            this._toolTip.SetToolTip(this._cboxNumberStyle, resources.GetString("_cboxNumberStyle.ToolTip"));
            this._cboxNumberStyle.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this._toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this._toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // _txtAppendix
            // 
            resources.ApplyResources(this._txtAppendix, "_txtAppendix");
            this._txtAppendix.Name = "_txtAppendix";
            this._toolTip.SetToolTip(this._txtAppendix, resources.GetString("_txtAppendix.ToolTip"));
            this._txtAppendix.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _txtPrefix
            // 
            resources.ApplyResources(this._txtPrefix, "_txtPrefix");
            this._txtPrefix.Name = "_txtPrefix";
            this._toolTip.SetToolTip(this._txtPrefix, resources.GetString("_txtPrefix.ToolTip"));
            this._txtPrefix.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxFontSettings
            // 
            resources.ApplyResources(this._gboxFontSettings, "_gboxFontSettings");
            this._gboxFontSettings.Controls.Add(this._comboBoxFonts);
            this._gboxFontSettings.Controls.Add(this._btnStyleStrikeout);
            this._gboxFontSettings.Controls.Add(this._btnStyleUnderline);
            this._gboxFontSettings.Controls.Add(this._btnStyleItalic);
            this._gboxFontSettings.Controls.Add(this._btnStyleBold);
            this._gboxFontSettings.Controls.Add(this._btnAlpha);
            this._gboxFontSettings.Controls.Add(this._btnColor);
            this._gboxFontSettings.Name = "_gboxFontSettings";
            this._gboxFontSettings.TabStop = false;
            this._toolTip.SetToolTip(this._gboxFontSettings, resources.GetString("_gboxFontSettings.ToolTip"));
            // 
            // _comboBoxFonts
            // 
            resources.ApplyResources(this._comboBoxFonts, "_comboBoxFonts");
            this._comboBoxFonts.DisplayMember = "Text";
            this._comboBoxFonts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._comboBoxFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxFonts.FormattingEnabled = true;
            this._comboBoxFonts.Name = "_comboBoxFonts";
            this._comboBoxFonts.SampleFontSize = 11;
            this._toolTip.SetToolTip(this._comboBoxFonts, resources.GetString("_comboBoxFonts.ToolTip"));
            this._comboBoxFonts.UserClickOnUnselectableItem = false;
            this._comboBoxFonts.ValueMember = "Value";
            // 
            // _btnStyleStrikeout
            // 
            resources.ApplyResources(this._btnStyleStrikeout, "_btnStyleStrikeout");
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
            this._btnStyleStrikeout.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleStrikeout.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Right;
            this._btnStyleStrikeout.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnStyleStrikeout.ImageOffsetX = 2;
            this._btnStyleStrikeout.ImageOffsetY = 3;
            this._btnStyleStrikeout.IsPressed = false;
            this._btnStyleStrikeout.KeepPress = true;
            this._btnStyleStrikeout.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.Name = "_btnStyleStrikeout";
            this._btnStyleStrikeout.Radius = 8;
            this._btnStyleStrikeout.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleStrikeout.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleStrikeout.SplitDistance = 0;
            this._btnStyleStrikeout.Title = "";
            this._toolTip.SetToolTip(this._btnStyleStrikeout, resources.GetString("_btnStyleStrikeout.ToolTip"));
            this._btnStyleStrikeout.UseVisualStyleBackColor = true;
            // 
            // _btnStyleUnderline
            // 
            resources.ApplyResources(this._btnStyleUnderline, "_btnStyleUnderline");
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
            this._btnStyleUnderline.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleUnderline.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleUnderline.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnStyleUnderline.ImageOffsetX = 2;
            this._btnStyleUnderline.ImageOffsetY = 3;
            this._btnStyleUnderline.IsPressed = false;
            this._btnStyleUnderline.KeepPress = true;
            this._btnStyleUnderline.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.Name = "_btnStyleUnderline";
            this._btnStyleUnderline.Radius = 8;
            this._btnStyleUnderline.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleUnderline.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleUnderline.SplitDistance = 0;
            this._btnStyleUnderline.Title = "";
            this._toolTip.SetToolTip(this._btnStyleUnderline, resources.GetString("_btnStyleUnderline.ToolTip"));
            this._btnStyleUnderline.UseVisualStyleBackColor = true;
            // 
            // _btnStyleItalic
            // 
            resources.ApplyResources(this._btnStyleItalic, "_btnStyleItalic");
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
            this._btnStyleItalic.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleItalic.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleItalic.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnStyleItalic.ImageOffsetX = 2;
            this._btnStyleItalic.ImageOffsetY = 3;
            this._btnStyleItalic.IsPressed = false;
            this._btnStyleItalic.KeepPress = true;
            this._btnStyleItalic.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.Name = "_btnStyleItalic";
            this._btnStyleItalic.Radius = 8;
            this._btnStyleItalic.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleItalic.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleItalic.SplitDistance = 0;
            this._btnStyleItalic.Title = "";
            this._toolTip.SetToolTip(this._btnStyleItalic, resources.GetString("_btnStyleItalic.ToolTip"));
            this._btnStyleItalic.UseVisualStyleBackColor = true;
            // 
            // _btnStyleBold
            // 
            resources.ApplyResources(this._btnStyleBold, "_btnStyleBold");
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
            this._btnStyleBold.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleBold.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleBold.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnStyleBold.ImageOffsetX = 2;
            this._btnStyleBold.ImageOffsetY = 3;
            this._btnStyleBold.IsPressed = false;
            this._btnStyleBold.KeepPress = true;
            this._btnStyleBold.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleBold.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleBold.Name = "_btnStyleBold";
            this._btnStyleBold.Radius = 8;
            this._btnStyleBold.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleBold.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleBold.SplitDistance = 0;
            this._btnStyleBold.Title = "";
            this._toolTip.SetToolTip(this._btnStyleBold, resources.GetString("_btnStyleBold.ToolTip"));
            this._btnStyleBold.UseVisualStyleBackColor = true;
            // 
            // _btnAlpha
            // 
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.AlphaValue = ((byte)(255));
            this._btnAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            this._btnAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnAlpha.ImageOffsetX = 3;
            this._btnAlpha.ImageOffsetY = 0;
            this._btnAlpha.IsPressed = false;
            this._btnAlpha.KeepPress = false;
            this._btnAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlpha.Name = "_btnAlpha";
            this._btnAlpha.Radius = 6;
            this._btnAlpha.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnAlpha.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlpha.SplitDistance = 13;
            this._btnAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnAlpha, resources.GetString("_btnAlpha.ToolTip"));
            this._btnAlpha.UseVisualStyleBackColor = true;
            // 
            // _btnColor
            // 
            resources.ApplyResources(this._btnColor, "_btnColor");
            this._btnColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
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
            this._btnColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = false;
            this._btnColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnColor.ImageOffsetX = 4;
            this._btnColor.ImageOffsetY = -2;
            this._btnColor.IsPressed = false;
            this._btnColor.KeepPress = false;
            this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColor.Name = "_btnColor";
            this._btnColor.NoColorOptionCaption = "No Color";
            this._btnColor.Radius = 6;
            this._btnColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnColor.SplitDistance = 13;
            this._btnColor.Title = "";
            this._toolTip.SetToolTip(this._btnColor, resources.GetString("_btnColor.ToolTip"));
            this._btnColor.UseVisualStyleBackColor = true;
            // 
            // _cboxCustomFontSettings
            // 
            resources.ApplyResources(this._cboxCustomFontSettings, "_cboxCustomFontSettings");
            this._cboxCustomFontSettings.Name = "_cboxCustomFontSettings";
            this._toolTip.SetToolTip(this._cboxCustomFontSettings, resources.GetString("_cboxCustomFontSettings.ToolTip"));
            this._cboxCustomFontSettings.UseVisualStyleBackColor = true;
            this._cboxCustomFontSettings.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this._toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // _spinFontFactor
            // 
            resources.ApplyResources(this._spinFontFactor, "_spinFontFactor");
            this._spinFontFactor.DecimalPlaces = 2;
            this._spinFontFactor.Name = "_spinFontFactor";
            this._toolTip.SetToolTip(this._spinFontFactor, resources.GetString("_spinFontFactor.ToolTip"));
            this._spinFontFactor.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this._toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // _cboxUpperCase
            // 
            resources.ApplyResources(this._cboxUpperCase, "_cboxUpperCase");
            this._cboxUpperCase.Name = "_cboxUpperCase";
            this._toolTip.SetToolTip(this._cboxUpperCase, resources.GetString("_cboxUpperCase.ToolTip"));
            this._cboxUpperCase.UseVisualStyleBackColor = true;
            this._cboxUpperCase.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // _spinSpacing
            // 
            resources.ApplyResources(this._spinSpacing, "_spinSpacing");
            this._spinSpacing.DecimalPlaces = 2;
            this._spinSpacing.Name = "_spinSpacing";
            this._toolTip.SetToolTip(this._spinSpacing, resources.GetString("_spinSpacing.ToolTip"));
            this._spinSpacing.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this._toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // _spinVerticalPosition
            // 
            resources.ApplyResources(this._spinVerticalPosition, "_spinVerticalPosition");
            this._spinVerticalPosition.DecimalPlaces = 2;
            this._spinVerticalPosition.Name = "_spinVerticalPosition";
            this._toolTip.SetToolTip(this._spinVerticalPosition, resources.GetString("_spinVerticalPosition.ToolTip"));
            this._spinVerticalPosition.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this._toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this._toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // _gboxPosition
            // 
            resources.ApplyResources(this._gboxPosition, "_gboxPosition");
            this._gboxPosition.Controls.Add(this.label5);
            this._gboxPosition.Controls.Add(this.label7);
            this._gboxPosition.Controls.Add(this._spinFontFactor);
            this._gboxPosition.Controls.Add(this.label6);
            this._gboxPosition.Controls.Add(this.label1);
            this._gboxPosition.Controls.Add(this.label8);
            this._gboxPosition.Controls.Add(this._spinSpacing);
            this._gboxPosition.Controls.Add(this._spinVerticalPosition);
            this._gboxPosition.Controls.Add(this.label4);
            this._gboxPosition.Name = "_gboxPosition";
            this._gboxPosition.TabStop = false;
            this._toolTip.SetToolTip(this._gboxPosition, resources.GetString("_gboxPosition.ToolTip"));
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._tabControl);
            this._pnlMain.Name = "_pnlMain";
            this._toolTip.SetToolTip(this._pnlMain, resources.GetString("_pnlMain.ToolTip"));
            // 
            // _tabControl
            // 
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Controls.Add(this._tabPageBasic);
            this._tabControl.Controls.Add(this._tabPageAdvanced);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._toolTip.SetToolTip(this._tabControl, resources.GetString("_tabControl.ToolTip"));
            // 
            // _tabPageBasic
            // 
            resources.ApplyResources(this._tabPageBasic, "_tabPageBasic");
            this._tabPageBasic.Controls.Add(this._txtAppendix);
            this._tabPageBasic.Controls.Add(this._lblStyle);
            this._tabPageBasic.Controls.Add(this.label3);
            this._tabPageBasic.Controls.Add(this._txtPrefix);
            this._tabPageBasic.Controls.Add(this._cboxUpperCase);
            this._tabPageBasic.Controls.Add(this._cboxNumberStyle);
            this._tabPageBasic.Controls.Add(this.label2);
            this._tabPageBasic.Name = "_tabPageBasic";
            this._toolTip.SetToolTip(this._tabPageBasic, resources.GetString("_tabPageBasic.ToolTip"));
            this._tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // _tabPageAdvanced
            // 
            resources.ApplyResources(this._tabPageAdvanced, "_tabPageAdvanced");
            this._tabPageAdvanced.Controls.Add(this._cboxCustomFontSettings);
            this._tabPageAdvanced.Controls.Add(this._gboxPosition);
            this._tabPageAdvanced.Controls.Add(this._gboxFontSettings);
            this._tabPageAdvanced.Name = "_tabPageAdvanced";
            this._toolTip.SetToolTip(this._tabPageAdvanced, resources.GetString("_tabPageAdvanced.ToolTip"));
            this._tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditNumberedList";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FormEditNumberedList_Load);
            this._pnlBottom.ResumeLayout(false);
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._gboxFontSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinFontFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalPosition)).EndInit();
            this._gboxPosition.ResumeLayout(false);
            this._gboxPosition.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._tabPageBasic.ResumeLayout(false);
            this._tabPageBasic.PerformLayout();
            this._tabPageAdvanced.ResumeLayout(false);
            this._tabPageAdvanced.PerformLayout();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Label _lblStyle;
        private System.Windows.Forms.ComboBox _cboxNumberStyle;
        private Label label2;
        private Label label3;
        private TextBox _txtAppendix;
        private TextBox _txtPrefix;
        private GroupBox _gboxFontSettings;
        private SelectAlphaButton _btnAlpha;
        private SelectColorButton _btnColor;
        private CheckBox _cboxUpperCase;
        private Panel _pnlButtons;
        private ToolStrip _toolStrip;
        private ToolStripButton _btnAddToList;
        private Label label1;
        private NumericUpDown _spinSpacing;
        private Label label4;
        private CheckBox _cboxCustomFontSettings;
        private RibbonMenuButton _btnStyleStrikeout;
        private RibbonMenuButton _btnStyleUnderline;
        private RibbonMenuButton _btnStyleItalic;
        private RibbonMenuButton _btnStyleBold;
        private FontComboBox _comboBoxFonts;
        private ToolTip _toolTip;
        private Label label5;
        private NumericUpDown _spinFontFactor;
        private Label label6;
        private NumericUpDown _spinVerticalPosition;
        private Label label7;
        private Label label8;
        private GroupBox _gboxPosition;
        private Panel _pnlMain;
        private TabControl _tabControl;
        private TabPage _tabPageBasic;
        private TabPage _tabPageAdvanced;
    }

}
