namespace minoTec.Domain
{
    partial class FormConfigNumberStamps
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigNumberStamps));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnReset = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlShapeProperty = new System.Windows.Forms.Panel();
            this._tabControlShapeProperty = new System.Windows.Forms.TabControl();
            this._tabPageText = new System.Windows.Forms.TabPage();
            this._ucTextSettings = new minoTec.Controls.UCTextSettings();
            this._tabPageFont = new System.Windows.Forms.TabPage();
            this._ucFontSettings = new minoTec.Controls.UCFontSettings();
            this._tabPageFill = new System.Windows.Forms.TabPage();
            this._ucFillSettings = new minoTec.Controls.UCFillSettings();
            this._tabPageLine = new System.Windows.Forms.TabPage();
            this._ucLineSettings = new minoTec.Controls.UCLineSettings();
            this._tabPageShadow = new System.Windows.Forms.TabPage();
            this._ucShadowSettings = new minoTec.Controls.UCShadowSettings();
            this._pnlLeft = new System.Windows.Forms.Panel();
            this._gboxNumber = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this._btnSecondLevelNumbering = new minoTec.Utility.DropDownButton();
            this._spinNextNumber = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._spinStartNumber = new System.Windows.Forms.NumericUpDown();
            this._lblStartNumber = new System.Windows.Forms.Label();
            this._gboxShape = new System.Windows.Forms.GroupBox();
            this._linkControl = new minoTec.Controls.LinkControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._btnChooseShape = new System.Windows.Forms.Button();
            this._spinRotation = new System.Windows.Forms.NumericUpDown();
            this._angleControl = new minoTec.Utility.AngleControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._cboxShapeType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._spinHeight = new System.Windows.Forms.NumericUpDown();
            this._lblSize = new System.Windows.Forms.Label();
            this._spinWidth = new System.Windows.Forms.NumericUpDown();
            this._gboxPreview = new System.Windows.Forms.GroupBox();
            this._ucSingleShapeView = new minoTec.Controls.UCSingleShapeView();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._pnlBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlShapeProperty.SuspendLayout();
            this._tabControlShapeProperty.SuspendLayout();
            this._tabPageText.SuspendLayout();
            this._tabPageFont.SuspendLayout();
            this._tabPageFill.SuspendLayout();
            this._tabPageLine.SuspendLayout();
            this._tabPageShadow.SuspendLayout();
            this._pnlLeft.SuspendLayout();
            this._gboxNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinNextNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinStartNumber)).BeginInit();
            this._gboxShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinWidth)).BeginInit();
            this._gboxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnReset);
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnReset
            // 
            this._btnReset.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.Name = "_btnReset";
            this._toolTip.SetToolTip(this._btnReset, resources.GetString("_btnReset.ToolTip"));
            this._btnReset.UseVisualStyleBackColor = true;
            this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._pnlShapeProperty);
            this._pnlMain.Controls.Add(this._pnlLeft);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlShapeProperty
            // 
            this._pnlShapeProperty.Controls.Add(this._tabControlShapeProperty);
            resources.ApplyResources(this._pnlShapeProperty, "_pnlShapeProperty");
            this._pnlShapeProperty.Name = "_pnlShapeProperty";
            // 
            // _tabControlShapeProperty
            // 
            this._tabControlShapeProperty.Controls.Add(this._tabPageText);
            this._tabControlShapeProperty.Controls.Add(this._tabPageFont);
            this._tabControlShapeProperty.Controls.Add(this._tabPageFill);
            this._tabControlShapeProperty.Controls.Add(this._tabPageLine);
            this._tabControlShapeProperty.Controls.Add(this._tabPageShadow);
            resources.ApplyResources(this._tabControlShapeProperty, "_tabControlShapeProperty");
            this._tabControlShapeProperty.Name = "_tabControlShapeProperty";
            this._tabControlShapeProperty.SelectedIndex = 0;
            // 
            // _tabPageText
            // 
            this._tabPageText.Controls.Add(this._ucTextSettings);
            resources.ApplyResources(this._tabPageText, "_tabPageText");
            this._tabPageText.Name = "_tabPageText";
            this._tabPageText.UseVisualStyleBackColor = true;
            // 
            // _ucTextSettings
            // 
            resources.ApplyResources(this._ucTextSettings, "_ucTextSettings");
            this._ucTextSettings.IsDirty = false;
            this._ucTextSettings.Name = "_ucTextSettings";
            this._ucTextSettings.SpecialSymbolButtonVisible = false;
            this._ucTextSettings.VariableButtonVisible = false;
            // 
            // _tabPageFont
            // 
            this._tabPageFont.Controls.Add(this._ucFontSettings);
            resources.ApplyResources(this._tabPageFont, "_tabPageFont");
            this._tabPageFont.Name = "_tabPageFont";
            this._tabPageFont.UseVisualStyleBackColor = true;
            // 
            // _ucFontSettings
            // 
            resources.ApplyResources(this._ucFontSettings, "_ucFontSettings");
            this._ucFontSettings.IsDirty = false;
            this._ucFontSettings.Name = "_ucFontSettings";
            // 
            // _tabPageFill
            // 
            this._tabPageFill.Controls.Add(this._ucFillSettings);
            resources.ApplyResources(this._tabPageFill, "_tabPageFill");
            this._tabPageFill.Name = "_tabPageFill";
            this._tabPageFill.UseVisualStyleBackColor = true;
            // 
            // _ucFillSettings
            // 
            resources.ApplyResources(this._ucFillSettings, "_ucFillSettings");
            this._ucFillSettings.IsDirty = false;
            this._ucFillSettings.Name = "_ucFillSettings";
            // 
            // _tabPageLine
            // 
            this._tabPageLine.Controls.Add(this._ucLineSettings);
            resources.ApplyResources(this._tabPageLine, "_tabPageLine");
            this._tabPageLine.Name = "_tabPageLine";
            this._tabPageLine.UseVisualStyleBackColor = true;
            // 
            // _ucLineSettings
            // 
            resources.ApplyResources(this._ucLineSettings, "_ucLineSettings");
            this._ucLineSettings.IsDirty = false;
            this._ucLineSettings.Name = "_ucLineSettings";
            // 
            // _tabPageShadow
            // 
            this._tabPageShadow.Controls.Add(this._ucShadowSettings);
            resources.ApplyResources(this._tabPageShadow, "_tabPageShadow");
            this._tabPageShadow.Name = "_tabPageShadow";
            this._tabPageShadow.UseVisualStyleBackColor = true;
            // 
            // _ucShadowSettings
            // 
            resources.ApplyResources(this._ucShadowSettings, "_ucShadowSettings");
            this._ucShadowSettings.IsDirty = false;
            this._ucShadowSettings.Name = "_ucShadowSettings";
            // 
            // _pnlLeft
            // 
            this._pnlLeft.Controls.Add(this._gboxNumber);
            this._pnlLeft.Controls.Add(this._gboxShape);
            this._pnlLeft.Controls.Add(this._gboxPreview);
            resources.ApplyResources(this._pnlLeft, "_pnlLeft");
            this._pnlLeft.Name = "_pnlLeft";
            // 
            // _gboxNumber
            // 
            this._gboxNumber.Controls.Add(this.label7);
            this._gboxNumber.Controls.Add(this._btnSecondLevelNumbering);
            this._gboxNumber.Controls.Add(this._spinNextNumber);
            this._gboxNumber.Controls.Add(this.label4);
            this._gboxNumber.Controls.Add(this._spinStartNumber);
            this._gboxNumber.Controls.Add(this._lblStartNumber);
            resources.ApplyResources(this._gboxNumber, "_gboxNumber");
            this._gboxNumber.Name = "_gboxNumber";
            this._gboxNumber.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _btnSecondLevelNumbering
            // 
            this._btnSecondLevelNumbering.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnSecondLevelNumbering.BackColor = System.Drawing.Color.Transparent;
            this._btnSecondLevelNumbering.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnSecondLevelNumbering.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnSecondLevelNumbering.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnSecondLevelNumbering.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnSecondLevelNumbering.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnSecondLevelNumbering.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnSecondLevelNumbering.CurrentData = null;
            this._btnSecondLevelNumbering.DropDownControl = null;
            this._btnSecondLevelNumbering.FadingSpeed = 35;
            this._btnSecondLevelNumbering.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnSecondLevelNumbering, "_btnSecondLevelNumbering");
            this._btnSecondLevelNumbering.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnSecondLevelNumbering.Image = global::minoTec.Domain.Properties.Resources.Numbering2Level;
            this._btnSecondLevelNumbering.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnSecondLevelNumbering.ImageOffsetX = 3;
            this._btnSecondLevelNumbering.ImageOffsetY = 0;
            this._btnSecondLevelNumbering.IsPressed = false;
            this._btnSecondLevelNumbering.KeepPress = false;
            this._btnSecondLevelNumbering.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnSecondLevelNumbering.MenuPadding = new System.Windows.Forms.Padding(8, 2, 1, 2);
            this._btnSecondLevelNumbering.MenuPos = new System.Drawing.Point(0, 0);
            this._btnSecondLevelNumbering.Name = "_btnSecondLevelNumbering";
            this._btnSecondLevelNumbering.Radius = 6;
            this._btnSecondLevelNumbering.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnSecondLevelNumbering.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnSecondLevelNumbering.SplitDistance = 13;
            this._btnSecondLevelNumbering.Title = "";
            this._toolTip.SetToolTip(this._btnSecondLevelNumbering, resources.GetString("_btnSecondLevelNumbering.ToolTip"));
            this._btnSecondLevelNumbering.UseVisualStyleBackColor = true;
            // 
            // _spinNextNumber
            // 
            resources.ApplyResources(this._spinNextNumber, "_spinNextNumber");
            this._spinNextNumber.Name = "_spinNextNumber";
            this._spinNextNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinNextNumber.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _spinStartNumber
            // 
            resources.ApplyResources(this._spinStartNumber, "_spinStartNumber");
            this._spinStartNumber.Name = "_spinStartNumber";
            this._spinStartNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinStartNumber.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblStartNumber
            // 
            resources.ApplyResources(this._lblStartNumber, "_lblStartNumber");
            this._lblStartNumber.Name = "_lblStartNumber";
            // 
            // _gboxShape
            // 
            this._gboxShape.Controls.Add(this._linkControl);
            this._gboxShape.Controls.Add(this.label6);
            this._gboxShape.Controls.Add(this.label5);
            this._gboxShape.Controls.Add(this._btnChooseShape);
            this._gboxShape.Controls.Add(this._spinRotation);
            this._gboxShape.Controls.Add(this._angleControl);
            this._gboxShape.Controls.Add(this.label3);
            this._gboxShape.Controls.Add(this.label2);
            this._gboxShape.Controls.Add(this._cboxShapeType);
            this._gboxShape.Controls.Add(this.label1);
            this._gboxShape.Controls.Add(this._spinHeight);
            this._gboxShape.Controls.Add(this._lblSize);
            this._gboxShape.Controls.Add(this._spinWidth);
            resources.ApplyResources(this._gboxShape, "_gboxShape");
            this._gboxShape.Name = "_gboxShape";
            this._gboxShape.TabStop = false;
            // 
            // _linkControl
            // 
            this._linkControl.Cursor = System.Windows.Forms.Cursors.Default;
            this._linkControl.IsLinked = false;
            this._linkControl.LineColor = System.Drawing.Color.FromArgb(51, 122, 183);
            this._linkControl.LineHorizontalMargin = 0;
            this._linkControl.LineVerticalMargin = 3;
            this._linkControl.LinkLineDirection = minoTec.Interface.LinkLineDirection.ToRight;
            this._linkControl.LinkLineVisible = true;
            resources.ApplyResources(this._linkControl, "_linkControl");
            this._linkControl.Name = "_linkControl";
            this._linkControl.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _btnChooseShape
            // 
            this._btnChooseShape.Image = global::minoTec.Domain.Properties.Resources.Search;
            resources.ApplyResources(this._btnChooseShape, "_btnChooseShape");
            this._btnChooseShape.Name = "_btnChooseShape";
            this._toolTip.SetToolTip(this._btnChooseShape, resources.GetString("_btnChooseShape.ToolTip"));
            this._btnChooseShape.UseVisualStyleBackColor = true;
            this._btnChooseShape.Click += new System.EventHandler(this._btnChooseShape_Click);
            // 
            // _spinRotation
            // 
            resources.ApplyResources(this._spinRotation, "_spinRotation");
            this._spinRotation.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this._spinRotation.Name = "_spinRotation";
            this._spinRotation.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _angleControl
            // 
            this._angleControl.Angle = 0D;
            this._angleControl.LineColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this._angleControl, "_angleControl");
            this._angleControl.Name = "_angleControl";
            this._angleControl.PointerColor = System.Drawing.Color.Red;
            this._angleControl.PointerRadius = 4F;
            this._angleControl.UseIntegerAngleOnly = true;
            this._angleControl.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _cboxShapeType
            // 
            this._cboxShapeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxShapeType.FormattingEnabled = true;
            resources.ApplyResources(this._cboxShapeType, "_cboxShapeType");
            this._cboxShapeType.Name = "_cboxShapeType";
            this._cboxShapeType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _spinHeight
            // 
            this._spinHeight.DecimalPlaces = 2;
            resources.ApplyResources(this._spinHeight, "_spinHeight");
            this._spinHeight.Name = "_spinHeight";
            this._spinHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblSize
            // 
            resources.ApplyResources(this._lblSize, "_lblSize");
            this._lblSize.Name = "_lblSize";
            // 
            // _spinWidth
            // 
            this._spinWidth.DecimalPlaces = 2;
            resources.ApplyResources(this._spinWidth, "_spinWidth");
            this._spinWidth.Name = "_spinWidth";
            this._spinWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinWidth.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxPreview
            // 
            resources.ApplyResources(this._gboxPreview, "_gboxPreview");
            this._gboxPreview.Controls.Add(this._ucSingleShapeView);
            this._gboxPreview.Name = "_gboxPreview";
            this._gboxPreview.TabStop = false;
            // 
            // _ucSingleShapeView
            // 
            this._ucSingleShapeView.AutoZoom = true;
            this._ucSingleShapeView.BackColor = System.Drawing.Color.White;
            this._ucSingleShapeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._ucSingleShapeView, "_ucSingleShapeView");
            this._ucSingleShapeView.Name = "_ucSingleShapeView";
            // 
            // FormConfigNumberStamps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigNumberStamps";
            this.Load += new System.EventHandler(this.FormConfigNumberStamps_Load);
            this.Resize += new System.EventHandler(this.FormConfigNumberStamps_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlShapeProperty.ResumeLayout(false);
            this._tabControlShapeProperty.ResumeLayout(false);
            this._tabPageText.ResumeLayout(false);
            this._tabPageFont.ResumeLayout(false);
            this._tabPageFill.ResumeLayout(false);
            this._tabPageLine.ResumeLayout(false);
            this._tabPageShadow.ResumeLayout(false);
            this._pnlLeft.ResumeLayout(false);
            this._gboxNumber.ResumeLayout(false);
            this._gboxNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinNextNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinStartNumber)).EndInit();
            this._gboxShape.ResumeLayout(false);
            this._gboxShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinWidth)).EndInit();
            this._gboxPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Label _lblStartNumber;
        private System.Windows.Forms.Label _lblSize;
        private System.Windows.Forms.GroupBox _gboxPreview;
        private System.Windows.Forms.NumericUpDown _spinStartNumber;
        private System.Windows.Forms.GroupBox _gboxNumber;
        private System.Windows.Forms.NumericUpDown _spinHeight;
        private System.Windows.Forms.NumericUpDown _spinWidth;
        private System.Windows.Forms.Panel _pnlShapeProperty;
        private System.Windows.Forms.TabControl _tabControlShapeProperty;
        private System.Windows.Forms.TabPage _tabPageText;
        private System.Windows.Forms.TabPage _tabPageFont;
        private System.Windows.Forms.GroupBox _gboxShape;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _cboxShapeType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel _pnlLeft;
        private minoTec.Controls.UCTextSettings _ucTextSettings;
        private minoTec.Controls.UCFontSettings _ucFontSettings;
        private System.Windows.Forms.TabPage _tabPageFill;
        private minoTec.Controls.UCFillSettings _ucFillSettings;
        private System.Windows.Forms.TabPage _tabPageLine;
        private minoTec.Controls.UCLineSettings _ucLineSettings;
        private System.Windows.Forms.TabPage _tabPageShadow;
        private minoTec.Controls.UCShadowSettings _ucShadowSettings;
        private minoTec.Controls.UCSingleShapeView _ucSingleShapeView;
        private minoTec.Utility.AngleControl _angleControl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button _btnReset;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.NumericUpDown _spinRotation;
        private System.Windows.Forms.NumericUpDown _spinNextNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btnChooseShape;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private minoTec.Utility.DropDownButton _btnSecondLevelNumbering;
        private System.Windows.Forms.Label label7;
        private minoTec.Controls.LinkControl _linkControl;
    }
}
