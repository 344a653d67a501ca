namespace minoTec.Domain
{
    partial class FormConfigWatermark
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_data != null))
            {
                _data.Dispose();
                _data = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigWatermark));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlControls = new System.Windows.Forms.Panel();
            this._ucConfigWatermark = new minoTec.Controls.UCConfigWatermark();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._txtName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._pnlBottom.SuspendLayout();
            this._pnlControls.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // _pnlControls
            // 
            resources.ApplyResources(this._pnlControls, "_pnlControls");
            this._pnlControls.Controls.Add(this._ucConfigWatermark);
            this._pnlControls.Name = "_pnlControls";
            // 
            // _ucConfigWatermark
            // 
            resources.ApplyResources(this._ucConfigWatermark, "_ucConfigWatermark");
            ((System.Windows.Forms.Control)this._ucConfigWatermark).Name = "_ucConfigWatermark";
            // 
            // _pnlTop
            // 
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Controls.Add(this._txtName);
            this._pnlTop.Controls.Add(this.label6);
            this._pnlTop.Name = "_pnlTop";
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // FormConfigWatermark
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlControls);
            this.Controls.Add(this._pnlBottom);
            this.Controls.Add(this._pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigWatermark";
            this.Load += new System.EventHandler(this.FormConfigWatermark_Load);
            this.Resize += new System.EventHandler(this.FormConfigWatermark_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlControls.ResumeLayout(false);
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlControls;
        private minoTec.Controls.UCConfigWatermark _ucConfigWatermark;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label label6;
    }
}
