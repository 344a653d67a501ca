using minoTec.Utility;

namespace minoTec.Controls
{
    partial class UCConfigPicFill
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;        

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConfigPicFill));
            this._btnTileConfig = new System.Windows.Forms.Button();
            this._btnStretchConfig = new System.Windows.Forms.Button();
            this._rbImageTile = new System.Windows.Forms.RadioButton();
            this._rbImageStretch = new System.Windows.Forms.RadioButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._menuFlip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemHorizontalFlip = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemVerticalFlip = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemNoFlip = new System.Windows.Forms.ToolStripMenuItem();
            this._menuRotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemRotateLeft90 = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemRotateRight90 = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemRotate180 = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemNoRotation = new System.Windows.Forms.ToolStripMenuItem();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._imagePreviewControl = new minoTec.Controls.ImagePreviewControl();
            this._btnInvertColors = new minoTec.Utility.RibbonMenuButton();
            this._btnReplaceColors = new minoTec.Utility.RibbonMenuButton();
            this._btnRotate = new minoTec.Utility.RibbonMenuButton();
            this._btnLoadImage = new minoTec.Utility.RibbonMenuButton();
            this._btnFlip = new minoTec.Utility.RibbonMenuButton();
            this._btnAlphaImage = new minoTec.Utility.SelectAlphaButton();
            this._btnFromClipboard = new minoTec.Utility.RibbonMenuButton();
            this._menuFlip.SuspendLayout();
            this._menuRotation.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnTileConfig
            // 
            resources.ApplyResources(this._btnTileConfig, "_btnTileConfig");
            this._btnTileConfig.Name = "_btnTileConfig";
            this._toolTip.SetToolTip(this._btnTileConfig, resources.GetString("_btnTileConfig.ToolTip"));
            this._btnTileConfig.UseVisualStyleBackColor = true;
            this._btnTileConfig.Click += new System.EventHandler(this._btnTileConfig_Click);
            // 
            // _btnStretchConfig
            // 
            resources.ApplyResources(this._btnStretchConfig, "_btnStretchConfig");
            this._btnStretchConfig.Name = "_btnStretchConfig";
            this._toolTip.SetToolTip(this._btnStretchConfig, resources.GetString("_btnStretchConfig.ToolTip"));
            this._btnStretchConfig.UseVisualStyleBackColor = true;
            this._btnStretchConfig.Click += new System.EventHandler(this._btnStretchConfig_Click);
            // 
            // _rbImageTile
            // 
            resources.ApplyResources(this._rbImageTile, "_rbImageTile");
            this._rbImageTile.Name = "_rbImageTile";
            this._toolTip.SetToolTip(this._rbImageTile, resources.GetString("_rbImageTile.ToolTip"));
            this._rbImageTile.UseVisualStyleBackColor = true;
            this._rbImageTile.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbImageStretch
            // 
            resources.ApplyResources(this._rbImageStretch, "_rbImageStretch");
            this._rbImageStretch.Checked = true;
            this._rbImageStretch.Name = "_rbImageStretch";
            this._rbImageStretch.TabStop = true;
            this._toolTip.SetToolTip(this._rbImageStretch, resources.GetString("_rbImageStretch.ToolTip"));
            this._rbImageStretch.UseVisualStyleBackColor = true;
            this._rbImageStretch.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _menuFlip
            // 
            resources.ApplyResources(this._menuFlip, "_menuFlip");
            this._menuFlip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemHorizontalFlip,
            this._menuItemVerticalFlip,
            this._menuItemNoFlip});
            this._menuFlip.Name = "_menuFlip";
            this._toolTip.SetToolTip(this._menuFlip, resources.GetString("_menuFlip.ToolTip"));
            // 
            // _menuItemHorizontalFlip
            // 
            resources.ApplyResources(this._menuItemHorizontalFlip, "_menuItemHorizontalFlip");
            this._menuItemHorizontalFlip.Image = global::minoTec.Controls.Properties.Resources.shape_flip_horizontal;
            this._menuItemHorizontalFlip.Name = "_menuItemHorizontalFlip";
            this._menuItemHorizontalFlip.Click += new System.EventHandler(this._menuItemHorizontalFlip_Click);
            // 
            // _menuItemVerticalFlip
            // 
            resources.ApplyResources(this._menuItemVerticalFlip, "_menuItemVerticalFlip");
            this._menuItemVerticalFlip.Image = global::minoTec.Controls.Properties.Resources.shape_flip_vertical;
            this._menuItemVerticalFlip.Name = "_menuItemVerticalFlip";
            this._menuItemVerticalFlip.Click += new System.EventHandler(this._menuItemVerticalFlip_Click);
            // 
            // _menuItemNoFlip
            // 
            resources.ApplyResources(this._menuItemNoFlip, "_menuItemNoFlip");
            this._menuItemNoFlip.Name = "_menuItemNoFlip";
            this._menuItemNoFlip.Click += new System.EventHandler(this._menuItemNoFlip_Click);
            // 
            // _menuRotation
            // 
            resources.ApplyResources(this._menuRotation, "_menuRotation");
            this._menuRotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemRotateLeft90,
            this._menuItemRotateRight90,
            this._menuItemRotate180,
            this._menuItemNoRotation});
            this._menuRotation.Name = "_menuRotation";
            this._toolTip.SetToolTip(this._menuRotation, resources.GetString("_menuRotation.ToolTip"));
            // 
            // _menuItemRotateLeft90
            // 
            resources.ApplyResources(this._menuItemRotateLeft90, "_menuItemRotateLeft90");
            this._menuItemRotateLeft90.Image = global::minoTec.Controls.Properties.Resources.rotate_left90;
            this._menuItemRotateLeft90.Name = "_menuItemRotateLeft90";
            this._menuItemRotateLeft90.Click += new System.EventHandler(this._menuItemRotateLeft90_Click);
            // 
            // _menuItemRotateRight90
            // 
            resources.ApplyResources(this._menuItemRotateRight90, "_menuItemRotateRight90");
            this._menuItemRotateRight90.Image = global::minoTec.Controls.Properties.Resources.rotate_right90;
            this._menuItemRotateRight90.Name = "_menuItemRotateRight90";
            this._menuItemRotateRight90.Click += new System.EventHandler(this._menuItemRotateRight90_Click);
            // 
            // _menuItemRotate180
            // 
            resources.ApplyResources(this._menuItemRotate180, "_menuItemRotate180");
            this._menuItemRotate180.Image = global::minoTec.Controls.Properties.Resources.rotate180;
            this._menuItemRotate180.Name = "_menuItemRotate180";
            this._menuItemRotate180.Click += new System.EventHandler(this._menuItemRotate180_Click);
            // 
            // _menuItemNoRotation
            // 
            resources.ApplyResources(this._menuItemNoRotation, "_menuItemNoRotation");
            this._menuItemNoRotation.Name = "_menuItemNoRotation";
            this._menuItemNoRotation.Click += new System.EventHandler(this._menuItemNoRotation_Click);
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._btnInvertColors);
            this._pnlBottom.Controls.Add(this._btnStretchConfig);
            this._pnlBottom.Controls.Add(this._rbImageStretch);
            this._pnlBottom.Controls.Add(this._rbImageTile);
            this._pnlBottom.Controls.Add(this._btnReplaceColors);
            this._pnlBottom.Controls.Add(this._btnTileConfig);
            this._pnlBottom.Controls.Add(this._btnRotate);
            this._pnlBottom.Controls.Add(this._btnLoadImage);
            this._pnlBottom.Controls.Add(this._btnFlip);
            this._pnlBottom.Controls.Add(this._btnAlphaImage);
            this._pnlBottom.Controls.Add(this._btnFromClipboard);
            this._pnlBottom.Name = "_pnlBottom";
            this._toolTip.SetToolTip(this._pnlBottom, resources.GetString("_pnlBottom.ToolTip"));
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._imagePreviewControl);
            this._pnlMain.Name = "_pnlMain";
            this._toolTip.SetToolTip(this._pnlMain, resources.GetString("_pnlMain.ToolTip"));
            // 
            // _imagePreviewControl
            // 
            resources.ApplyResources(this._imagePreviewControl, "_imagePreviewControl");
            this._imagePreviewControl.BackColor = System.Drawing.Color.Transparent;
            this._imagePreviewControl.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._imagePreviewControl.GridLineSpacing = 50;
            this._imagePreviewControl.ImageAlpha = 255;
            this._imagePreviewControl.ImageBGColor = System.Drawing.Color.White;
            this._imagePreviewControl.ImageRotation = 0;
            this._imagePreviewControl.Name = "_imagePreviewControl";
            this._imagePreviewControl.ShowGridLines = false;
            this._imagePreviewControl.ShowImageBorder = true;
            this._toolTip.SetToolTip(this._imagePreviewControl, resources.GetString("_imagePreviewControl.ToolTip"));
            this._imagePreviewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this._imagePreviewControl_KeyDown);
            // 
            // _btnInvertColors
            // 
            resources.ApplyResources(this._btnInvertColors, "_btnInvertColors");
            this._btnInvertColors.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnInvertColors.BackColor = System.Drawing.Color.Transparent;
            this._btnInvertColors.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnInvertColors.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnInvertColors.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnInvertColors.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnInvertColors.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnInvertColors.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnInvertColors.DropDownControl = null;
            this._btnInvertColors.FadingSpeed = 35;
            this._btnInvertColors.FlatAppearance.BorderSize = 0;
            this._btnInvertColors.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnInvertColors.Image = global::minoTec.Controls.Properties.Resources.InvertColor;
            this._btnInvertColors.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnInvertColors.ImageOffsetX = 0;
            this._btnInvertColors.ImageOffsetY = 3;
            this._btnInvertColors.IsPressed = false;
            this._btnInvertColors.KeepPress = false;
            this._btnInvertColors.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnInvertColors.MenuPos = new System.Drawing.Point(0, 0);
            this._btnInvertColors.Name = "_btnInvertColors";
            this._btnInvertColors.Radius = 6;
            this._btnInvertColors.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnInvertColors.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnInvertColors.SplitDistance = 0;
            this._btnInvertColors.Title = "";
            this._toolTip.SetToolTip(this._btnInvertColors, resources.GetString("_btnInvertColors.ToolTip"));
            this._btnInvertColors.UseVisualStyleBackColor = true;
            this._btnInvertColors.Click += new System.EventHandler(this._btnInvertColors_Click);
            // 
            // _btnReplaceColors
            // 
            resources.ApplyResources(this._btnReplaceColors, "_btnReplaceColors");
            this._btnReplaceColors.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnReplaceColors.BackColor = System.Drawing.Color.Transparent;
            this._btnReplaceColors.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnReplaceColors.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnReplaceColors.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnReplaceColors.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnReplaceColors.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnReplaceColors.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnReplaceColors.DropDownControl = null;
            this._btnReplaceColors.FadingSpeed = 35;
            this._btnReplaceColors.FlatAppearance.BorderSize = 0;
            this._btnReplaceColors.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnReplaceColors.Image = global::minoTec.Controls.Properties.Resources.ReplaceColors;
            this._btnReplaceColors.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnReplaceColors.ImageOffsetX = 0;
            this._btnReplaceColors.ImageOffsetY = 3;
            this._btnReplaceColors.IsPressed = false;
            this._btnReplaceColors.KeepPress = false;
            this._btnReplaceColors.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnReplaceColors.MenuPos = new System.Drawing.Point(0, 0);
            this._btnReplaceColors.Name = "_btnReplaceColors";
            this._btnReplaceColors.Radius = 6;
            this._btnReplaceColors.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnReplaceColors.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnReplaceColors.SplitDistance = 0;
            this._btnReplaceColors.Title = "";
            this._toolTip.SetToolTip(this._btnReplaceColors, resources.GetString("_btnReplaceColors.ToolTip"));
            this._btnReplaceColors.UseVisualStyleBackColor = true;
            this._btnReplaceColors.Click += new System.EventHandler(this._btnReplaceColors_Click);
            // 
            // _btnRotate
            // 
            resources.ApplyResources(this._btnRotate, "_btnRotate");
            this._btnRotate.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnRotate.BackColor = System.Drawing.Color.Transparent;
            this._btnRotate.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnRotate.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnRotate.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnRotate.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnRotate.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnRotate.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnRotate.DropDownControl = null;
            this._btnRotate.FadingSpeed = 35;
            this._btnRotate.FlatAppearance.BorderSize = 0;
            this._btnRotate.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnRotate.Image = global::minoTec.Controls.Properties.Resources.rotate_left90;
            this._btnRotate.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Right;
            this._btnRotate.ImageOffsetX = 3;
            this._btnRotate.ImageOffsetY = 0;
            this._btnRotate.IsPressed = false;
            this._btnRotate.KeepPress = false;
            this._btnRotate.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnRotate.MenuPos = new System.Drawing.Point(0, 0);
            this._btnRotate.Name = "_btnRotate";
            this._btnRotate.Radius = 6;
            this._btnRotate.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnRotate.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnRotate.SplitDistance = 13;
            this._btnRotate.Title = "";
            this._toolTip.SetToolTip(this._btnRotate, resources.GetString("_btnRotate.ToolTip"));
            this._btnRotate.UseVisualStyleBackColor = true;
            // 
            // _btnLoadImage
            // 
            resources.ApplyResources(this._btnLoadImage, "_btnLoadImage");
            this._btnLoadImage.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnLoadImage.BackColor = System.Drawing.Color.Transparent;
            this._btnLoadImage.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnLoadImage.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnLoadImage.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnLoadImage.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnLoadImage.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnLoadImage.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnLoadImage.DropDownControl = null;
            this._btnLoadImage.FadingSpeed = 35;
            this._btnLoadImage.FlatAppearance.BorderSize = 0;
            this._btnLoadImage.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnLoadImage.Image = global::minoTec.Controls.Properties.Resources.folder;
            this._btnLoadImage.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnLoadImage.ImageOffsetX = 0;
            this._btnLoadImage.ImageOffsetY = 3;
            this._btnLoadImage.IsPressed = false;
            this._btnLoadImage.KeepPress = false;
            this._btnLoadImage.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLoadImage.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLoadImage.Name = "_btnLoadImage";
            this._btnLoadImage.Radius = 6;
            this._btnLoadImage.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnLoadImage.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnLoadImage.SplitDistance = 0;
            this._btnLoadImage.Title = "";
            this._toolTip.SetToolTip(this._btnLoadImage, resources.GetString("_btnLoadImage.ToolTip"));
            this._btnLoadImage.UseVisualStyleBackColor = true;
            this._btnLoadImage.Click += new System.EventHandler(this._btnLoadImage_Click);
            // 
            // _btnFlip
            // 
            resources.ApplyResources(this._btnFlip, "_btnFlip");
            this._btnFlip.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnFlip.BackColor = System.Drawing.Color.Transparent;
            this._btnFlip.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnFlip.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnFlip.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnFlip.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnFlip.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnFlip.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnFlip.DropDownControl = null;
            this._btnFlip.FadingSpeed = 35;
            this._btnFlip.FlatAppearance.BorderSize = 0;
            this._btnFlip.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnFlip.Image = global::minoTec.Controls.Properties.Resources.shape_flip_horizontal;
            this._btnFlip.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Right;
            this._btnFlip.ImageOffsetX = 3;
            this._btnFlip.ImageOffsetY = 0;
            this._btnFlip.IsPressed = false;
            this._btnFlip.KeepPress = false;
            this._btnFlip.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnFlip.MenuPos = new System.Drawing.Point(0, 0);
            this._btnFlip.Name = "_btnFlip";
            this._btnFlip.Radius = 6;
            this._btnFlip.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnFlip.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnFlip.SplitDistance = 13;
            this._btnFlip.Title = "";
            this._toolTip.SetToolTip(this._btnFlip, resources.GetString("_btnFlip.ToolTip"));
            this._btnFlip.UseVisualStyleBackColor = true;
            // 
            // _btnAlphaImage
            // 
            resources.ApplyResources(this._btnAlphaImage, "_btnAlphaImage");
            this._btnAlphaImage.AlphaValue = 255;
            this._btnAlphaImage.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnAlphaImage.BackColor = System.Drawing.Color.Transparent;
            this._btnAlphaImage.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlphaImage.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlphaImage.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlphaImage.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlphaImage.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlphaImage.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlphaImage.FadingSpeed = 35;
            this._btnAlphaImage.FlatAppearance.BorderSize = 0;
            this._btnAlphaImage.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlphaImage.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlphaImage.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Right;
            this._btnAlphaImage.ImageOffsetX = 3;
            this._btnAlphaImage.ImageOffsetY = 0;
            this._btnAlphaImage.IsPressed = false;
            this._btnAlphaImage.KeepPress = false;
            this._btnAlphaImage.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlphaImage.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlphaImage.Name = "_btnAlphaImage";
            this._btnAlphaImage.Radius = 6;
            this._btnAlphaImage.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnAlphaImage.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlphaImage.SplitDistance = 13;
            this._btnAlphaImage.Title = "";
            this._toolTip.SetToolTip(this._btnAlphaImage, resources.GetString("_btnAlphaImage.ToolTip"));
            this._btnAlphaImage.UseVisualStyleBackColor = true;
            // 
            // _btnFromClipboard
            // 
            resources.ApplyResources(this._btnFromClipboard, "_btnFromClipboard");
            this._btnFromClipboard.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnFromClipboard.BackColor = System.Drawing.Color.Transparent;
            this._btnFromClipboard.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnFromClipboard.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnFromClipboard.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnFromClipboard.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnFromClipboard.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnFromClipboard.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnFromClipboard.DropDownControl = null;
            this._btnFromClipboard.FadingSpeed = 35;
            this._btnFromClipboard.FlatAppearance.BorderSize = 0;
            this._btnFromClipboard.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnFromClipboard.Image = global::minoTec.Controls.Properties.Resources.paste;
            this._btnFromClipboard.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnFromClipboard.ImageOffsetX = 0;
            this._btnFromClipboard.ImageOffsetY = 3;
            this._btnFromClipboard.IsPressed = false;
            this._btnFromClipboard.KeepPress = false;
            this._btnFromClipboard.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnFromClipboard.MenuPos = new System.Drawing.Point(0, 0);
            this._btnFromClipboard.Name = "_btnFromClipboard";
            this._btnFromClipboard.Radius = 6;
            this._btnFromClipboard.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnFromClipboard.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnFromClipboard.SplitDistance = 0;
            this._btnFromClipboard.Title = "";
            this._toolTip.SetToolTip(this._btnFromClipboard, resources.GetString("_btnFromClipboard.ToolTip"));
            this._btnFromClipboard.UseVisualStyleBackColor = true;
            this._btnFromClipboard.Click += new System.EventHandler(this._btnFromClipboard_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlBottom);
            this.Name = "UCConfigPicFill";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this._menuFlip.ResumeLayout(false);
            this._menuRotation.ResumeLayout(false);
            this._pnlBottom.ResumeLayout(false);
            this._pnlBottom.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private RibbonMenuButton _btnLoadImage;
        private RibbonMenuButton _btnFromClipboard;
        private System.Windows.Forms.Button _btnTileConfig;
        private System.Windows.Forms.Button _btnStretchConfig;
        private System.Windows.Forms.RadioButton _rbImageTile;
        private System.Windows.Forms.RadioButton _rbImageStretch;
        private SelectAlphaButton _btnAlphaImage;
        private System.Windows.Forms.ToolTip _toolTip;
        private RibbonMenuButton _btnFlip;
        private RibbonMenuButton _btnRotate;
        private System.Windows.Forms.ContextMenuStrip _menuFlip;
        private System.Windows.Forms.ContextMenuStrip _menuRotation;
        private System.Windows.Forms.ToolStripMenuItem _menuItemHorizontalFlip;
        private System.Windows.Forms.ToolStripMenuItem _menuItemVerticalFlip;
        private System.Windows.Forms.ToolStripMenuItem _menuItemNoFlip;
        private System.Windows.Forms.ToolStripMenuItem _menuItemRotateLeft90;
        private System.Windows.Forms.ToolStripMenuItem _menuItemRotateRight90;
        private System.Windows.Forms.ToolStripMenuItem _menuItemRotate180;
        private System.Windows.Forms.ToolStripMenuItem _menuItemNoRotation;
        private RibbonMenuButton _btnReplaceColors;
        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Panel _pnlMain;
        private RibbonMenuButton _btnInvertColors;        
    }
}
