namespace minoTec.Domain
{
    partial class FormSliceImage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSliceImage));
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._btnClose = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnStart = new System.Windows.Forms.Button();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._toolStripMain = new System.Windows.Forms.ToolStrip();
            this._toolButtonSelect = new System.Windows.Forms.ToolStripButton();
            this._toolButtonPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._toolButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this._toolButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this._toolButtonZoomFit = new System.Windows.Forms.ToolStripButton();
            this._pnlSettings = new System.Windows.Forms.Panel();
            this._pnlOutput = new System.Windows.Forms.Panel();
            this._gboxOutput = new System.Windows.Forms.GroupBox();
            this._sliderJpegQuality = new System.Windows.Forms.TrackBar();
            this._lblJpegQuality = new System.Windows.Forms.Label();
            this._lblOpenFolder = new System.Windows.Forms.Label();
            this._cboxOpenContainingFolder = new System.Windows.Forms.CheckBox();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._btnOutputFolder = new System.Windows.Forms.Button();
            this._cboxOutputFormat = new System.Windows.Forms.ComboBox();
            this._txtOutputFolder = new System.Windows.Forms.TextBox();
            this._pnlTileSizes = new System.Windows.Forms.Panel();
            this._gboxSliceSize = new System.Windows.Forms.GroupBox();
            this._btnVerticalLineCalculator = new minoTec.Utility.RibbonMenuButton();
            this._menuHeightCalculator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemVSpatialDistance = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemVDPIDistance = new System.Windows.Forms.ToolStripMenuItem();
            this._btnHorizontalLineCalculator = new minoTec.Utility.RibbonMenuButton();
            this._menuWidthCalculator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemHSpatialDistance = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemHDPIDistance = new System.Windows.Forms.ToolStripMenuItem();
            this._linkControl = new minoTec.Controls.LinkControl();
            this._rbArbitrary = new System.Windows.Forms.RadioButton();
            this._spinTileRows = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._spinTileCols = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this._rbTileNumbers = new System.Windows.Forms.RadioButton();
            this._rbTileSize = new System.Windows.Forms.RadioButton();
            this._spinTileWidth = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._spinTileHeight = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._imageSlicerControl = new minoTec.Controls.ImageSlicerControl();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._pnlButtons.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._toolStripMain.SuspendLayout();
            this._pnlSettings.SuspendLayout();
            this._pnlOutput.SuspendLayout();
            this._gboxOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sliderJpegQuality)).BeginInit();
            this._pnlTileSizes.SuspendLayout();
            this._gboxSliceSize.SuspendLayout();
            this._menuHeightCalculator.SuspendLayout();
            this._menuWidthCalculator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinTileRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTileCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTileWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTileHeight)).BeginInit();
            this._pnlMain.SuspendLayout();
            this._statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._btnClose);
            this._pnlButtons.Controls.Add(this._btnCancel);
            this._pnlButtons.Controls.Add(this._btnStart);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _btnClose
            // 
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnStart
            // 
            resources.ApplyResources(this._btnStart, "_btnStart");
            this._btnStart.Name = "_btnStart";
            this._btnStart.UseVisualStyleBackColor = true;
            this._btnStart.Click += new System.EventHandler(this._btnStart_Click);
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._toolStripMain);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _toolStripMain
            // 
            resources.ApplyResources(this._toolStripMain, "_toolStripMain");
            this._toolStripMain.BackColor = System.Drawing.SystemColors.Control;
            this._toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolButtonSelect,
            this._toolButtonPan,
            this.toolStripSeparator1,
            this._toolButtonZoomIn,
            this._toolButtonZoomOut,
            this._toolButtonZoomFit});
            this._toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this._toolStripMain.Name = "_toolStripMain";
            // 
            // _toolButtonSelect
            // 
            this._toolButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolButtonSelect.Image = global::minoTec.Domain.Properties.Resources.Arrow;
            resources.ApplyResources(this._toolButtonSelect, "_toolButtonSelect");
            this._toolButtonSelect.Name = "_toolButtonSelect";
            // 
            // _toolButtonPan
            // 
            this._toolButtonPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolButtonPan.Image = global::minoTec.Domain.Properties.Resources.pan;
            resources.ApplyResources(this._toolButtonPan, "_toolButtonPan");
            this._toolButtonPan.Name = "_toolButtonPan";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _toolButtonZoomIn
            // 
            this._toolButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolButtonZoomIn.Image = global::minoTec.Domain.Properties.Resources.ZoomIn;
            resources.ApplyResources(this._toolButtonZoomIn, "_toolButtonZoomIn");
            this._toolButtonZoomIn.Name = "_toolButtonZoomIn";
            this._toolButtonZoomIn.Click += new System.EventHandler(this._toolButtonZoomIn_Click);
            // 
            // _toolButtonZoomOut
            // 
            this._toolButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolButtonZoomOut.Image = global::minoTec.Domain.Properties.Resources.ZoomOut;
            resources.ApplyResources(this._toolButtonZoomOut, "_toolButtonZoomOut");
            this._toolButtonZoomOut.Name = "_toolButtonZoomOut";
            this._toolButtonZoomOut.Click += new System.EventHandler(this._toolButtonZoomOut_Click);
            // 
            // _toolButtonZoomFit
            // 
            this._toolButtonZoomFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolButtonZoomFit.Image = global::minoTec.Domain.Properties.Resources.Zoom2Fit;
            resources.ApplyResources(this._toolButtonZoomFit, "_toolButtonZoomFit");
            this._toolButtonZoomFit.Name = "_toolButtonZoomFit";
            this._toolButtonZoomFit.Click += new System.EventHandler(this._toolButtonZoomFit_Click);
            // 
            // _pnlSettings
            // 
            this._pnlSettings.Controls.Add(this._pnlOutput);
            this._pnlSettings.Controls.Add(this._pnlTileSizes);
            resources.ApplyResources(this._pnlSettings, "_pnlSettings");
            this._pnlSettings.Name = "_pnlSettings";
            // 
            // _pnlOutput
            // 
            this._pnlOutput.Controls.Add(this._gboxOutput);
            resources.ApplyResources(this._pnlOutput, "_pnlOutput");
            this._pnlOutput.Name = "_pnlOutput";
            // 
            // _gboxOutput
            // 
            this._gboxOutput.Controls.Add(this._sliderJpegQuality);
            this._gboxOutput.Controls.Add(this._lblJpegQuality);
            this._gboxOutput.Controls.Add(this._lblOpenFolder);
            this._gboxOutput.Controls.Add(this._cboxOpenContainingFolder);
            this._gboxOutput.Controls.Add(this.lblDestinationFolder);
            this._gboxOutput.Controls.Add(this.label4);
            this._gboxOutput.Controls.Add(this._btnOutputFolder);
            this._gboxOutput.Controls.Add(this._cboxOutputFormat);
            this._gboxOutput.Controls.Add(this._txtOutputFolder);
            resources.ApplyResources(this._gboxOutput, "_gboxOutput");
            this._gboxOutput.Name = "_gboxOutput";
            this._gboxOutput.TabStop = false;
            // 
            // _sliderJpegQuality
            // 
            resources.ApplyResources(this._sliderJpegQuality, "_sliderJpegQuality");
            this._sliderJpegQuality.Maximum = 100;
            this._sliderJpegQuality.Name = "_sliderJpegQuality";
            this._sliderJpegQuality.TickFrequency = 10;
            this._sliderJpegQuality.Value = 90;
            this._sliderJpegQuality.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblJpegQuality
            // 
            resources.ApplyResources(this._lblJpegQuality, "_lblJpegQuality");
            this._lblJpegQuality.Name = "_lblJpegQuality";
            // 
            // _lblOpenFolder
            // 
            resources.ApplyResources(this._lblOpenFolder, "_lblOpenFolder");
            this._lblOpenFolder.Name = "_lblOpenFolder";
            this._lblOpenFolder.Click += new System.EventHandler(this._lblOpenFolder_Click);
            // 
            // _cboxOpenContainingFolder
            // 
            resources.ApplyResources(this._cboxOpenContainingFolder, "_cboxOpenContainingFolder");
            this._cboxOpenContainingFolder.Name = "_cboxOpenContainingFolder";
            this._cboxOpenContainingFolder.UseVisualStyleBackColor = true;
            this._cboxOpenContainingFolder.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // lblDestinationFolder
            // 
            resources.ApplyResources(this.lblDestinationFolder, "lblDestinationFolder");
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _btnOutputFolder
            // 
            this._btnOutputFolder.Image = global::minoTec.Domain.Properties.Resources.folder;
            resources.ApplyResources(this._btnOutputFolder, "_btnOutputFolder");
            this._btnOutputFolder.Name = "_btnOutputFolder";
            this._toolTip.SetToolTip(this._btnOutputFolder, resources.GetString("_btnOutputFolder.ToolTip"));
            this._btnOutputFolder.UseVisualStyleBackColor = true;
            this._btnOutputFolder.Click += new System.EventHandler(this._btnOutputFolder_Click);
            // 
            // _cboxOutputFormat
            // 
            this._cboxOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxOutputFormat.FormattingEnabled = true;
            resources.ApplyResources(this._cboxOutputFormat, "_cboxOutputFormat");
            this._cboxOutputFormat.Name = "_cboxOutputFormat";
            this._cboxOutputFormat.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _txtOutputFolder
            // 
            resources.ApplyResources(this._txtOutputFolder, "_txtOutputFolder");
            this._txtOutputFolder.Name = "_txtOutputFolder";
            this._txtOutputFolder.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _pnlTileSizes
            // 
            this._pnlTileSizes.Controls.Add(this._gboxSliceSize);
            resources.ApplyResources(this._pnlTileSizes, "_pnlTileSizes");
            this._pnlTileSizes.Name = "_pnlTileSizes";
            // 
            // _gboxSliceSize
            // 
            this._gboxSliceSize.Controls.Add(this._btnVerticalLineCalculator);
            this._gboxSliceSize.Controls.Add(this._btnHorizontalLineCalculator);
            this._gboxSliceSize.Controls.Add(this._linkControl);
            this._gboxSliceSize.Controls.Add(this._rbArbitrary);
            this._gboxSliceSize.Controls.Add(this._spinTileRows);
            this._gboxSliceSize.Controls.Add(this.label6);
            this._gboxSliceSize.Controls.Add(this._spinTileCols);
            this._gboxSliceSize.Controls.Add(this.label8);
            this._gboxSliceSize.Controls.Add(this._rbTileNumbers);
            this._gboxSliceSize.Controls.Add(this._rbTileSize);
            this._gboxSliceSize.Controls.Add(this._spinTileWidth);
            this._gboxSliceSize.Controls.Add(this.label2);
            this._gboxSliceSize.Controls.Add(this.label1);
            this._gboxSliceSize.Controls.Add(this._spinTileHeight);
            this._gboxSliceSize.Controls.Add(this.label5);
            this._gboxSliceSize.Controls.Add(this.label3);
            resources.ApplyResources(this._gboxSliceSize, "_gboxSliceSize");
            this._gboxSliceSize.Name = "_gboxSliceSize";
            this._gboxSliceSize.TabStop = false;
            // 
            // _btnVerticalLineCalculator
            // 
            this._btnVerticalLineCalculator.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            resources.ApplyResources(this._btnVerticalLineCalculator, "_btnVerticalLineCalculator");
            this._btnVerticalLineCalculator.BackColor = System.Drawing.Color.Transparent;
            this._btnVerticalLineCalculator.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnVerticalLineCalculator.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnVerticalLineCalculator.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnVerticalLineCalculator.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnVerticalLineCalculator.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnVerticalLineCalculator.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnVerticalLineCalculator.DropDownControl = this._menuHeightCalculator;
            this._btnVerticalLineCalculator.FadingSpeed = 35;
            this._btnVerticalLineCalculator.FlatAppearance.BorderSize = 0;
            this._btnVerticalLineCalculator.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnVerticalLineCalculator.Image = global::minoTec.Domain.Properties.Resources.calculator;
            this._btnVerticalLineCalculator.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnVerticalLineCalculator.ImageOffsetX = 4;
            this._btnVerticalLineCalculator.ImageOffsetY = 0;
            this._btnVerticalLineCalculator.IsPressed = false;
            this._btnVerticalLineCalculator.KeepPress = false;
            this._btnVerticalLineCalculator.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnVerticalLineCalculator.MenuPos = new System.Drawing.Point(0, 0);
            this._btnVerticalLineCalculator.Name = "_btnVerticalLineCalculator";
            this._btnVerticalLineCalculator.Radius = 6;
            this._btnVerticalLineCalculator.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnVerticalLineCalculator.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnVerticalLineCalculator.SplitDistance = 15;
            this._btnVerticalLineCalculator.Title = "";
            this._btnVerticalLineCalculator.UseVisualStyleBackColor = true;
            // 
            // _menuHeightCalculator
            // 
            this._menuHeightCalculator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemVSpatialDistance,
            this._menuItemVDPIDistance});
            this._menuHeightCalculator.Name = "_menuLineStyles";
            resources.ApplyResources(this._menuHeightCalculator, "_menuHeightCalculator");
            // 
            // _menuItemVSpatialDistance
            // 
            this._menuItemVSpatialDistance.Image = global::minoTec.Domain.Properties.Resources.measure_distance;
            resources.ApplyResources(this._menuItemVSpatialDistance, "_menuItemVSpatialDistance");
            this._menuItemVSpatialDistance.Name = "_menuItemVSpatialDistance";
            this._menuItemVSpatialDistance.Click += new System.EventHandler(this._menuItemHSpatialDistance_Click);
            // 
            // _menuItemVDPIDistance
            // 
            this._menuItemVDPIDistance.Image = global::minoTec.Domain.Properties.Resources.measure_distance_dpi;
            resources.ApplyResources(this._menuItemVDPIDistance, "_menuItemVDPIDistance");
            this._menuItemVDPIDistance.Name = "_menuItemVDPIDistance";
            this._menuItemVDPIDistance.Click += new System.EventHandler(this._menuItemHDPIDistance_Click);
            // 
            // _btnHorizontalLineCalculator
            // 
            this._btnHorizontalLineCalculator.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            resources.ApplyResources(this._btnHorizontalLineCalculator, "_btnHorizontalLineCalculator");
            this._btnHorizontalLineCalculator.BackColor = System.Drawing.Color.Transparent;
            this._btnHorizontalLineCalculator.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnHorizontalLineCalculator.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnHorizontalLineCalculator.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnHorizontalLineCalculator.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnHorizontalLineCalculator.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnHorizontalLineCalculator.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnHorizontalLineCalculator.DropDownControl = this._menuWidthCalculator;
            this._btnHorizontalLineCalculator.FadingSpeed = 35;
            this._btnHorizontalLineCalculator.FlatAppearance.BorderSize = 0;
            this._btnHorizontalLineCalculator.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnHorizontalLineCalculator.Image = global::minoTec.Domain.Properties.Resources.calculator;
            this._btnHorizontalLineCalculator.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnHorizontalLineCalculator.ImageOffsetX = 4;
            this._btnHorizontalLineCalculator.ImageOffsetY = 0;
            this._btnHorizontalLineCalculator.IsPressed = false;
            this._btnHorizontalLineCalculator.KeepPress = false;
            this._btnHorizontalLineCalculator.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnHorizontalLineCalculator.MenuPos = new System.Drawing.Point(0, 0);
            this._btnHorizontalLineCalculator.Name = "_btnHorizontalLineCalculator";
            this._btnHorizontalLineCalculator.Radius = 6;
            this._btnHorizontalLineCalculator.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnHorizontalLineCalculator.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnHorizontalLineCalculator.SplitDistance = 15;
            this._btnHorizontalLineCalculator.Title = "";
            this._btnHorizontalLineCalculator.UseVisualStyleBackColor = true;
            // 
            // _menuWidthCalculator
            // 
            this._menuWidthCalculator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemHSpatialDistance,
            this._menuItemHDPIDistance});
            this._menuWidthCalculator.Name = "_menuLineStyles";
            resources.ApplyResources(this._menuWidthCalculator, "_menuWidthCalculator");
            // 
            // _menuItemHSpatialDistance
            // 
            this._menuItemHSpatialDistance.Image = global::minoTec.Domain.Properties.Resources.measure_distance;
            resources.ApplyResources(this._menuItemHSpatialDistance, "_menuItemHSpatialDistance");
            this._menuItemHSpatialDistance.Name = "_menuItemHSpatialDistance";
            this._menuItemHSpatialDistance.Click += new System.EventHandler(this._menuItemVSpatialDistance_Click);
            // 
            // _menuItemHDPIDistance
            // 
            this._menuItemHDPIDistance.Image = global::minoTec.Domain.Properties.Resources.measure_distance_dpi;
            resources.ApplyResources(this._menuItemHDPIDistance, "_menuItemHDPIDistance");
            this._menuItemHDPIDistance.Name = "_menuItemHDPIDistance";
            this._menuItemHDPIDistance.Click += new System.EventHandler(this._menuItemVDPIDistance_Click);
            // 
            // _linkControl
            // 
            this._linkControl.Cursor = System.Windows.Forms.Cursors.Default;
            this._linkControl.IsLinked = false;
            this._linkControl.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(122)))), ((int)(((byte)(183)))));
            this._linkControl.LineHorizontalMargin = 0;
            this._linkControl.LineVerticalMargin = 3;
            this._linkControl.LinkLineDirection = minoTec.Interface.LinkLineDirection.ToRight;
            this._linkControl.LinkLineVisible = true;
            resources.ApplyResources(this._linkControl, "_linkControl");
            this._linkControl.Name = "_linkControl";
            this._linkControl.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbArbitrary
            // 
            resources.ApplyResources(this._rbArbitrary, "_rbArbitrary");
            this._rbArbitrary.Name = "_rbArbitrary";
            this._rbArbitrary.TabStop = true;
            this._rbArbitrary.UseVisualStyleBackColor = true;
            this._rbArbitrary.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinTileRows
            // 
            resources.ApplyResources(this._spinTileRows, "_spinTileRows");
            this._spinTileRows.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._spinTileRows.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this._spinTileRows.Name = "_spinTileRows";
            this._spinTileRows.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _spinTileCols
            // 
            resources.ApplyResources(this._spinTileCols, "_spinTileCols");
            this._spinTileCols.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._spinTileCols.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this._spinTileCols.Name = "_spinTileCols";
            this._spinTileCols.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // _rbTileNumbers
            // 
            resources.ApplyResources(this._rbTileNumbers, "_rbTileNumbers");
            this._rbTileNumbers.Name = "_rbTileNumbers";
            this._rbTileNumbers.TabStop = true;
            this._rbTileNumbers.UseVisualStyleBackColor = true;
            this._rbTileNumbers.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbTileSize
            // 
            resources.ApplyResources(this._rbTileSize, "_rbTileSize");
            this._rbTileSize.Name = "_rbTileSize";
            this._rbTileSize.TabStop = true;
            this._rbTileSize.UseVisualStyleBackColor = true;
            this._rbTileSize.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinTileWidth
            // 
            resources.ApplyResources(this._spinTileWidth, "_spinTileWidth");
            this._spinTileWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._spinTileWidth.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this._spinTileWidth.Name = "_spinTileWidth";
            this._spinTileWidth.ValueChanged += new System.EventHandler(this.OnDataChanged);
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
            // _spinTileHeight
            // 
            resources.ApplyResources(this._spinTileHeight, "_spinTileHeight");
            this._spinTileHeight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._spinTileHeight.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this._spinTileHeight.Name = "_spinTileHeight";
            this._spinTileHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._imageSlicerControl);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _imageSlicerControl
            // 
            this._imageSlicerControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._imageSlicerControl.CanModifyTiles = false;
            resources.ApplyResources(this._imageSlicerControl, "_imageSlicerControl");
            this._imageSlicerControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._imageSlicerControl.Name = "_imageSlicerControl";
            this._imageSlicerControl.DataChanged += new System.EventHandler(this._imageSlicerControl_DataChanged);
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripStatusLabel,
            this._toolStripProgressBar});
            resources.ApplyResources(this._statusStrip, "_statusStrip");
            this._statusStrip.Name = "_statusStrip";
            // 
            // _toolStripStatusLabel
            // 
            resources.ApplyResources(this._toolStripStatusLabel, "_toolStripStatusLabel");
            this._toolStripStatusLabel.Name = "_toolStripStatusLabel";
            this._toolStripStatusLabel.Spring = true;
            // 
            // _toolStripProgressBar
            // 
            this._toolStripProgressBar.Margin = new System.Windows.Forms.Padding(4, 3, 1, 3);
            this._toolStripProgressBar.Name = "_toolStripProgressBar";
            resources.ApplyResources(this._toolStripProgressBar, "_toolStripProgressBar");
            this._toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // FormSliceImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlSettings);
            this.Controls.Add(this._pnlButtons);
            this.Controls.Add(this._statusStrip);
            this.Controls.Add(this._pnlTop);
            this.Name = "FormSliceImage";
            this.Load += new System.EventHandler(this.FormSliceImage_Load);
            this.Resize += new System.EventHandler(this.FormSliceImage_Resize);
            this._pnlButtons.ResumeLayout(false);
            this._pnlTop.ResumeLayout(false);
            this._toolStripMain.ResumeLayout(false);
            this._toolStripMain.PerformLayout();
            this._pnlSettings.ResumeLayout(false);
            this._pnlOutput.ResumeLayout(false);
            this._gboxOutput.ResumeLayout(false);
            this._gboxOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sliderJpegQuality)).EndInit();
            this._pnlTileSizes.ResumeLayout(false);
            this._gboxSliceSize.ResumeLayout(false);
            this._gboxSliceSize.PerformLayout();
            this._menuHeightCalculator.ResumeLayout(false);
            this._menuWidthCalculator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinTileRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTileCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTileWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinTileHeight)).EndInit();
            this._pnlMain.ResumeLayout(false);
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnStart;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.ToolStrip _toolStripMain;
        private System.Windows.Forms.ToolStripButton _toolButtonSelect;
        private System.Windows.Forms.ToolStripButton _toolButtonPan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton _toolButtonZoomIn;
        private System.Windows.Forms.ToolStripButton _toolButtonZoomOut;
        private System.Windows.Forms.ToolStripButton _toolButtonZoomFit;
        private System.Windows.Forms.Panel _pnlSettings;
        private System.Windows.Forms.Panel _pnlMain;
        private minoTec.Controls.ImageSlicerControl _imageSlicerControl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _spinTileHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _spinTileWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox _gboxOutput;
        private System.Windows.Forms.GroupBox _gboxSliceSize;
        private System.Windows.Forms.RadioButton _rbArbitrary;
        private System.Windows.Forms.NumericUpDown _spinTileRows;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown _spinTileCols;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton _rbTileNumbers;
        private System.Windows.Forms.RadioButton _rbTileSize;
        private System.Windows.Forms.Label lblDestinationFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btnOutputFolder;
        private System.Windows.Forms.ComboBox _cboxOutputFormat;
        private System.Windows.Forms.TextBox _txtOutputFolder;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar _toolStripProgressBar;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Label _lblOpenFolder;
        private System.Windows.Forms.CheckBox _cboxOpenContainingFolder;
        private System.Windows.Forms.Label _lblJpegQuality;
        private System.Windows.Forms.TrackBar _sliderJpegQuality;
        private System.Windows.Forms.Panel _pnlOutput;
        private System.Windows.Forms.Panel _pnlTileSizes;
        private minoTec.Controls.LinkControl _linkControl;
        private minoTec.Utility.RibbonMenuButton _btnVerticalLineCalculator;
        private minoTec.Utility.RibbonMenuButton _btnHorizontalLineCalculator;
        private System.Windows.Forms.ContextMenuStrip _menuHeightCalculator;
        private System.Windows.Forms.ToolStripMenuItem _menuItemVSpatialDistance;
        private System.Windows.Forms.ToolStripMenuItem _menuItemVDPIDistance;
        private System.Windows.Forms.ContextMenuStrip _menuWidthCalculator;
        private System.Windows.Forms.ToolStripMenuItem _menuItemHSpatialDistance;
        private System.Windows.Forms.ToolStripMenuItem _menuItemHDPIDistance;
    }
}
