using minoTec.Utility;

namespace minoTec.Controls
{
    partial class UCGradientColor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGradientColor));
            Interface.SimpleColor simpleColor1 = new Interface.SimpleColor();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._spinAngle = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._gbCenterOffset = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._spinVerticalOffset = new System.Windows.Forms.NumericUpDown();
            this._spinHorizontalOffset = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._btnAdd = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnGradients = new minoTec.Utility.SelectGalleryItemButton();
            this._btnStops = new System.Windows.Forms.Button();
            this._btnReverse = new System.Windows.Forms.Button();
            this._gbSideExtension = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this._spinEndExtension = new System.Windows.Forms.NumericUpDown();
            this._spinStartExtension = new System.Windows.Forms.NumericUpDown();
            this._lbEndExtension = new System.Windows.Forms.Label();
            this._lbStartExtension = new System.Windows.Forms.Label();
            this._angleControl = new minoTec.Utility.AngleControl();
            this._btnColorCurrent = new minoTec.Utility.SelectColorButton();
            this._btnAlphaCurrent = new minoTec.Utility.SelectAlphaButton();
            this._cboxGradientType = new minoTec.Utility.CustomComboBox();
            this._pnlRotation = new System.Windows.Forms.Panel();
            this._gbBoundaryResize = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this._spinBoundaryResize = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this._pnlNote = new System.Windows.Forms.Panel();
            this.ucBlendSettings = new minoTec.Controls.UCBlendSettings();
            ((System.ComponentModel.ISupportInitialize)(this._spinAngle)).BeginInit();
            this._gbCenterOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHorizontalOffset)).BeginInit();
            this._gbSideExtension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinEndExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinStartExtension)).BeginInit();
            this._pnlRotation.SuspendLayout();
            this._gbBoundaryResize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinBoundaryResize)).BeginInit();
            this._pnlNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _spinAngle
            // 
            resources.ApplyResources(this._spinAngle, "_spinAngle");
            this._spinAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._spinAngle.Name = "_spinAngle";
            this._spinAngle.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _gbCenterOffset
            // 
            this._gbCenterOffset.Controls.Add(this.label7);
            this._gbCenterOffset.Controls.Add(this.label6);
            this._gbCenterOffset.Controls.Add(this._spinVerticalOffset);
            this._gbCenterOffset.Controls.Add(this._spinHorizontalOffset);
            this._gbCenterOffset.Controls.Add(this.label5);
            this._gbCenterOffset.Controls.Add(this.label2);
            resources.ApplyResources(this._gbCenterOffset, "_gbCenterOffset");
            this._gbCenterOffset.Name = "_gbCenterOffset";
            this._gbCenterOffset.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _spinVerticalOffset
            // 
            resources.ApplyResources(this._spinVerticalOffset, "_spinVerticalOffset");
            this._spinVerticalOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._spinVerticalOffset.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this._spinVerticalOffset.Name = "_spinVerticalOffset";
            this._spinVerticalOffset.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinHorizontalOffset
            // 
            resources.ApplyResources(this._spinHorizontalOffset, "_spinHorizontalOffset");
            this._spinHorizontalOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._spinHorizontalOffset.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this._spinHorizontalOffset.Name = "_spinHorizontalOffset";
            this._spinHorizontalOffset.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Name = "label8";
            // 
            // _btnAdd
            // 
            this._btnAdd.Image = global::minoTec.Controls.Properties.Resources.add;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this.toolTip.SetToolTip(this._btnAdd, resources.GetString("_btnAdd.ToolTip"));
            this._btnAdd.UseVisualStyleBackColor = true;
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _btnGradients
            // 
            this._btnGradients.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnGradients.BackColor = System.Drawing.Color.Transparent;
            this._btnGradients.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnGradients.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnGradients.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnGradients.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnGradients.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnGradients.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnGradients.ContentBottomPadding = 5;
            this._btnGradients.FadingSpeed = 35;
            this._btnGradients.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnGradients, "_btnGradients");
            this._btnGradients.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnGradients.Image = global::minoTec.Controls.Properties.Resources.Rainbow;
            this._btnGradients.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnGradients.ImageOffsetX = 5;
            this._btnGradients.ImageOffsetY = 1;
            this._btnGradients.IsPressed = false;
            this._btnGradients.KeepPress = false;
            this._btnGradients.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnGradients.MenuPos = new System.Drawing.Point(0, 0);
            this._btnGradients.Name = "_btnGradients";
            this._btnGradients.Radius = 6;
            this._btnGradients.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnGradients.ShowItemToolTip = true;
            this._btnGradients.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnGradients.SplitDistance = 13;
            this._btnGradients.Title = "";
            this.toolTip.SetToolTip(this._btnGradients, resources.GetString("_btnGradients.ToolTip"));
            this._btnGradients.UseVisualStyleBackColor = true;
            this._btnGradients.TransientDataChanged += new System.EventHandler(this._btnGradients_TransientDataChanged);
            this._btnGradients.DataChanged += new System.EventHandler(this._btnGradients_DataChanged);
            this._btnGradients.DataUnchanged += new System.EventHandler(this._btnGradients_DataUnchanged);
            // 
            // _btnStops
            // 
            resources.ApplyResources(this._btnStops, "_btnStops");
            this._btnStops.Name = "_btnStops";
            this._btnStops.UseVisualStyleBackColor = true;
            this._btnStops.Click += new System.EventHandler(this._btnStops_Click);
            // 
            // _btnReverse
            // 
            resources.ApplyResources(this._btnReverse, "_btnReverse");
            this._btnReverse.Name = "_btnReverse";
            this._btnReverse.UseVisualStyleBackColor = true;
            this._btnReverse.Click += new System.EventHandler(this._btnReverse_Click);
            // 
            // _gbSideExtension
            // 
            this._gbSideExtension.Controls.Add(this.label10);
            this._gbSideExtension.Controls.Add(this.label11);
            this._gbSideExtension.Controls.Add(this._spinEndExtension);
            this._gbSideExtension.Controls.Add(this._spinStartExtension);
            this._gbSideExtension.Controls.Add(this._lbEndExtension);
            this._gbSideExtension.Controls.Add(this._lbStartExtension);
            resources.ApplyResources(this._gbSideExtension, "_gbSideExtension");
            this._gbSideExtension.Name = "_gbSideExtension";
            this._gbSideExtension.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // _spinEndExtension
            // 
            this._spinEndExtension.DecimalPlaces = 2;
            resources.ApplyResources(this._spinEndExtension, "_spinEndExtension");
            this._spinEndExtension.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._spinEndExtension.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this._spinEndExtension.Name = "_spinEndExtension";
            this._spinEndExtension.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinStartExtension
            // 
            this._spinStartExtension.DecimalPlaces = 2;
            resources.ApplyResources(this._spinStartExtension, "_spinStartExtension");
            this._spinStartExtension.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._spinStartExtension.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this._spinStartExtension.Name = "_spinStartExtension";
            this._spinStartExtension.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lbEndExtension
            // 
            resources.ApplyResources(this._lbEndExtension, "_lbEndExtension");
            this._lbEndExtension.Name = "_lbEndExtension";
            // 
            // _lbStartExtension
            // 
            resources.ApplyResources(this._lbStartExtension, "_lbStartExtension");
            this._lbStartExtension.Name = "_lbStartExtension";
            // 
            // _angleControl
            // 
            this._angleControl.Angle = 0D;
            this._angleControl.LineColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this._angleControl, "_angleControl");
            this._angleControl.Name = "_angleControl";
            this._angleControl.PointerColor = System.Drawing.Color.Red;
            this._angleControl.UseIntegerAngleOnly = true;
            this._angleControl.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnColorCurrent
            // 
            this._btnColorCurrent.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnColorCurrent.BackColor = System.Drawing.Color.Transparent;
            this._btnColorCurrent.ColorBarHeight = 13;
            this._btnColorCurrent.ColorBarLeft = 4;
            this._btnColorCurrent.ColorBarTop = 4;
            this._btnColorCurrent.ColorBarWidth = 15;
            this._btnColorCurrent.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnColorCurrent.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnColorCurrent.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnColorCurrent.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnColorCurrent.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnColorCurrent.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnColorCurrent.CurrentColor = System.Drawing.Color.Black;
            this._btnColorCurrent.FadingSpeed = 35;
            this._btnColorCurrent.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnColorCurrent, "_btnColorCurrent");
            this._btnColorCurrent.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnColorCurrent.HasColor = true;
            this._btnColorCurrent.HasNoColorOption = false;
            this._btnColorCurrent.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnColorCurrent.ImageOffsetX = 4;
            this._btnColorCurrent.ImageOffsetY = -1;
            this._btnColorCurrent.IsPressed = false;
            this._btnColorCurrent.KeepPress = false;
            this._btnColorCurrent.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColorCurrent.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColorCurrent.Name = "_btnColorCurrent";
            this._btnColorCurrent.NoColorOptionCaption = "No Color";
            this._btnColorCurrent.Radius = 6;
            this._btnColorCurrent.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnColorCurrent.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnColorCurrent.SplitDistance = 13;
            this._btnColorCurrent.Title = "";
            this._btnColorCurrent.UseVisualStyleBackColor = true;
            this._btnColorCurrent.TransientDataChanged += new System.EventHandler(this.OnGradientColor_TransientDataChanged);
            this._btnColorCurrent.DataChanged += new System.EventHandler(this.OnGradientColor_DataChanged);
            this._btnColorCurrent.DataUnchanged += new System.EventHandler(this.OnGradientColor_DataUnchanged);
            // 
            // _btnAlphaCurrent
            // 
            this._btnAlphaCurrent.AlphaValue = 255;
            this._btnAlphaCurrent.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnAlphaCurrent.BackColor = System.Drawing.Color.Transparent;
            this._btnAlphaCurrent.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlphaCurrent.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlphaCurrent.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlphaCurrent.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlphaCurrent.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlphaCurrent.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlphaCurrent.FadingSpeed = 35;
            this._btnAlphaCurrent.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnAlphaCurrent, "_btnAlphaCurrent");
            this._btnAlphaCurrent.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlphaCurrent.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlphaCurrent.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnAlphaCurrent.ImageOffsetX = 3;
            this._btnAlphaCurrent.ImageOffsetY = 0;
            this._btnAlphaCurrent.IsPressed = false;
            this._btnAlphaCurrent.KeepPress = false;
            this._btnAlphaCurrent.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlphaCurrent.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlphaCurrent.Name = "_btnAlphaCurrent";
            this._btnAlphaCurrent.Radius = 6;
            this._btnAlphaCurrent.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnAlphaCurrent.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnAlphaCurrent.SplitDistance = 13;
            this._btnAlphaCurrent.Title = "";
            this._btnAlphaCurrent.UseVisualStyleBackColor = true;
            this._btnAlphaCurrent.TransientDataChanged += new System.EventHandler(this.OnGradientColor_TransientDataChanged);
            this._btnAlphaCurrent.DataChanged += new System.EventHandler(this.OnGradientColor_DataChanged);
            this._btnAlphaCurrent.DataUnchanged += new System.EventHandler(this.OnGradientColor_DataUnchanged);
            // 
            // _cboxGradientType
            // 
            this._cboxGradientType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cboxGradientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxGradientType.FormattingEnabled = true;
            resources.ApplyResources(this._cboxGradientType, "_cboxGradientType");
            this._cboxGradientType.Name = "_cboxGradientType";
            this._cboxGradientType.HighLightedItemChanged += new System.EventHandler(this._cboxGradientType_HighLightedItemChanged);
            this._cboxGradientType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _pnlRotation
            // 
            this._pnlRotation.Controls.Add(this.label3);
            this._pnlRotation.Controls.Add(this._spinAngle);
            this._pnlRotation.Controls.Add(this._angleControl);
            this._pnlRotation.Controls.Add(this.label9);
            resources.ApplyResources(this._pnlRotation, "_pnlRotation");
            this._pnlRotation.Name = "_pnlRotation";
            // 
            // _gbBoundaryResize
            // 
            this._gbBoundaryResize.Controls.Add(this.label13);
            this._gbBoundaryResize.Controls.Add(this._spinBoundaryResize);
            this._gbBoundaryResize.Controls.Add(this.label15);
            resources.ApplyResources(this._gbBoundaryResize, "_gbBoundaryResize");
            this._gbBoundaryResize.Name = "_gbBoundaryResize";
            this._gbBoundaryResize.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // _spinBoundaryResize
            // 
            this._spinBoundaryResize.DecimalPlaces = 2;
            resources.ApplyResources(this._spinBoundaryResize, "_spinBoundaryResize");
            this._spinBoundaryResize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._spinBoundaryResize.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this._spinBoundaryResize.Name = "_spinBoundaryResize";
            this._spinBoundaryResize.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // _pnlNote
            // 
            this._pnlNote.Controls.Add(this.label8);
            resources.ApplyResources(this._pnlNote, "_pnlNote");
            this._pnlNote.Name = "_pnlNote";
            // 
            // ucBlendSettings
            // 
            simpleColor1.Alpha = ((byte)(255));
            simpleColor1.B = ((byte)(0));
            simpleColor1.G = ((byte)(0));
            simpleColor1.R = ((byte)(0));
            this.ucBlendSettings.CurrentControlPointColor = simpleColor1;
            resources.ApplyResources(this.ucBlendSettings, "ucBlendSettings");
            this.ucBlendSettings.Name = "ucBlendSettings";
            this.ucBlendSettings.CurrentControlPointChanged += new System.EventHandler(this.ucBlendSettings_CurrentControlPointChanged);
            this.ucBlendSettings.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this.ucBlendSettings.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // UCGradientColor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlNote);
            this.Controls.Add(this._gbBoundaryResize);
            this.Controls.Add(this._gbSideExtension);
            this.Controls.Add(this._pnlRotation);
            this.Controls.Add(this._btnReverse);
            this.Controls.Add(this._btnStops);
            this.Controls.Add(this._btnGradients);
            this.Controls.Add(this._btnAdd);
            this.Controls.Add(this._gbCenterOffset);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._btnColorCurrent);
            this.Controls.Add(this._btnAlphaCurrent);
            this.Controls.Add(this.ucBlendSettings);
            this.Controls.Add(this._cboxGradientType);
            this.Controls.Add(this.label1);
            this.Name = "UCGradientColor";
            this.Load += new System.EventHandler(this.UCGradientColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this._spinAngle)).EndInit();
            this._gbCenterOffset.ResumeLayout(false);
            this._gbCenterOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHorizontalOffset)).EndInit();
            this._gbSideExtension.ResumeLayout(false);
            this._gbSideExtension.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinEndExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinStartExtension)).EndInit();
            this._pnlRotation.ResumeLayout(false);
            this._pnlRotation.PerformLayout();
            this._gbBoundaryResize.ResumeLayout(false);
            this._gbBoundaryResize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinBoundaryResize)).EndInit();
            this._pnlNote.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CustomComboBox _cboxGradientType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _spinAngle;
        private System.Windows.Forms.Label label9;
        private UCBlendSettings ucBlendSettings;
        private SelectAlphaButton _btnAlphaCurrent;
        private SelectColorButton _btnColorCurrent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox _gbCenterOffset;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown _spinVerticalOffset;
        private System.Windows.Forms.NumericUpDown _spinHorizontalOffset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button _btnAdd;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label3;
        private SelectGalleryItemButton _btnGradients;
        private System.Windows.Forms.Button _btnStops;
        private System.Windows.Forms.Button _btnReverse;
        private AngleControl _angleControl;
        private System.Windows.Forms.GroupBox _gbSideExtension;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown _spinEndExtension;
        private System.Windows.Forms.NumericUpDown _spinStartExtension;
        private System.Windows.Forms.Label _lbEndExtension;
        private System.Windows.Forms.Label _lbStartExtension;
        private System.Windows.Forms.Panel _pnlRotation;
        private System.Windows.Forms.GroupBox _gbBoundaryResize;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown _spinBoundaryResize;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel _pnlNote;
    }
}
