namespace minoTec.Controls
{
    partial class UCLeaderLineSettings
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLeaderLineSettings));
            this._btnSpecialCharSymbol = new minoTec.Utility.SpecialCharSymbolButton();
            this.checkboxRotateWithLine = new System.Windows.Forms.CheckBox();
            this._txtLabel = new System.Windows.Forms.TextBox();
            this.lblText = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._ucTextPosition = new minoTec.Controls.UCTextPosition();
            this._menuAssociatedShapes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._toolStripMenuItemNone = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemOval = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemRoundedRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemDiamond = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemHexagon = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemOctagon = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._spinAssociatedShapeHeight = new System.Windows.Forms.NumericUpDown();
            this._spinAssociatedShapeWidth = new System.Windows.Forms.NumericUpDown();
            this._btnChooseShape = new minoTec.Utility.RibbonMenuButton();
            this.label9 = new System.Windows.Forms.Label();
            this._lblShapeHeight = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._lblShapeWidth = new System.Windows.Forms.Label();
            this._lblChoose = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._cboxFlipText = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this._menuAssociatedShapes.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinAssociatedShapeHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinAssociatedShapeWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnSpecialCharSymbol
            // 
            resources.ApplyResources(this._btnSpecialCharSymbol, "_btnSpecialCharSymbol");
            this._btnSpecialCharSymbol.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnSpecialCharSymbol.BackColor = System.Drawing.Color.Transparent;
            this._btnSpecialCharSymbol.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnSpecialCharSymbol.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnSpecialCharSymbol.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnSpecialCharSymbol.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnSpecialCharSymbol.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnSpecialCharSymbol.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnSpecialCharSymbol.ContentBottomPadding = 5;
            this._btnSpecialCharSymbol.FadingSpeed = 35;
            this._btnSpecialCharSymbol.FlatAppearance.BorderSize = 0;
            this._btnSpecialCharSymbol.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Left;
            this._btnSpecialCharSymbol.Image = global::minoTec.Controls.Properties.Resources.SpecialSymbol;
            this._btnSpecialCharSymbol.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Right;
            this._btnSpecialCharSymbol.ImageOffsetX = 5;
            this._btnSpecialCharSymbol.ImageOffsetY = 1;
            this._btnSpecialCharSymbol.IsPressed = false;
            this._btnSpecialCharSymbol.KeepPress = false;
            this._btnSpecialCharSymbol.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnSpecialCharSymbol.MenuPos = new System.Drawing.Point(0, 0);
            this._btnSpecialCharSymbol.Name = "_btnSpecialCharSymbol";
            this._btnSpecialCharSymbol.Radius = 6;
            this._btnSpecialCharSymbol.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnSpecialCharSymbol.ShowItemToolTip = false;
            this._btnSpecialCharSymbol.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnSpecialCharSymbol.SplitDistance = 13;
            this._btnSpecialCharSymbol.Title = "";
            this._toolTip.SetToolTip(this._btnSpecialCharSymbol, resources.GetString("_btnSpecialCharSymbol.ToolTip"));
            this._btnSpecialCharSymbol.UseVisualStyleBackColor = true;
            this._btnSpecialCharSymbol.DataChanged += new System.EventHandler(this._btnSpecialCharSymbol_DataChanged);
            // 
            // checkboxRotateWithLine
            // 
            resources.ApplyResources(this.checkboxRotateWithLine, "checkboxRotateWithLine");
            this.checkboxRotateWithLine.Name = "checkboxRotateWithLine";
            this._toolTip.SetToolTip(this.checkboxRotateWithLine, resources.GetString("checkboxRotateWithLine.ToolTip"));
            this.checkboxRotateWithLine.UseVisualStyleBackColor = true;
            this.checkboxRotateWithLine.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _txtLabel
            // 
            resources.ApplyResources(this._txtLabel, "_txtLabel");
            this._txtLabel.Name = "_txtLabel";
            this._toolTip.SetToolTip(this._txtLabel, resources.GetString("_txtLabel.ToolTip"));
            this._txtLabel.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.Name = "lblText";
            this._toolTip.SetToolTip(this.lblText, resources.GetString("lblText.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._ucTextPosition);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this._toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // _ucTextPosition
            // 
            resources.ApplyResources(this._ucTextPosition, "_ucTextPosition");
            this._ucTextPosition.IsDirty = false;
            this._ucTextPosition.Name = "_ucTextPosition";
            this._toolTip.SetToolTip(this._ucTextPosition, resources.GetString("_ucTextPosition.ToolTip"));
            this._ucTextPosition.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _menuAssociatedShapes
            // 
            resources.ApplyResources(this._menuAssociatedShapes, "_menuAssociatedShapes");
            this._menuAssociatedShapes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripMenuItemNone,
            this._toolStripMenuItemOval,
            this._toolStripMenuItemRectangle,
            this._toolStripMenuItemRoundedRectangle,
            this._toolStripMenuItemDiamond,
            this._toolStripMenuItemHexagon,
            this._toolStripMenuItemOctagon});
            this._menuAssociatedShapes.Name = "_menuAssociatedShapes";
            this._toolTip.SetToolTip(this._menuAssociatedShapes, resources.GetString("_menuAssociatedShapes.ToolTip"));
            // 
            // _toolStripMenuItemNone
            // 
            resources.ApplyResources(this._toolStripMenuItemNone, "_toolStripMenuItemNone");
            this._toolStripMenuItemNone.Name = "_toolStripMenuItemNone";
            this._toolStripMenuItemNone.Click += new System.EventHandler(this.OnMenuItemChooseAssociatedShape_Click);
            // 
            // _toolStripMenuItemOval
            // 
            resources.ApplyResources(this._toolStripMenuItemOval, "_toolStripMenuItemOval");
            this._toolStripMenuItemOval.Image = global::minoTec.Controls.Properties.Resources.Oval;
            this._toolStripMenuItemOval.Name = "_toolStripMenuItemOval";
            this._toolStripMenuItemOval.Click += new System.EventHandler(this.OnMenuItemChooseAssociatedShape_Click);
            // 
            // _toolStripMenuItemRectangle
            // 
            resources.ApplyResources(this._toolStripMenuItemRectangle, "_toolStripMenuItemRectangle");
            this._toolStripMenuItemRectangle.Image = global::minoTec.Controls.Properties.Resources.Rectangle;
            this._toolStripMenuItemRectangle.Name = "_toolStripMenuItemRectangle";
            this._toolStripMenuItemRectangle.Click += new System.EventHandler(this.OnMenuItemChooseAssociatedShape_Click);
            // 
            // _toolStripMenuItemRoundedRectangle
            // 
            resources.ApplyResources(this._toolStripMenuItemRoundedRectangle, "_toolStripMenuItemRoundedRectangle");
            this._toolStripMenuItemRoundedRectangle.Image = global::minoTec.Controls.Properties.Resources.RoundRectangle;
            this._toolStripMenuItemRoundedRectangle.Name = "_toolStripMenuItemRoundedRectangle";
            this._toolStripMenuItemRoundedRectangle.Click += new System.EventHandler(this.OnMenuItemChooseAssociatedShape_Click);
            // 
            // _toolStripMenuItemDiamond
            // 
            resources.ApplyResources(this._toolStripMenuItemDiamond, "_toolStripMenuItemDiamond");
            this._toolStripMenuItemDiamond.Image = global::minoTec.Controls.Properties.Resources.PolyDiamond;
            this._toolStripMenuItemDiamond.Name = "_toolStripMenuItemDiamond";
            this._toolStripMenuItemDiamond.Click += new System.EventHandler(this.OnMenuItemChooseAssociatedShape_Click);
            // 
            // _toolStripMenuItemHexagon
            // 
            resources.ApplyResources(this._toolStripMenuItemHexagon, "_toolStripMenuItemHexagon");
            this._toolStripMenuItemHexagon.Image = global::minoTec.Controls.Properties.Resources.Hexagon;
            this._toolStripMenuItemHexagon.Name = "_toolStripMenuItemHexagon";
            this._toolStripMenuItemHexagon.Click += new System.EventHandler(this.OnMenuItemChooseAssociatedShape_Click);
            // 
            // _toolStripMenuItemOctagon
            // 
            resources.ApplyResources(this._toolStripMenuItemOctagon, "_toolStripMenuItemOctagon");
            this._toolStripMenuItemOctagon.Image = global::minoTec.Controls.Properties.Resources.Octagon;
            this._toolStripMenuItemOctagon.Name = "_toolStripMenuItemOctagon";
            this._toolStripMenuItemOctagon.Click += new System.EventHandler(this.OnMenuItemChooseAssociatedShape_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this._spinAssociatedShapeHeight);
            this.groupBox2.Controls.Add(this._spinAssociatedShapeWidth);
            this.groupBox2.Controls.Add(this._btnChooseShape);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this._lblShapeHeight);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this._lblShapeWidth);
            this.groupBox2.Controls.Add(this._lblChoose);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this._toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // _spinAssociatedShapeHeight
            // 
            resources.ApplyResources(this._spinAssociatedShapeHeight, "_spinAssociatedShapeHeight");
            this._spinAssociatedShapeHeight.DecimalPlaces = 2;
            this._spinAssociatedShapeHeight.Name = "_spinAssociatedShapeHeight";
            this._toolTip.SetToolTip(this._spinAssociatedShapeHeight, resources.GetString("_spinAssociatedShapeHeight.ToolTip"));
            this._spinAssociatedShapeHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinAssociatedShapeWidth
            // 
            resources.ApplyResources(this._spinAssociatedShapeWidth, "_spinAssociatedShapeWidth");
            this._spinAssociatedShapeWidth.DecimalPlaces = 2;
            this._spinAssociatedShapeWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._spinAssociatedShapeWidth.Name = "_spinAssociatedShapeWidth";
            this._toolTip.SetToolTip(this._spinAssociatedShapeWidth, resources.GetString("_spinAssociatedShapeWidth.ToolTip"));
            this._spinAssociatedShapeWidth.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnChooseShape
            // 
            resources.ApplyResources(this._btnChooseShape, "_btnChooseShape");
            this._btnChooseShape.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnChooseShape.BackColor = System.Drawing.Color.Transparent;
            this._btnChooseShape.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnChooseShape.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnChooseShape.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnChooseShape.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnChooseShape.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnChooseShape.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnChooseShape.DropDownControl = this._menuAssociatedShapes;
            this._btnChooseShape.FadingSpeed = 35;
            this._btnChooseShape.FlatAppearance.BorderSize = 0;
            this._btnChooseShape.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Left;
            this._btnChooseShape.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Right;
            this._btnChooseShape.ImageOffsetX = 3;
            this._btnChooseShape.ImageOffsetY = 0;
            this._btnChooseShape.IsPressed = false;
            this._btnChooseShape.KeepPress = false;
            this._btnChooseShape.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnChooseShape.MenuPos = new System.Drawing.Point(0, 0);
            this._btnChooseShape.Name = "_btnChooseShape";
            this._btnChooseShape.Radius = 6;
            this._btnChooseShape.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnChooseShape.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnChooseShape.SplitDistance = 13;
            this._btnChooseShape.Title = "";
            this._toolTip.SetToolTip(this._btnChooseShape, resources.GetString("_btnChooseShape.ToolTip"));
            this._btnChooseShape.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this._toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // _lblShapeHeight
            // 
            resources.ApplyResources(this._lblShapeHeight, "_lblShapeHeight");
            this._lblShapeHeight.Name = "_lblShapeHeight";
            this._toolTip.SetToolTip(this._lblShapeHeight, resources.GetString("_lblShapeHeight.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this._toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // _lblShapeWidth
            // 
            resources.ApplyResources(this._lblShapeWidth, "_lblShapeWidth");
            this._lblShapeWidth.Name = "_lblShapeWidth";
            this._toolTip.SetToolTip(this._lblShapeWidth, resources.GetString("_lblShapeWidth.ToolTip"));
            // 
            // _lblChoose
            // 
            resources.ApplyResources(this._lblChoose, "_lblChoose");
            this._lblChoose.Name = "_lblChoose";
            this._toolTip.SetToolTip(this._lblChoose, resources.GetString("_lblChoose.ToolTip"));
            // 
            // _cboxFlipText
            // 
            resources.ApplyResources(this._cboxFlipText, "_cboxFlipText");
            this._cboxFlipText.Name = "_cboxFlipText";
            this._toolTip.SetToolTip(this._cboxFlipText, resources.GetString("_cboxFlipText.ToolTip"));
            this._cboxFlipText.UseVisualStyleBackColor = true;
            this._cboxFlipText.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // UCLeaderLineSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cboxFlipText);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._btnSpecialCharSymbol);
            this.Controls.Add(this.checkboxRotateWithLine);
            this.Controls.Add(this._txtLabel);
            this.Controls.Add(this.lblText);
            this.Name = "UCLeaderLineSettings";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.UCLeaderLineSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this._menuAssociatedShapes.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinAssociatedShapeHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinAssociatedShapeWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private minoTec.Utility.SpecialCharSymbolButton _btnSpecialCharSymbol;
        private System.Windows.Forms.CheckBox checkboxRotateWithLine;
        private System.Windows.Forms.TextBox _txtLabel;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip _menuAssociatedShapes;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemNone;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemOval;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemRectangle;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemRoundedRectangle;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemHexagon;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemOctagon;
        private System.Windows.Forms.ToolStripMenuItem _toolStripMenuItemDiamond;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label _lblShapeHeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label _lblShapeWidth;
        private System.Windows.Forms.Label _lblChoose;
        private System.Windows.Forms.ToolTip _toolTip;
        private minoTec.Utility.RibbonMenuButton _btnChooseShape;
        private System.Windows.Forms.NumericUpDown _spinAssociatedShapeHeight;
        private System.Windows.Forms.NumericUpDown _spinAssociatedShapeWidth;
        private UCTextPosition _ucTextPosition;
        private System.Windows.Forms.CheckBox _cboxFlipText;
    }
}
