namespace minoTec.Domain
{
    partial class FormEditLineStyle
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditLineStyle));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAddToList = new System.Windows.Forms.ToolStripButton();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._gboxPreview = new System.Windows.Forms.GroupBox();
            this._panelPreview = new System.Windows.Forms.Panel();
            this._panelName = new System.Windows.Forms.Panel();
            this._txtName = new System.Windows.Forms.TextBox();
            this._lblGradientName = new System.Windows.Forms.Label();
            this._panelLayers = new System.Windows.Forms.Panel();
            this._gboxLayers = new System.Windows.Forms.GroupBox();
            this._ucLayers = new minoTec.Controls.UCConfigItems();
            this._panelMain = new System.Windows.Forms.Panel();
            this._gboxProperties = new System.Windows.Forms.GroupBox();
            this._panelSettings = new System.Windows.Forms.Panel();
            this._tabSettings = new System.Windows.Forms.TabControl();
            this._tabPageBasic = new System.Windows.Forms.TabPage();
            this.lblPixel = new System.Windows.Forms.Label();
            this.gbColor = new System.Windows.Forms.GroupBox();
            this._lblOpacity = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this._btnLineAlpha = new minoTec.Utility.SelectAlphaButton();
            this._btnLineColor = new minoTec.Utility.SelectColorButton();
            this._spinThickness = new System.Windows.Forms.NumericUpDown();
            this.lblThickness = new System.Windows.Forms.Label();
            this._tabPageDash = new System.Windows.Forms.TabPage();
            this._dashEditor = new minoTec.Controls.LineDashEditor();
            this._tabPageTrack = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this._spinTrackOffset = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._spinTrackSpacing = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._spinTrackHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._tabPageMarkerBasic = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this._spinMarkerOffset = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this._spinMarkerSpacing = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this._gboxMarkerShape = new System.Windows.Forms.GroupBox();
            this._ucSingleShapeView = new minoTec.Controls.UCSingleShapeView();
            this._pnlMarkerShapeButtons = new System.Windows.Forms.Panel();
            this._toolStripMarkerShapes = new System.Windows.Forms.ToolStrip();
            this._btnShapeCircle = new System.Windows.Forms.ToolStripButton();
            this._btnShapeArrow = new System.Windows.Forms.ToolStripButton();
            this._btnShapeSquare = new System.Windows.Forms.ToolStripButton();
            this._btnShapeDiamond = new System.Windows.Forms.ToolStripButton();
            this._btnShapeSearch = new System.Windows.Forms.ToolStripButton();
            this._gboxSize = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._spinMarkerShapeHeight = new System.Windows.Forms.NumericUpDown();
            this._spinMarkerShapeWidth = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this._lblWidth = new System.Windows.Forms.Label();
            this._gboxRotation = new System.Windows.Forms.GroupBox();
            this._cboxMarkerRotateWithLine = new System.Windows.Forms.CheckBox();
            this._ucMarkerAngle = new minoTec.Utility.UCConfigAngle();
            this._tabPageMarkerFill = new System.Windows.Forms.TabPage();
            this._ucMarkerFillSettings = new minoTec.Controls.UCFillSettings();
            this._tabPageMarkerLine = new System.Windows.Forms.TabPage();
            this._ucMarkerLineSettings = new minoTec.Controls.UCLineSettings();
            this._panelLineType = new System.Windows.Forms.Panel();
            this._cboxBasicLineType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._panelBottom.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._gboxPreview.SuspendLayout();
            this._panelName.SuspendLayout();
            this._panelLayers.SuspendLayout();
            this._gboxLayers.SuspendLayout();
            this._panelMain.SuspendLayout();
            this._gboxProperties.SuspendLayout();
            this._panelSettings.SuspendLayout();
            this._tabSettings.SuspendLayout();
            this._tabPageBasic.SuspendLayout();
            this.gbColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinThickness)).BeginInit();
            this._tabPageDash.SuspendLayout();
            this._tabPageTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinTrackOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTrackSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTrackHeight)).BeginInit();
            this._tabPageMarkerBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerSpacing)).BeginInit();
            this._gboxMarkerShape.SuspendLayout();
            this._pnlMarkerShapeButtons.SuspendLayout();
            this._toolStripMarkerShapes.SuspendLayout();
            this._gboxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerShapeHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerShapeWidth)).BeginInit();
            this._gboxRotation.SuspendLayout();
            this._tabPageMarkerFill.SuspendLayout();
            this._tabPageMarkerLine.SuspendLayout();
            this._panelLineType.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBottom
            // 
            resources.ApplyResources(this._panelBottom, "_panelBottom");
            this._panelBottom.Controls.Add(this._pnlButtons);
            this._panelBottom.Controls.Add(this._btnCancel);
            this._panelBottom.Controls.Add(this._btnOK);
            this._panelBottom.Name = "_panelBottom";
            this._toolTip.SetToolTip(this._panelBottom, resources.GetString("_panelBottom.ToolTip"));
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
            this._btnAddToList.Image = Properties.Resources.floppy_disk_add;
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
            // _gboxPreview
            // 
            resources.ApplyResources(this._gboxPreview, "_gboxPreview");
            this._gboxPreview.Controls.Add(this._panelPreview);
            this._gboxPreview.Name = "_gboxPreview";
            this._gboxPreview.TabStop = false;
            this._toolTip.SetToolTip(this._gboxPreview, resources.GetString("_gboxPreview.ToolTip"));
            // 
            // _panelPreview
            // 
            resources.ApplyResources(this._panelPreview, "_panelPreview");
            this._panelPreview.Name = "_panelPreview";
            this._toolTip.SetToolTip(this._panelPreview, resources.GetString("_panelPreview.ToolTip"));
            this._panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this._panelPreview_Paint);
            // 
            // _panelName
            // 
            resources.ApplyResources(this._panelName, "_panelName");
            this._panelName.Controls.Add(this._txtName);
            this._panelName.Controls.Add(this._lblGradientName);
            this._panelName.Name = "_panelName";
            this._toolTip.SetToolTip(this._panelName, resources.GetString("_panelName.ToolTip"));
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            this._toolTip.SetToolTip(this._txtName, resources.GetString("_txtName.ToolTip"));
            this._txtName.TextChanged += new System.EventHandler(this._txtName_TextChanged);
            // 
            // _lblGradientName
            // 
            resources.ApplyResources(this._lblGradientName, "_lblGradientName");
            this._lblGradientName.Name = "_lblGradientName";
            this._toolTip.SetToolTip(this._lblGradientName, resources.GetString("_lblGradientName.ToolTip"));
            // 
            // _panelLayers
            // 
            resources.ApplyResources(this._panelLayers, "_panelLayers");
            this._panelLayers.Controls.Add(this._gboxLayers);
            this._panelLayers.Name = "_panelLayers";
            this._toolTip.SetToolTip(this._panelLayers, resources.GetString("_panelLayers.ToolTip"));
            // 
            // _gboxLayers
            // 
            resources.ApplyResources(this._gboxLayers, "_gboxLayers");
            this._gboxLayers.Controls.Add(this._ucLayers);
            this._gboxLayers.Name = "_gboxLayers";
            this._gboxLayers.TabStop = false;
            this._toolTip.SetToolTip(this._gboxLayers, resources.GetString("_gboxLayers.ToolTip"));
            // 
            // _ucLayers
            // 
            resources.ApplyResources(this._ucLayers, "_ucLayers");
            this._ucLayers.CurrentItemIndex = -1;
            this._ucLayers.DataProvider = null;
            this._ucLayers.ItemHeight = 13;
            this._ucLayers.ItemPadding = new System.Windows.Forms.Padding(3);
            this._ucLayers.Name = "_ucLayers";
            this._toolTip.SetToolTip(this._ucLayers, resources.GetString("_ucLayers.ToolTip"));
            this._ucLayers.CurrentItemChanged += new System.EventHandler(this._ucLayers_CurrentItemChanged);
            this._ucLayers.DataChanged += new System.EventHandler(this._ucLayers_DataChanged);
            // 
            // _panelMain
            // 
            resources.ApplyResources(this._panelMain, "_panelMain");
            this._panelMain.Controls.Add(this._gboxProperties);
            this._panelMain.Controls.Add(this._gboxPreview);
            this._panelMain.Name = "_panelMain";
            this._toolTip.SetToolTip(this._panelMain, resources.GetString("_panelMain.ToolTip"));
            // 
            // _gboxProperties
            // 
            resources.ApplyResources(this._gboxProperties, "_gboxProperties");
            this._gboxProperties.Controls.Add(this._panelSettings);
            this._gboxProperties.Controls.Add(this._panelLineType);
            this._gboxProperties.Name = "_gboxProperties";
            this._gboxProperties.TabStop = false;
            this._toolTip.SetToolTip(this._gboxProperties, resources.GetString("_gboxProperties.ToolTip"));
            // 
            // _panelSettings
            // 
            resources.ApplyResources(this._panelSettings, "_panelSettings");
            this._panelSettings.Controls.Add(this._tabSettings);
            this._panelSettings.Name = "_panelSettings";
            this._toolTip.SetToolTip(this._panelSettings, resources.GetString("_panelSettings.ToolTip"));
            // 
            // _tabSettings
            // 
            resources.ApplyResources(this._tabSettings, "_tabSettings");
            this._tabSettings.Controls.Add(this._tabPageBasic);
            this._tabSettings.Controls.Add(this._tabPageDash);
            this._tabSettings.Controls.Add(this._tabPageTrack);
            this._tabSettings.Controls.Add(this._tabPageMarkerBasic);
            this._tabSettings.Controls.Add(this._tabPageMarkerFill);
            this._tabSettings.Controls.Add(this._tabPageMarkerLine);
            this._tabSettings.Name = "_tabSettings";
            this._tabSettings.SelectedIndex = 0;
            this._toolTip.SetToolTip(this._tabSettings, resources.GetString("_tabSettings.ToolTip"));
            // 
            // _tabPageBasic
            // 
            resources.ApplyResources(this._tabPageBasic, "_tabPageBasic");
            this._tabPageBasic.Controls.Add(this.lblPixel);
            this._tabPageBasic.Controls.Add(this.gbColor);
            this._tabPageBasic.Controls.Add(this._spinThickness);
            this._tabPageBasic.Controls.Add(this.lblThickness);
            this._tabPageBasic.Name = "_tabPageBasic";
            this._toolTip.SetToolTip(this._tabPageBasic, resources.GetString("_tabPageBasic.ToolTip"));
            this._tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // lblPixel
            // 
            resources.ApplyResources(this.lblPixel, "lblPixel");
            this.lblPixel.Name = "lblPixel";
            this._toolTip.SetToolTip(this.lblPixel, resources.GetString("lblPixel.ToolTip"));
            // 
            // gbColor
            // 
            resources.ApplyResources(this.gbColor, "gbColor");
            this.gbColor.Controls.Add(this._lblOpacity);
            this.gbColor.Controls.Add(this.lblColor);
            this.gbColor.Controls.Add(this._btnLineAlpha);
            this.gbColor.Controls.Add(this._btnLineColor);
            this.gbColor.Name = "gbColor";
            this.gbColor.TabStop = false;
            this._toolTip.SetToolTip(this.gbColor, resources.GetString("gbColor.ToolTip"));
            // 
            // _lblOpacity
            // 
            resources.ApplyResources(this._lblOpacity, "_lblOpacity");
            this._lblOpacity.Name = "_lblOpacity";
            this._toolTip.SetToolTip(this._lblOpacity, resources.GetString("_lblOpacity.ToolTip"));
            // 
            // lblColor
            // 
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.Name = "lblColor";
            this._toolTip.SetToolTip(this.lblColor, resources.GetString("lblColor.ToolTip"));
            // 
            // _btnLineAlpha
            // 
            resources.ApplyResources(this._btnLineAlpha, "_btnLineAlpha");
            this._btnLineAlpha.AlphaValue = 255;
            this._btnLineAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnLineAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnLineAlpha.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnLineAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnLineAlpha.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnLineAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnLineAlpha.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnLineAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnLineAlpha.FadingSpeed = 35;
            this._btnLineAlpha.FlatAppearance.BorderSize = 0;
            this._btnLineAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnLineAlpha.Image = Properties.Resources.table_cell;
            this._btnLineAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnLineAlpha.ImageOffsetX = 3;
            this._btnLineAlpha.ImageOffsetY = 0;
            this._btnLineAlpha.IsPressed = false;
            this._btnLineAlpha.KeepPress = false;
            this._btnLineAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLineAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLineAlpha.Name = "_btnLineAlpha";
            this._btnLineAlpha.Radius = 6;
            this._btnLineAlpha.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnLineAlpha.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnLineAlpha.SplitDistance = 13;
            this._btnLineAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnLineAlpha, resources.GetString("_btnLineAlpha.ToolTip"));
            this._btnLineAlpha.UseVisualStyleBackColor = true;
            this._btnLineAlpha.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._btnLineAlpha.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._btnLineAlpha.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // _btnLineColor
            // 
            resources.ApplyResources(this._btnLineColor, "_btnLineColor");
            this._btnLineColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnLineColor.BackColor = System.Drawing.Color.Transparent;
            this._btnLineColor.ColorBarHeight = 3;
            this._btnLineColor.ColorBarLeft = 4;
            this._btnLineColor.ColorBarTop = 15;
            this._btnLineColor.ColorBarWidth = 14;
            this._btnLineColor.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnLineColor.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnLineColor.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnLineColor.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnLineColor.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnLineColor.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnLineColor.CurrentColor = System.Drawing.Color.Black;
            this._btnLineColor.FadingSpeed = 35;
            this._btnLineColor.FlatAppearance.BorderSize = 0;
            this._btnLineColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnLineColor.HasColor = true;
            this._btnLineColor.HasNoColorOption = false;
            this._btnLineColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnLineColor.ImageOffsetX = 4;
            this._btnLineColor.ImageOffsetY = -2;
            this._btnLineColor.IsPressed = false;
            this._btnLineColor.KeepPress = false;
            this._btnLineColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLineColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLineColor.Name = "_btnLineColor";
            this._btnLineColor.NoColorOptionCaption = "No Color";
            this._btnLineColor.Radius = 6;
            this._btnLineColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnLineColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnLineColor.SplitDistance = 13;
            this._btnLineColor.Title = "";
            this._toolTip.SetToolTip(this._btnLineColor, resources.GetString("_btnLineColor.ToolTip"));
            this._btnLineColor.UseVisualStyleBackColor = true;
            this._btnLineColor.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._btnLineColor.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._btnLineColor.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // _spinThickness
            // 
            resources.ApplyResources(this._spinThickness, "_spinThickness");
            this._spinThickness.DecimalPlaces = 2;
            this._spinThickness.Name = "_spinThickness";
            this._toolTip.SetToolTip(this._spinThickness, resources.GetString("_spinThickness.ToolTip"));
            this._spinThickness.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // lblThickness
            // 
            resources.ApplyResources(this.lblThickness, "lblThickness");
            this.lblThickness.Name = "lblThickness";
            this._toolTip.SetToolTip(this.lblThickness, resources.GetString("lblThickness.ToolTip"));
            // 
            // _tabPageDash
            // 
            resources.ApplyResources(this._tabPageDash, "_tabPageDash");
            this._tabPageDash.Controls.Add(this._dashEditor);
            this._tabPageDash.Name = "_tabPageDash";
            this._toolTip.SetToolTip(this._tabPageDash, resources.GetString("_tabPageDash.ToolTip"));
            this._tabPageDash.UseVisualStyleBackColor = true;
            // 
            // _dashEditor
            // 
            resources.ApplyResources(this._dashEditor, "_dashEditor");
            this._dashEditor.DashOffset = 0D;
            this._dashEditor.DashPatterns = "";
            this._dashEditor.Name = "_dashEditor";
            this._toolTip.SetToolTip(this._dashEditor, resources.GetString("_dashEditor.ToolTip"));
            this._dashEditor.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._dashEditor.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            // 
            // _tabPageTrack
            // 
            resources.ApplyResources(this._tabPageTrack, "_tabPageTrack");
            this._tabPageTrack.Controls.Add(this.label6);
            this._tabPageTrack.Controls.Add(this._spinTrackOffset);
            this._tabPageTrack.Controls.Add(this.label7);
            this._tabPageTrack.Controls.Add(this.label4);
            this._tabPageTrack.Controls.Add(this._spinTrackSpacing);
            this._tabPageTrack.Controls.Add(this.label5);
            this._tabPageTrack.Controls.Add(this.label2);
            this._tabPageTrack.Controls.Add(this._spinTrackHeight);
            this._tabPageTrack.Controls.Add(this.label3);
            this._tabPageTrack.Name = "_tabPageTrack";
            this._toolTip.SetToolTip(this._tabPageTrack, resources.GetString("_tabPageTrack.ToolTip"));
            this._tabPageTrack.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this._toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // _spinTrackOffset
            // 
            resources.ApplyResources(this._spinTrackOffset, "_spinTrackOffset");
            this._spinTrackOffset.DecimalPlaces = 2;
            this._spinTrackOffset.Name = "_spinTrackOffset";
            this._toolTip.SetToolTip(this._spinTrackOffset, resources.GetString("_spinTrackOffset.ToolTip"));
            this._spinTrackOffset.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this._toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this._toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // _spinTrackSpacing
            // 
            resources.ApplyResources(this._spinTrackSpacing, "_spinTrackSpacing");
            this._spinTrackSpacing.DecimalPlaces = 2;
            this._spinTrackSpacing.Name = "_spinTrackSpacing";
            this._toolTip.SetToolTip(this._spinTrackSpacing, resources.GetString("_spinTrackSpacing.ToolTip"));
            this._spinTrackSpacing.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this._toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this._toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // _spinTrackHeight
            // 
            resources.ApplyResources(this._spinTrackHeight, "_spinTrackHeight");
            this._spinTrackHeight.DecimalPlaces = 2;
            this._spinTrackHeight.Name = "_spinTrackHeight";
            this._toolTip.SetToolTip(this._spinTrackHeight, resources.GetString("_spinTrackHeight.ToolTip"));
            this._spinTrackHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this._toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // _tabPageMarkerBasic
            // 
            resources.ApplyResources(this._tabPageMarkerBasic, "_tabPageMarkerBasic");
            this._tabPageMarkerBasic.Controls.Add(this.label8);
            this._tabPageMarkerBasic.Controls.Add(this._spinMarkerOffset);
            this._tabPageMarkerBasic.Controls.Add(this.label9);
            this._tabPageMarkerBasic.Controls.Add(this.label12);
            this._tabPageMarkerBasic.Controls.Add(this._spinMarkerSpacing);
            this._tabPageMarkerBasic.Controls.Add(this.label14);
            this._tabPageMarkerBasic.Controls.Add(this._gboxMarkerShape);
            this._tabPageMarkerBasic.Controls.Add(this._gboxSize);
            this._tabPageMarkerBasic.Controls.Add(this._gboxRotation);
            this._tabPageMarkerBasic.Name = "_tabPageMarkerBasic";
            this._toolTip.SetToolTip(this._tabPageMarkerBasic, resources.GetString("_tabPageMarkerBasic.ToolTip"));
            this._tabPageMarkerBasic.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this._toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // _spinMarkerOffset
            // 
            resources.ApplyResources(this._spinMarkerOffset, "_spinMarkerOffset");
            this._spinMarkerOffset.DecimalPlaces = 2;
            this._spinMarkerOffset.Name = "_spinMarkerOffset";
            this._toolTip.SetToolTip(this._spinMarkerOffset, resources.GetString("_spinMarkerOffset.ToolTip"));
            this._spinMarkerOffset.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this._toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this._toolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // _spinMarkerSpacing
            // 
            resources.ApplyResources(this._spinMarkerSpacing, "_spinMarkerSpacing");
            this._spinMarkerSpacing.DecimalPlaces = 2;
            this._spinMarkerSpacing.Name = "_spinMarkerSpacing";
            this._toolTip.SetToolTip(this._spinMarkerSpacing, resources.GetString("_spinMarkerSpacing.ToolTip"));
            this._spinMarkerSpacing.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this._toolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // _gboxMarkerShape
            // 
            resources.ApplyResources(this._gboxMarkerShape, "_gboxMarkerShape");
            this._gboxMarkerShape.Controls.Add(this._ucSingleShapeView);
            this._gboxMarkerShape.Controls.Add(this._pnlMarkerShapeButtons);
            this._gboxMarkerShape.Name = "_gboxMarkerShape";
            this._gboxMarkerShape.TabStop = false;
            this._toolTip.SetToolTip(this._gboxMarkerShape, resources.GetString("_gboxMarkerShape.ToolTip"));
            // 
            // _ucSingleShapeView
            // 
            resources.ApplyResources(this._ucSingleShapeView, "_ucSingleShapeView");
            this._ucSingleShapeView.AutoZoom = true;
            this._ucSingleShapeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._ucSingleShapeView.Name = "_ucSingleShapeView";
            this._toolTip.SetToolTip(this._ucSingleShapeView, resources.GetString("_ucSingleShapeView.ToolTip"));
            // 
            // _pnlMarkerShapeButtons
            // 
            resources.ApplyResources(this._pnlMarkerShapeButtons, "_pnlMarkerShapeButtons");
            this._pnlMarkerShapeButtons.Controls.Add(this._toolStripMarkerShapes);
            this._pnlMarkerShapeButtons.Name = "_pnlMarkerShapeButtons";
            this._toolTip.SetToolTip(this._pnlMarkerShapeButtons, resources.GetString("_pnlMarkerShapeButtons.ToolTip"));
            // 
            // _toolStripMarkerShapes
            // 
            resources.ApplyResources(this._toolStripMarkerShapes, "_toolStripMarkerShapes");
            this._toolStripMarkerShapes.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripMarkerShapes.ImageScalingSize = new System.Drawing.Size(18, 18);
            this._toolStripMarkerShapes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnShapeCircle,
            this._btnShapeArrow,
            this._btnShapeSquare,
            this._btnShapeDiamond,
            this._btnShapeSearch});
            this._toolStripMarkerShapes.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this._toolStripMarkerShapes.Name = "_toolStripMarkerShapes";
            this._toolTip.SetToolTip(this._toolStripMarkerShapes, resources.GetString("_toolStripMarkerShapes.ToolTip"));
            // 
            // _btnShapeCircle
            // 
            resources.ApplyResources(this._btnShapeCircle, "_btnShapeCircle");
            this._btnShapeCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnShapeCircle.Image = Properties.Resources.Circle;
            this._btnShapeCircle.Name = "_btnShapeCircle";
            this._btnShapeCircle.Click += new System.EventHandler(this.OnSetMarkShape_Click);
            // 
            // _btnShapeArrow
            // 
            resources.ApplyResources(this._btnShapeArrow, "_btnShapeArrow");
            this._btnShapeArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnShapeArrow.Image = Properties.Resources.PolyTriangle;
            this._btnShapeArrow.Name = "_btnShapeArrow";
            this._btnShapeArrow.Click += new System.EventHandler(this.OnSetMarkShape_Click);
            // 
            // _btnShapeSquare
            // 
            resources.ApplyResources(this._btnShapeSquare, "_btnShapeSquare");
            this._btnShapeSquare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnShapeSquare.Image = Properties.Resources.Square;
            this._btnShapeSquare.Name = "_btnShapeSquare";
            this._btnShapeSquare.Click += new System.EventHandler(this.OnSetMarkShape_Click);
            // 
            // _btnShapeDiamond
            // 
            resources.ApplyResources(this._btnShapeDiamond, "_btnShapeDiamond");
            this._btnShapeDiamond.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnShapeDiamond.Image = Properties.Resources.PolyDiamond;
            this._btnShapeDiamond.Name = "_btnShapeDiamond";
            this._btnShapeDiamond.Click += new System.EventHandler(this.OnSetMarkShape_Click);
            // 
            // _btnShapeSearch
            // 
            resources.ApplyResources(this._btnShapeSearch, "_btnShapeSearch");
            this._btnShapeSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnShapeSearch.Image = Properties.Resources.Search;
            this._btnShapeSearch.Name = "_btnShapeSearch";
            this._btnShapeSearch.Click += new System.EventHandler(this.OnSetMarkShape_Click);
            // 
            // _gboxSize
            // 
            resources.ApplyResources(this._gboxSize, "_gboxSize");
            this._gboxSize.Controls.Add(this.label11);
            this._gboxSize.Controls.Add(this.label10);
            this._gboxSize.Controls.Add(this._spinMarkerShapeHeight);
            this._gboxSize.Controls.Add(this._spinMarkerShapeWidth);
            this._gboxSize.Controls.Add(this.label13);
            this._gboxSize.Controls.Add(this._lblWidth);
            this._gboxSize.Name = "_gboxSize";
            this._gboxSize.TabStop = false;
            this._toolTip.SetToolTip(this._gboxSize, resources.GetString("_gboxSize.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this._toolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this._toolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // _spinMarkerShapeHeight
            // 
            resources.ApplyResources(this._spinMarkerShapeHeight, "_spinMarkerShapeHeight");
            this._spinMarkerShapeHeight.DecimalPlaces = 2;
            this._spinMarkerShapeHeight.Name = "_spinMarkerShapeHeight";
            this._toolTip.SetToolTip(this._spinMarkerShapeHeight, resources.GetString("_spinMarkerShapeHeight.ToolTip"));
            this._spinMarkerShapeHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinMarkerShapeWidth
            // 
            resources.ApplyResources(this._spinMarkerShapeWidth, "_spinMarkerShapeWidth");
            this._spinMarkerShapeWidth.DecimalPlaces = 2;
            this._spinMarkerShapeWidth.Name = "_spinMarkerShapeWidth";
            this._toolTip.SetToolTip(this._spinMarkerShapeWidth, resources.GetString("_spinMarkerShapeWidth.ToolTip"));
            this._spinMarkerShapeWidth.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this._toolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // _lblWidth
            // 
            resources.ApplyResources(this._lblWidth, "_lblWidth");
            this._lblWidth.Name = "_lblWidth";
            this._toolTip.SetToolTip(this._lblWidth, resources.GetString("_lblWidth.ToolTip"));
            // 
            // _gboxRotation
            // 
            resources.ApplyResources(this._gboxRotation, "_gboxRotation");
            this._gboxRotation.Controls.Add(this._cboxMarkerRotateWithLine);
            this._gboxRotation.Controls.Add(this._ucMarkerAngle);
            this._gboxRotation.Name = "_gboxRotation";
            this._gboxRotation.TabStop = false;
            this._toolTip.SetToolTip(this._gboxRotation, resources.GetString("_gboxRotation.ToolTip"));
            // 
            // _cboxMarkerRotateWithLine
            // 
            resources.ApplyResources(this._cboxMarkerRotateWithLine, "_cboxMarkerRotateWithLine");
            this._cboxMarkerRotateWithLine.Name = "_cboxMarkerRotateWithLine";
            this._toolTip.SetToolTip(this._cboxMarkerRotateWithLine, resources.GetString("_cboxMarkerRotateWithLine.ToolTip"));
            this._cboxMarkerRotateWithLine.UseVisualStyleBackColor = true;
            this._cboxMarkerRotateWithLine.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _ucMarkerAngle
            // 
            resources.ApplyResources(this._ucMarkerAngle, "_ucMarkerAngle");
            this._ucMarkerAngle.Name = "_ucMarkerAngle";
            this._toolTip.SetToolTip(this._ucMarkerAngle, resources.GetString("_ucMarkerAngle.ToolTip"));
            this._ucMarkerAngle.Value = 0D;
            this._ucMarkerAngle.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _tabPageMarkerFill
            // 
            resources.ApplyResources(this._tabPageMarkerFill, "_tabPageMarkerFill");
            this._tabPageMarkerFill.Controls.Add(this._ucMarkerFillSettings);
            this._tabPageMarkerFill.Name = "_tabPageMarkerFill";
            this._toolTip.SetToolTip(this._tabPageMarkerFill, resources.GetString("_tabPageMarkerFill.ToolTip"));
            this._tabPageMarkerFill.UseVisualStyleBackColor = true;
            // 
            // _ucMarkerFillSettings
            // 
            resources.ApplyResources(this._ucMarkerFillSettings, "_ucMarkerFillSettings");
            this._ucMarkerFillSettings.IsDirty = false;
            this._ucMarkerFillSettings.Name = "_ucMarkerFillSettings";
            this._toolTip.SetToolTip(this._ucMarkerFillSettings, resources.GetString("_ucMarkerFillSettings.ToolTip"));
            this._ucMarkerFillSettings.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._ucMarkerFillSettings.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._ucMarkerFillSettings.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // _tabPageMarkerLine
            // 
            resources.ApplyResources(this._tabPageMarkerLine, "_tabPageMarkerLine");
            this._tabPageMarkerLine.Controls.Add(this._ucMarkerLineSettings);
            this._tabPageMarkerLine.Name = "_tabPageMarkerLine";
            this._toolTip.SetToolTip(this._tabPageMarkerLine, resources.GetString("_tabPageMarkerLine.ToolTip"));
            this._tabPageMarkerLine.UseVisualStyleBackColor = true;
            // 
            // _ucMarkerLineSettings
            // 
            resources.ApplyResources(this._ucMarkerLineSettings, "_ucMarkerLineSettings");
            this._ucMarkerLineSettings.AllowLineStyles = false;
            this._ucMarkerLineSettings.IsDirty = false;
            this._ucMarkerLineSettings.Name = "_ucMarkerLineSettings";
            this._toolTip.SetToolTip(this._ucMarkerLineSettings, resources.GetString("_ucMarkerLineSettings.ToolTip"));
            this._ucMarkerLineSettings.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._ucMarkerLineSettings.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._ucMarkerLineSettings.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // _panelLineType
            // 
            resources.ApplyResources(this._panelLineType, "_panelLineType");
            this._panelLineType.Controls.Add(this._cboxBasicLineType);
            this._panelLineType.Controls.Add(this.label1);
            this._panelLineType.Name = "_panelLineType";
            this._toolTip.SetToolTip(this._panelLineType, resources.GetString("_panelLineType.ToolTip"));
            // 
            // _cboxBasicLineType
            // 
            resources.ApplyResources(this._cboxBasicLineType, "_cboxBasicLineType");
            this._cboxBasicLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxBasicLineType.FormattingEnabled = true;
            this._cboxBasicLineType.Name = "_cboxBasicLineType";
            this._toolTip.SetToolTip(this._cboxBasicLineType, resources.GetString("_cboxBasicLineType.ToolTip"));
            this._cboxBasicLineType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // FormEditLineStyle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelLayers);
            this.Controls.Add(this._panelName);
            this.Controls.Add(this._panelBottom);
            this.Name = "FormEditLineStyle";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FormEditLineStyle_Load);
            this.Resize += new System.EventHandler(this.FormEditLineStyle_Resize);
            this._panelBottom.ResumeLayout(false);
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._gboxPreview.ResumeLayout(false);
            this._panelName.ResumeLayout(false);
            this._panelName.PerformLayout();
            this._panelLayers.ResumeLayout(false);
            this._gboxLayers.ResumeLayout(false);
            this._panelMain.ResumeLayout(false);
            this._gboxProperties.ResumeLayout(false);
            this._panelSettings.ResumeLayout(false);
            this._tabSettings.ResumeLayout(false);
            this._tabPageBasic.ResumeLayout(false);
            this._tabPageBasic.PerformLayout();
            this.gbColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinThickness)).EndInit();
            this._tabPageDash.ResumeLayout(false);
            this._tabPageTrack.ResumeLayout(false);
            this._tabPageTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinTrackOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTrackSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTrackHeight)).EndInit();
            this._tabPageMarkerBasic.ResumeLayout(false);
            this._tabPageMarkerBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerSpacing)).EndInit();
            this._gboxMarkerShape.ResumeLayout(false);
            this._pnlMarkerShapeButtons.ResumeLayout(false);
            this._toolStripMarkerShapes.ResumeLayout(false);
            this._toolStripMarkerShapes.PerformLayout();
            this._gboxSize.ResumeLayout(false);
            this._gboxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerShapeHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinMarkerShapeWidth)).EndInit();
            this._gboxRotation.ResumeLayout(false);
            this._gboxRotation.PerformLayout();
            this._tabPageMarkerFill.ResumeLayout(false);
            this._tabPageMarkerLine.ResumeLayout(false);
            this._panelLineType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _panelName;
        private System.Windows.Forms.Panel _panelLayers;
        private System.Windows.Forms.Panel _panelMain;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label _lblGradientName;
        private System.Windows.Forms.GroupBox _gboxLayers;
        private System.Windows.Forms.GroupBox _gboxProperties;
        private System.Windows.Forms.Panel _panelSettings;
        private System.Windows.Forms.TabControl _tabSettings;
        private System.Windows.Forms.TabPage _tabPageBasic;
        private System.Windows.Forms.TabPage _tabPageDash;
        private minoTec.Controls.LineDashEditor _dashEditor;
        private System.Windows.Forms.Panel _panelLineType;
        private System.Windows.Forms.ComboBox _cboxBasicLineType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox _gboxPreview;
        private minoTec.Controls.UCConfigItems _ucLayers;
        private System.Windows.Forms.Panel _panelPreview;
        private System.Windows.Forms.Label lblPixel;
        private System.Windows.Forms.GroupBox gbColor;
        private System.Windows.Forms.Label _lblOpacity;
        private System.Windows.Forms.Label lblColor;
        private minoTec.Utility.SelectAlphaButton _btnLineAlpha;
        private minoTec.Utility.SelectColorButton _btnLineColor;
        private System.Windows.Forms.NumericUpDown _spinThickness;
        private System.Windows.Forms.Label lblThickness;
        private System.Windows.Forms.TabPage _tabPageTrack;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown _spinTrackOffset;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _spinTrackSpacing;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _spinTrackHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAddToList;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.TabPage _tabPageMarkerBasic;
        private System.Windows.Forms.GroupBox _gboxRotation;
        private System.Windows.Forms.CheckBox _cboxMarkerRotateWithLine;
        private minoTec.Utility.UCConfigAngle _ucMarkerAngle;
        private System.Windows.Forms.GroupBox _gboxSize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown _spinMarkerShapeHeight;
        private System.Windows.Forms.NumericUpDown _spinMarkerShapeWidth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label _lblWidth;
        private System.Windows.Forms.GroupBox _gboxMarkerShape;
        private System.Windows.Forms.Panel _pnlMarkerShapeButtons;
        private System.Windows.Forms.ToolStrip _toolStripMarkerShapes;
        private System.Windows.Forms.ToolStripButton _btnShapeSearch;
        private System.Windows.Forms.ToolStripButton _btnShapeCircle;
        private System.Windows.Forms.ToolStripButton _btnShapeArrow;
        private System.Windows.Forms.TabPage _tabPageMarkerFill;
        private System.Windows.Forms.TabPage _tabPageMarkerLine;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown _spinMarkerOffset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown _spinMarkerSpacing;
        private System.Windows.Forms.Label label14;
        private minoTec.Controls.UCFillSettings _ucMarkerFillSettings;
        private minoTec.Controls.UCLineSettings _ucMarkerLineSettings;
        private System.Windows.Forms.ToolStripButton _btnShapeDiamond;
        private minoTec.Controls.UCSingleShapeView _ucSingleShapeView;
        private System.Windows.Forms.ToolStripButton _btnShapeSquare;
    }
}
