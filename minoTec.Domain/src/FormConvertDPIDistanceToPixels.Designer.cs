namespace minoTec.Domain
{
    partial class FormConvertDPIDistanceToPixels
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConvertDPIDistanceToPixels));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._lblUnitConversion = new System.Windows.Forms.Label();
            this._txtSpatialLength = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._lblInfoCaption = new System.Windows.Forms.Label();
            this._lblCurrentImageDPI = new System.Windows.Forms.Label();
            this._pnlBottom.SuspendLayout();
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
            // _lblUnitConversion
            // 
            resources.ApplyResources(this._lblUnitConversion, "_lblUnitConversion");
            this._lblUnitConversion.Name = "_lblUnitConversion";
            // 
            // _txtSpatialLength
            // 
            resources.ApplyResources(this._txtSpatialLength, "_txtSpatialLength");
            this._txtSpatialLength.Name = "_txtSpatialLength";
            this._txtSpatialLength.TextChanged += new System.EventHandler(this._txtSpatialLength_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _lblInfoCaption
            // 
            resources.ApplyResources(this._lblInfoCaption, "_lblInfoCaption");
            this._lblInfoCaption.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._lblInfoCaption.Name = "_lblInfoCaption";
            // 
            // _lblCurrentImageDPI
            // 
            resources.ApplyResources(this._lblCurrentImageDPI, "_lblCurrentImageDPI");
            this._lblCurrentImageDPI.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._lblCurrentImageDPI.Name = "_lblCurrentImageDPI";
            // 
            // FormConvertDPIDistanceToPixels
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._lblCurrentImageDPI);
            this.Controls.Add(this._lblInfoCaption);
            this.Controls.Add(this._lblUnitConversion);
            this.Controls.Add(this._txtSpatialLength);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConvertDPIDistanceToPixels";
            this.Load += new System.EventHandler(this.FormConvertDPIDistanceToPixels_Load);
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Label _lblUnitConversion;
        private System.Windows.Forms.TextBox _txtSpatialLength;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _lblInfoCaption;
        private System.Windows.Forms.Label _lblCurrentImageDPI;
    }
}
