namespace minoTec.Domain
{
    partial class FormConvertSpatialDistanceToPixels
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConvertSpatialDistanceToPixels));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._txtSpatialLength = new System.Windows.Forms.TextBox();
            this._lblUnitConversion = new System.Windows.Forms.Label();
            this._lblInfoCaption = new System.Windows.Forms.Label();
            this._lblSpatialInfo = new System.Windows.Forms.Label();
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _txtSpatialLength
            // 
            resources.ApplyResources(this._txtSpatialLength, "_txtSpatialLength");
            this._txtSpatialLength.Name = "_txtSpatialLength";
            this._txtSpatialLength.TextChanged += new System.EventHandler(this._txtSpatialLength_TextChanged);
            // 
            // _lblUnitConversion
            // 
            resources.ApplyResources(this._lblUnitConversion, "_lblUnitConversion");
            this._lblUnitConversion.Name = "_lblUnitConversion";
            // 
            // _lblInfoCaption
            // 
            resources.ApplyResources(this._lblInfoCaption, "_lblInfoCaption");
            this._lblInfoCaption.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._lblInfoCaption.Name = "_lblInfoCaption";
            // 
            // _lblSpatialInfo
            // 
            resources.ApplyResources(this._lblSpatialInfo, "_lblSpatialInfo");
            this._lblSpatialInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._lblSpatialInfo.Name = "_lblSpatialInfo";
            // 
            // FormConvertSpatialDistanceToPixels
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._lblSpatialInfo);
            this.Controls.Add(this._lblInfoCaption);
            this.Controls.Add(this._lblUnitConversion);
            this.Controls.Add(this._txtSpatialLength);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConvertSpatialDistanceToPixels";
            this.Load += new System.EventHandler(this.FormConvertSpatialDistanceToPixels_Load);
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtSpatialLength;
        private System.Windows.Forms.Label _lblUnitConversion;
        private System.Windows.Forms.Label _lblInfoCaption;
        private System.Windows.Forms.Label _lblSpatialInfo;
    }
}
