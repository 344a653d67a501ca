namespace minoTec.Domain
{
    partial class UCCustomToolShapeItem
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _panelMainName;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel _panelMainButtons;
        private minoTec.Utility.AngleControl _angleControl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown _spinRotation;
        private System.Windows.Forms.Label label6;
        private minoTec.Utility.RibbonMenuButton _btnProperty;
        private System.Windows.Forms.Panel _panelMain;
        private System.Windows.Forms.GroupBox _gboxItem;
        private minoTec.Controls.UCSingleShapeView _ucSingleShapeView;
        private System.Windows.Forms.Button _btnChoose;
        private minoTec.Controls.UCSingleShapeView _ucShapePreview;
        private System.Windows.Forms.ToolTip _toolTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCustomToolShapeItem));
            this._panelMainName = new System.Windows.Forms.Panel();
            this._txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._panelMainButtons = new System.Windows.Forms.Panel();
            this._ucShapePreview = new minoTec.Controls.UCSingleShapeView();
            this._btnChoose = new System.Windows.Forms.Button();
            this._angleControl = new minoTec.Utility.AngleControl();
            this.label9 = new System.Windows.Forms.Label();
            this._spinRotation = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._btnProperty = new minoTec.Utility.RibbonMenuButton();
            this._panelMain = new System.Windows.Forms.Panel();
            this._gboxItem = new System.Windows.Forms.GroupBox();
            this._ucSingleShapeView = new minoTec.Controls.UCSingleShapeView();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._panelMainName.SuspendLayout();
            this._panelMainButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).BeginInit();
            this._panelMain.SuspendLayout();
            this._gboxItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelMainName
            // 
            resources.ApplyResources(this._panelMainName, "_panelMainName");
            this._panelMainName.Controls.Add(this._txtName);
            this._panelMainName.Controls.Add(this.label1);
            this._panelMainName.Name = "_panelMainName";
            this._toolTip.SetToolTip(this._panelMainName, resources.GetString("_panelMainName.ToolTip"));
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            this._toolTip.SetToolTip(this._txtName, resources.GetString("_txtName.ToolTip"));
            this._txtName.TextChanged += new System.EventHandler(this._txtName_TextChanged);
            this._txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtName_KeyDown);
            this._txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtName_KeyPress);
            this._txtName.Leave += new System.EventHandler(this._txtName_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // _panelMainButtons
            // 
            resources.ApplyResources(this._panelMainButtons, "_panelMainButtons");
            this._panelMainButtons.Controls.Add(this._ucShapePreview);
            this._panelMainButtons.Controls.Add(this._btnChoose);
            this._panelMainButtons.Controls.Add(this._angleControl);
            this._panelMainButtons.Controls.Add(this.label9);
            this._panelMainButtons.Controls.Add(this._spinRotation);
            this._panelMainButtons.Controls.Add(this.label6);
            this._panelMainButtons.Controls.Add(this._btnProperty);
            this._panelMainButtons.Name = "_panelMainButtons";
            this._toolTip.SetToolTip(this._panelMainButtons, resources.GetString("_panelMainButtons.ToolTip"));
            // 
            // _ucShapePreview
            // 
            resources.ApplyResources(this._ucShapePreview, "_ucShapePreview");
            this._ucShapePreview.BackColor = System.Drawing.Color.White;
            this._ucShapePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._ucShapePreview.Name = "_ucShapePreview";
            this._toolTip.SetToolTip(this._ucShapePreview, resources.GetString("_ucShapePreview.ToolTip"));
            // 
            // _btnChoose
            // 
            resources.ApplyResources(this._btnChoose, "_btnChoose");
            this._btnChoose.Name = "_btnChoose";
            this._toolTip.SetToolTip(this._btnChoose, resources.GetString("_btnChoose.ToolTip"));
            this._btnChoose.UseVisualStyleBackColor = true;
            this._btnChoose.Click += new System.EventHandler(this._btnChoose_Click);
            // 
            // _angleControl
            // 
            resources.ApplyResources(this._angleControl, "_angleControl");
            this._angleControl.Angle = 0D;
            this._angleControl.LineColor = System.Drawing.Color.DarkGray;
            this._angleControl.Name = "_angleControl";
            this._angleControl.PointerColor = System.Drawing.Color.Red;
            this._toolTip.SetToolTip(this._angleControl, resources.GetString("_angleControl.ToolTip"));
            this._angleControl.UseIntegerAngleOnly = true;
            this._angleControl.ValueChanged += new System.EventHandler(this._angleControl_ValueChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this._toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // _spinRotation
            // 
            resources.ApplyResources(this._spinRotation, "_spinRotation");
            this._spinRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._spinRotation.Name = "_spinRotation";
            this._toolTip.SetToolTip(this._spinRotation, resources.GetString("_spinRotation.ToolTip"));
            this._spinRotation.ValueChanged += new System.EventHandler(this._spinRotation_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this._toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // _btnProperty
            // 
            resources.ApplyResources(this._btnProperty, "_btnProperty");
            this._btnProperty.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnProperty.BackColor = System.Drawing.Color.Transparent;
            this._btnProperty.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnProperty.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnProperty.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnProperty.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnProperty.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnProperty.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnProperty.DropDownControl = null;
            this._btnProperty.FadingSpeed = 35;
            this._btnProperty.FlatAppearance.BorderSize = 0;
            this._btnProperty.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnProperty.Image = global::minoTec.Domain.Properties.Resources.edit;
            this._btnProperty.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
            this._btnProperty.ImageOffsetX = 0;
            this._btnProperty.ImageOffsetY = 2;
            this._btnProperty.IsPressed = false;
            this._btnProperty.KeepPress = false;
            this._btnProperty.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnProperty.MenuPos = new System.Drawing.Point(0, 0);
            this._btnProperty.Name = "_btnProperty";
            this._btnProperty.Radius = 6;
            this._btnProperty.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnProperty.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnProperty.SplitDistance = 0;
            this._btnProperty.Title = "";
            this._toolTip.SetToolTip(this._btnProperty, resources.GetString("_btnProperty.ToolTip"));
            this._btnProperty.UseVisualStyleBackColor = true;
            this._btnProperty.Click += new System.EventHandler(this._btnProperty_Click);
            // 
            // _panelMain
            // 
            resources.ApplyResources(this._panelMain, "_panelMain");
            this._panelMain.Controls.Add(this._gboxItem);
            this._panelMain.Name = "_panelMain";
            this._toolTip.SetToolTip(this._panelMain, resources.GetString("_panelMain.ToolTip"));
            // 
            // _gboxItem
            // 
            resources.ApplyResources(this._gboxItem, "_gboxItem");
            this._gboxItem.Controls.Add(this._ucSingleShapeView);
            this._gboxItem.Name = "_gboxItem";
            this._gboxItem.TabStop = false;
            this._toolTip.SetToolTip(this._gboxItem, resources.GetString("_gboxItem.ToolTip"));
            // 
            // _ucSingleShapeView
            // 
            resources.ApplyResources(this._ucSingleShapeView, "_ucSingleShapeView");
            this._ucSingleShapeView.BackColor = System.Drawing.Color.White;
            this._ucSingleShapeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._ucSingleShapeView.Name = "_ucSingleShapeView";
            this._toolTip.SetToolTip(this._ucSingleShapeView, resources.GetString("_ucSingleShapeView.ToolTip"));
            // 
            // UCCustomToolShapeItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelMainButtons);
            this.Controls.Add(this._panelMainName);
            this.Name = "UCCustomToolShapeItem";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this._panelMainName.ResumeLayout(false);
            this._panelMainName.PerformLayout();
            this._panelMainButtons.ResumeLayout(false);
            this._panelMainButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).EndInit();
            this._panelMain.ResumeLayout(false);
            this._gboxItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
