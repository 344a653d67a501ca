namespace minoTec.Controls
{
    partial class UCLineSettings
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDash;
        private System.Windows.Forms.Label lblThickness;
        private System.Windows.Forms.Label lblJoin;
        private minoTec.Utility.CustomComboBox cboxJoin;
        private System.Windows.Forms.PictureBox picBoxJoinPreview;
        private System.Windows.Forms.Label _lblChooseStartArrowHead;
        private System.Windows.Forms.Label _lblChooseEndArrowHead;
        private System.Windows.Forms.GroupBox _gboxBeginArrowHead;
        private System.Windows.Forms.GroupBox gbColor;
        private System.Windows.Forms.Label _lblOpacity;
        private System.Windows.Forms.Label lblColor;
        private minoTec.Utility.SelectAlphaButton _btnAlpha;
        private minoTec.Utility.SelectColorButton _btnColor;
        private System.Windows.Forms.NumericUpDown _spinThickness;
        private System.Windows.Forms.Label lblPixel;
        private System.Windows.Forms.GroupBox _gboxEndArrowHead;
        private System.Windows.Forms.ToolTip _toolTip;
        private minoTec.Utility.SelectListItemButton _btnDash;
        private minoTec.Utility.RibbonMenuButton _btnStartArrows;
        private minoTec.Utility.RibbonMenuButton _btnEndArrows;
        private System.Windows.Forms.ContextMenuStrip _menuStartLineArrowHeads;
        private System.Windows.Forms.Label _lblEditStartArrowHead;
        private System.Windows.Forms.Label _lblEditEndArrowHead;
        private minoTec.Utility.RibbonMenuButton _btnEditStartArrowHead;
        private minoTec.Utility.RibbonMenuButton _btnEditEndArrowHead;
        private System.Windows.Forms.ContextMenuStrip _menuEndLineArrowHeads;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStripRoundCap;
        private System.Windows.Forms.ToolStripButton _btnRoundLineCapStart;
        private System.Windows.Forms.ToolStripButton _btnRoundLineCapEnd;
        private System.Windows.Forms.ContextMenuStrip _menuLineStyles;
        private minoTec.Utility.RibbonMenuButton _btnLineStyles;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLineSettings));
            this.lblDash = new System.Windows.Forms.Label();
            this.lblThickness = new System.Windows.Forms.Label();
            this.lblJoin = new System.Windows.Forms.Label();
            this.cboxJoin = new minoTec.Utility.CustomComboBox();
            this.picBoxJoinPreview = new System.Windows.Forms.PictureBox();
            this._lblChooseStartArrowHead = new System.Windows.Forms.Label();
            this._lblChooseEndArrowHead = new System.Windows.Forms.Label();
            this._gboxBeginArrowHead = new System.Windows.Forms.GroupBox();
            this._btnEditStartArrowHead = new minoTec.Utility.RibbonMenuButton();
            this._lblEditStartArrowHead = new System.Windows.Forms.Label();
            this._btnStartArrows = new minoTec.Utility.RibbonMenuButton();
            this._menuStartLineArrowHeads = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gbColor = new System.Windows.Forms.GroupBox();
            this._lblOpacity = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this._btnAlpha = new minoTec.Utility.SelectAlphaButton();
            this._btnColor = new minoTec.Utility.SelectColorButton();
            this._spinThickness = new System.Windows.Forms.NumericUpDown();
            this.lblPixel = new System.Windows.Forms.Label();
            this._gboxEndArrowHead = new System.Windows.Forms.GroupBox();
            this._btnEditEndArrowHead = new minoTec.Utility.RibbonMenuButton();
            this._lblEditEndArrowHead = new System.Windows.Forms.Label();
            this._btnEndArrows = new minoTec.Utility.RibbonMenuButton();
            this._menuEndLineArrowHeads = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnDash = new minoTec.Utility.SelectListItemButton();
            this._btnLineStyles = new minoTec.Utility.RibbonMenuButton();
            this._menuLineStyles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStripRoundCap = new System.Windows.Forms.ToolStrip();
            this._btnRoundLineCapStart = new System.Windows.Forms.ToolStripButton();
            this._btnRoundLineCapEnd = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxJoinPreview)).BeginInit();
            this._gboxBeginArrowHead.SuspendLayout();
            this.gbColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinThickness)).BeginInit();
            this._gboxEndArrowHead.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStripRoundCap.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDash
            // 
            resources.ApplyResources(this.lblDash, "lblDash");
            this.lblDash.Name = "lblDash";
            this._toolTip.SetToolTip(this.lblDash, resources.GetString("lblDash.ToolTip"));
            // 
            // lblThickness
            // 
            resources.ApplyResources(this.lblThickness, "lblThickness");
            this.lblThickness.Name = "lblThickness";
            this._toolTip.SetToolTip(this.lblThickness, resources.GetString("lblThickness.ToolTip"));
            // 
            // lblJoin
            // 
            resources.ApplyResources(this.lblJoin, "lblJoin");
            this.lblJoin.Name = "lblJoin";
            this._toolTip.SetToolTip(this.lblJoin, resources.GetString("lblJoin.ToolTip"));
            // 
            // cboxJoin
            // 
            resources.ApplyResources(this.cboxJoin, "cboxJoin");
            this.cboxJoin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxJoin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxJoin.FormattingEnabled = true;
            this.cboxJoin.Name = "cboxJoin";
            this._toolTip.SetToolTip(this.cboxJoin, resources.GetString("cboxJoin.ToolTip"));
            // 
            // picBoxJoinPreview
            // 
            resources.ApplyResources(this.picBoxJoinPreview, "picBoxJoinPreview");
            this.picBoxJoinPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxJoinPreview.Name = "picBoxJoinPreview";
            this.picBoxJoinPreview.TabStop = false;
            this._toolTip.SetToolTip(this.picBoxJoinPreview, resources.GetString("picBoxJoinPreview.ToolTip"));
            // 
            // _lblChooseStartArrowHead
            // 
            resources.ApplyResources(this._lblChooseStartArrowHead, "_lblChooseStartArrowHead");
            this._lblChooseStartArrowHead.Name = "_lblChooseStartArrowHead";
            this._toolTip.SetToolTip(this._lblChooseStartArrowHead, resources.GetString("_lblChooseStartArrowHead.ToolTip"));
            // 
            // _lblChooseEndArrowHead
            // 
            resources.ApplyResources(this._lblChooseEndArrowHead, "_lblChooseEndArrowHead");
            this._lblChooseEndArrowHead.Name = "_lblChooseEndArrowHead";
            this._toolTip.SetToolTip(this._lblChooseEndArrowHead, resources.GetString("_lblChooseEndArrowHead.ToolTip"));
            // 
            // _gboxBeginArrowHead
            // 
            resources.ApplyResources(this._gboxBeginArrowHead, "_gboxBeginArrowHead");
            this._gboxBeginArrowHead.Controls.Add(this._btnEditStartArrowHead);
            this._gboxBeginArrowHead.Controls.Add(this._lblEditStartArrowHead);
            this._gboxBeginArrowHead.Controls.Add(this._btnStartArrows);
            this._gboxBeginArrowHead.Controls.Add(this._lblChooseStartArrowHead);
            this._gboxBeginArrowHead.Name = "_gboxBeginArrowHead";
            this._gboxBeginArrowHead.TabStop = false;
            this._toolTip.SetToolTip(this._gboxBeginArrowHead, resources.GetString("_gboxBeginArrowHead.ToolTip"));
            this._gboxBeginArrowHead.UseCompatibleTextRendering = true;
            // 
            // _btnEditStartArrowHead
            // 
            resources.ApplyResources(this._btnEditStartArrowHead, "_btnEditStartArrowHead");
            this._btnEditStartArrowHead.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnEditStartArrowHead.BackColor = System.Drawing.Color.Transparent;
            this._btnEditStartArrowHead.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnEditStartArrowHead.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnEditStartArrowHead.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnEditStartArrowHead.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnEditStartArrowHead.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnEditStartArrowHead.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnEditStartArrowHead.DropDownControl = null;
            this._btnEditStartArrowHead.FadingSpeed = 35;
            this._btnEditStartArrowHead.FlatAppearance.BorderSize = 0;
            this._btnEditStartArrowHead.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnEditStartArrowHead.Image = minoTec.Controls.Properties.Resources.edit;
            this._btnEditStartArrowHead.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnEditStartArrowHead.ImageOffsetX = 0;
            this._btnEditStartArrowHead.ImageOffsetY = 3;
            this._btnEditStartArrowHead.IsPressed = false;
            this._btnEditStartArrowHead.KeepPress = false;
            this._btnEditStartArrowHead.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnEditStartArrowHead.MenuPos = new System.Drawing.Point(0, 0);
            this._btnEditStartArrowHead.Name = "_btnEditStartArrowHead";
            this._btnEditStartArrowHead.Radius = 6;
            this._btnEditStartArrowHead.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnEditStartArrowHead.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnEditStartArrowHead.SplitDistance = 0;
            this._btnEditStartArrowHead.Title = "";
            this._toolTip.SetToolTip(this._btnEditStartArrowHead, resources.GetString("_btnEditStartArrowHead.ToolTip"));
            this._btnEditStartArrowHead.UseVisualStyleBackColor = true;
            this._btnEditStartArrowHead.Click += new System.EventHandler(this._btnEditStartArrowHead_Click);
            // 
            // _lblEditStartArrowHead
            // 
            resources.ApplyResources(this._lblEditStartArrowHead, "_lblEditStartArrowHead");
            this._lblEditStartArrowHead.Name = "_lblEditStartArrowHead";
            this._toolTip.SetToolTip(this._lblEditStartArrowHead, resources.GetString("_lblEditStartArrowHead.ToolTip"));
            // 
            // _btnStartArrows
            // 
            resources.ApplyResources(this._btnStartArrows, "_btnStartArrows");
            this._btnStartArrows.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnStartArrows.BackColor = System.Drawing.Color.Transparent;
            this._btnStartArrows.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnStartArrows.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnStartArrows.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnStartArrows.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnStartArrows.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnStartArrows.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnStartArrows.DropDownControl = this._menuStartLineArrowHeads;
            this._btnStartArrows.FadingSpeed = 35;
            this._btnStartArrows.FlatAppearance.BorderSize = 0;
            this._btnStartArrows.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnStartArrows.Image = minoTec.Controls.Properties.Resources.LineArrow_Left;
            this._btnStartArrows.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnStartArrows.ImageOffsetX = 4;
            this._btnStartArrows.ImageOffsetY = 0;
            this._btnStartArrows.IsPressed = false;
            this._btnStartArrows.KeepPress = false;
            this._btnStartArrows.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStartArrows.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStartArrows.Name = "_btnStartArrows";
            this._btnStartArrows.Radius = 6;
            this._btnStartArrows.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStartArrows.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnStartArrows.SplitDistance = 15;
            this._btnStartArrows.Title = "";
            this._toolTip.SetToolTip(this._btnStartArrows, resources.GetString("_btnStartArrows.ToolTip"));
            this._btnStartArrows.UseVisualStyleBackColor = true;
            // 
            // _menuStartLineArrowHeads
            // 
            resources.ApplyResources(this._menuStartLineArrowHeads, "_menuStartLineArrowHeads");
            this._menuStartLineArrowHeads.Name = "_menuLineStyles";
            this._menuStartLineArrowHeads.ShowImageMargin = false;
            this._toolTip.SetToolTip(this._menuStartLineArrowHeads, resources.GetString("_menuStartLineArrowHeads.ToolTip"));
            // 
            // gbColor
            // 
            resources.ApplyResources(this.gbColor, "gbColor");
            this.gbColor.Controls.Add(this._lblOpacity);
            this.gbColor.Controls.Add(this.lblColor);
            this.gbColor.Controls.Add(this._btnAlpha);
            this.gbColor.Controls.Add(this._btnColor);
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
            // _btnAlpha
            // 
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.AlphaValue = 255;
            this._btnAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            this._btnAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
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
            this._btnColor.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnColor.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnColor.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnColor.CurrentColor = System.Drawing.Color.Black;
            this._btnColor.FadingSpeed = 35;
            this._btnColor.FlatAppearance.BorderSize = 0;
            this._btnColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = false;
            this._btnColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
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
            // _spinThickness
            // 
            resources.ApplyResources(this._spinThickness, "_spinThickness");
            this._spinThickness.DecimalPlaces = 2;
            this._spinThickness.Name = "_spinThickness";
            this._toolTip.SetToolTip(this._spinThickness, resources.GetString("_spinThickness.ToolTip"));
            this._spinThickness.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // lblPixel
            // 
            resources.ApplyResources(this.lblPixel, "lblPixel");
            this.lblPixel.Name = "lblPixel";
            this._toolTip.SetToolTip(this.lblPixel, resources.GetString("lblPixel.ToolTip"));
            // 
            // _gboxEndArrowHead
            // 
            resources.ApplyResources(this._gboxEndArrowHead, "_gboxEndArrowHead");
            this._gboxEndArrowHead.Controls.Add(this._btnEditEndArrowHead);
            this._gboxEndArrowHead.Controls.Add(this._lblEditEndArrowHead);
            this._gboxEndArrowHead.Controls.Add(this._btnEndArrows);
            this._gboxEndArrowHead.Controls.Add(this._lblChooseEndArrowHead);
            this._gboxEndArrowHead.Name = "_gboxEndArrowHead";
            this._gboxEndArrowHead.TabStop = false;
            this._toolTip.SetToolTip(this._gboxEndArrowHead, resources.GetString("_gboxEndArrowHead.ToolTip"));
            this._gboxEndArrowHead.UseCompatibleTextRendering = true;
            // 
            // _btnEditEndArrowHead
            // 
            resources.ApplyResources(this._btnEditEndArrowHead, "_btnEditEndArrowHead");
            this._btnEditEndArrowHead.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnEditEndArrowHead.BackColor = System.Drawing.Color.Transparent;
            this._btnEditEndArrowHead.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnEditEndArrowHead.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnEditEndArrowHead.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnEditEndArrowHead.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnEditEndArrowHead.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnEditEndArrowHead.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnEditEndArrowHead.DropDownControl = null;
            this._btnEditEndArrowHead.FadingSpeed = 35;
            this._btnEditEndArrowHead.FlatAppearance.BorderSize = 0;
            this._btnEditEndArrowHead.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnEditEndArrowHead.Image = minoTec.Controls.Properties.Resources.edit;
            this._btnEditEndArrowHead.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnEditEndArrowHead.ImageOffsetX = 0;
            this._btnEditEndArrowHead.ImageOffsetY = 3;
            this._btnEditEndArrowHead.IsPressed = false;
            this._btnEditEndArrowHead.KeepPress = false;
            this._btnEditEndArrowHead.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnEditEndArrowHead.MenuPos = new System.Drawing.Point(0, 0);
            this._btnEditEndArrowHead.Name = "_btnEditEndArrowHead";
            this._btnEditEndArrowHead.Radius = 6;
            this._btnEditEndArrowHead.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnEditEndArrowHead.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnEditEndArrowHead.SplitDistance = 0;
            this._btnEditEndArrowHead.Title = "";
            this._toolTip.SetToolTip(this._btnEditEndArrowHead, resources.GetString("_btnEditEndArrowHead.ToolTip"));
            this._btnEditEndArrowHead.UseVisualStyleBackColor = true;
            this._btnEditEndArrowHead.Click += new System.EventHandler(this._btnEditEndArrowHead_Click);
            // 
            // _lblEditEndArrowHead
            // 
            resources.ApplyResources(this._lblEditEndArrowHead, "_lblEditEndArrowHead");
            this._lblEditEndArrowHead.Name = "_lblEditEndArrowHead";
            this._toolTip.SetToolTip(this._lblEditEndArrowHead, resources.GetString("_lblEditEndArrowHead.ToolTip"));
            // 
            // _btnEndArrows
            // 
            resources.ApplyResources(this._btnEndArrows, "_btnEndArrows");
            this._btnEndArrows.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnEndArrows.BackColor = System.Drawing.Color.Transparent;
            this._btnEndArrows.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnEndArrows.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnEndArrows.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnEndArrows.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnEndArrows.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnEndArrows.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnEndArrows.DropDownControl = this._menuEndLineArrowHeads;
            this._btnEndArrows.FadingSpeed = 35;
            this._btnEndArrows.FlatAppearance.BorderSize = 0;
            this._btnEndArrows.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnEndArrows.Image = minoTec.Controls.Properties.Resources.LineArrow_Right;
            this._btnEndArrows.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnEndArrows.ImageOffsetX = 4;
            this._btnEndArrows.ImageOffsetY = 0;
            this._btnEndArrows.IsPressed = false;
            this._btnEndArrows.KeepPress = false;
            this._btnEndArrows.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnEndArrows.MenuPos = new System.Drawing.Point(0, 0);
            this._btnEndArrows.Name = "_btnEndArrows";
            this._btnEndArrows.Radius = 6;
            this._btnEndArrows.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnEndArrows.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnEndArrows.SplitDistance = 15;
            this._btnEndArrows.Title = "";
            this._toolTip.SetToolTip(this._btnEndArrows, resources.GetString("_btnEndArrows.ToolTip"));
            this._btnEndArrows.UseVisualStyleBackColor = true;
            // 
            // _menuEndLineArrowHeads
            // 
            resources.ApplyResources(this._menuEndLineArrowHeads, "_menuEndLineArrowHeads");
            this._menuEndLineArrowHeads.Name = "_menuLineStyles";
            this._menuEndLineArrowHeads.ShowImageMargin = false;
            this._toolTip.SetToolTip(this._menuEndLineArrowHeads, resources.GetString("_menuEndLineArrowHeads.ToolTip"));
            // 
            // _btnDash
            // 
            resources.ApplyResources(this._btnDash, "_btnDash");
            this._btnDash.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnDash.BackColor = System.Drawing.Color.Transparent;
            this._btnDash.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnDash.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnDash.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnDash.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnDash.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnDash.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnDash.FadingSpeed = 35;
            this._btnDash.FlatAppearance.BorderSize = 0;
            this._btnDash.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnDash.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnDash.ImageOffsetX = 2;
            this._btnDash.ImageOffsetY = 0;
            this._btnDash.IsPressed = false;
            this._btnDash.KeepPress = false;
            this._btnDash.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnDash.MenuPos = new System.Drawing.Point(0, 0);
            this._btnDash.Name = "_btnDash";
            this._btnDash.Radius = 6;
            this._btnDash.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnDash.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnDash.SplitDistance = 15;
            this._btnDash.Title = "";
            this._toolTip.SetToolTip(this._btnDash, resources.GetString("_btnDash.ToolTip"));
            this._btnDash.UseVisualStyleBackColor = true;
            // 
            // _btnLineStyles
            // 
            resources.ApplyResources(this._btnLineStyles, "_btnLineStyles");
            this._btnLineStyles.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnLineStyles.BackColor = System.Drawing.Color.Transparent;
            this._btnLineStyles.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnLineStyles.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnLineStyles.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnLineStyles.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnLineStyles.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnLineStyles.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnLineStyles.DropDownControl = this._menuLineStyles;
            this._btnLineStyles.FadingSpeed = 35;
            this._btnLineStyles.FlatAppearance.BorderSize = 0;
            this._btnLineStyles.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnLineStyles.Image = minoTec.Controls.Properties.Resources.LineStyle;
            this._btnLineStyles.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnLineStyles.ImageOffsetX = 4;
            this._btnLineStyles.ImageOffsetY = 0;
            this._btnLineStyles.IsPressed = false;
            this._btnLineStyles.KeepPress = false;
            this._btnLineStyles.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLineStyles.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLineStyles.Name = "_btnLineStyles";
            this._btnLineStyles.Radius = 6;
            this._btnLineStyles.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnLineStyles.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnLineStyles.SplitDistance = 15;
            this._btnLineStyles.Title = "";
            this._toolTip.SetToolTip(this._btnLineStyles, resources.GetString("_btnLineStyles.ToolTip"));
            this._btnLineStyles.UseVisualStyleBackColor = true;
            // 
            // _menuLineStyles
            // 
            resources.ApplyResources(this._menuLineStyles, "_menuLineStyles");
            this._menuLineStyles.Name = "_menuLineStyles";
            this._menuLineStyles.ShowImageMargin = false;
            this._toolTip.SetToolTip(this._menuLineStyles, resources.GetString("_menuLineStyles.ToolTip"));
            // 
            // _pnlButtons
            // 
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Controls.Add(this._toolStripRoundCap);
            this._pnlButtons.Name = "_pnlButtons";
            this._toolTip.SetToolTip(this._pnlButtons, resources.GetString("_pnlButtons.ToolTip"));
            // 
            // _toolStripRoundCap
            // 
            resources.ApplyResources(this._toolStripRoundCap, "_toolStripRoundCap");
            this._toolStripRoundCap.BackColor = System.Drawing.Color.Transparent;
            this._toolStripRoundCap.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripRoundCap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnRoundLineCapStart,
            this._btnRoundLineCapEnd});
            this._toolStripRoundCap.Name = "_toolStripRoundCap";
            this._toolTip.SetToolTip(this._toolStripRoundCap, resources.GetString("_toolStripRoundCap.ToolTip"));
            // 
            // _btnRoundLineCapStart
            // 
            resources.ApplyResources(this._btnRoundLineCapStart, "_btnRoundLineCapStart");
            this._btnRoundLineCapStart.CheckOnClick = true;
            this._btnRoundLineCapStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnRoundLineCapStart.Image = minoTec.Controls.Properties.Resources.roundcap_start;
            this._btnRoundLineCapStart.Margin = new System.Windows.Forms.Padding(0, 1, 8, 2);
            this._btnRoundLineCapStart.Name = "_btnRoundLineCapStart";
            this._btnRoundLineCapStart.Click += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnRoundLineCapEnd
            // 
            resources.ApplyResources(this._btnRoundLineCapEnd, "_btnRoundLineCapEnd");
            this._btnRoundLineCapEnd.CheckOnClick = true;
            this._btnRoundLineCapEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnRoundLineCapEnd.Image = minoTec.Controls.Properties.Resources.roundcap_end;
            this._btnRoundLineCapEnd.Name = "_btnRoundLineCapEnd";
            this._btnRoundLineCapEnd.Click += new System.EventHandler(this.OnDataChanged);
            // 
            // UCLineSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnLineStyles);
            this.Controls.Add(this._pnlButtons);
            this.Controls.Add(this._btnDash);
            this.Controls.Add(this.lblPixel);
            this.Controls.Add(this.gbColor);
            this.Controls.Add(this._spinThickness);
            this.Controls.Add(this._gboxBeginArrowHead);
            this.Controls.Add(this._gboxEndArrowHead);
            this.Controls.Add(this.picBoxJoinPreview);
            this.Controls.Add(this.cboxJoin);
            this.Controls.Add(this.lblJoin);
            this.Controls.Add(this.lblThickness);
            this.Controls.Add(this.lblDash);
            this.Name = "UCLineSettings";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.UCLineSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxJoinPreview)).EndInit();
            this._gboxBeginArrowHead.ResumeLayout(false);
            this._gboxBeginArrowHead.PerformLayout();
            this.gbColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinThickness)).EndInit();
            this._gboxEndArrowHead.ResumeLayout(false);
            this._gboxEndArrowHead.PerformLayout();
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStripRoundCap.ResumeLayout(false);
            this._toolStripRoundCap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
