namespace minoTec.Editor
{
    partial class FormDimensionText
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDimensionText));
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxDimension = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnSpecialCharSymbol = new minoTec.Utility.SpecialCharSymbolButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtBoxDimension
            // 
            resources.ApplyResources(this.txtBoxDimension, "txtBoxDimension");
            this.txtBoxDimension.Name = "txtBoxDimension";
            this.txtBoxDimension.Enter += new System.EventHandler(this.txtBoxDimension_Enter);
            this.txtBoxDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxDimension_KeyDown);
            this.txtBoxDimension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxDimension_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnSpecialCharSymbol
            // 
            this._btnSpecialCharSymbol.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnSpecialCharSymbol.BackColor = System.Drawing.Color.Transparent;
            this._btnSpecialCharSymbol.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnSpecialCharSymbol.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnSpecialCharSymbol.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnSpecialCharSymbol.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnSpecialCharSymbol.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnSpecialCharSymbol.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnSpecialCharSymbol.ContentBottomPadding = 5;
            this._btnSpecialCharSymbol.FadingSpeed = 35;
            this._btnSpecialCharSymbol.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnSpecialCharSymbol, "_btnSpecialCharSymbol");
            this._btnSpecialCharSymbol.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnSpecialCharSymbol.Image = minoTec.Editor.Properties.Resources.SpecialSymbol;
            this._btnSpecialCharSymbol.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnSpecialCharSymbol.ImageOffsetX = 5;
            this._btnSpecialCharSymbol.ImageOffsetY = 1;
            this._btnSpecialCharSymbol.IsPressed = false;
            this._btnSpecialCharSymbol.KeepPress = false;
            this._btnSpecialCharSymbol.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnSpecialCharSymbol.MenuPos = new System.Drawing.Point(0, 0);
            this._btnSpecialCharSymbol.Name = "_btnSpecialCharSymbol";
            this._btnSpecialCharSymbol.Radius = 6;
            this._btnSpecialCharSymbol.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnSpecialCharSymbol.ShowItemToolTip = false;
            this._btnSpecialCharSymbol.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnSpecialCharSymbol.SplitDistance = 13;
            this._btnSpecialCharSymbol.Title = "";
            this._toolTip.SetToolTip(this._btnSpecialCharSymbol, resources.GetString("_btnSpecialCharSymbol.ToolTip"));
            this._btnSpecialCharSymbol.UseVisualStyleBackColor = true;
            this._btnSpecialCharSymbol.DataChanged += new System.EventHandler(this._btnSpecialCharSymbol_DataChanged);
            // 
            // FormDimensionText
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this._btnSpecialCharSymbol);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtBoxDimension);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDimensionText";
            this.Load += new System.EventHandler(this.FormDimensionText_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBoxDimension;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip _toolTip;
        private minoTec.Utility.SpecialCharSymbolButton _btnSpecialCharSymbol;
    }
}
