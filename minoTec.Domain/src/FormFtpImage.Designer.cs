namespace minoTec.Domain
{
    partial class FormFtpImage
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFtpImage));
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._prgBar = new System.Windows.Forms.ToolStripProgressBar();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._txtPwd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtUserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._txtURL = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtImageName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._cboxImageType = new System.Windows.Forms.ComboBox();
            this._btnOptions = new System.Windows.Forms.Button();
            this._statusStrip.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._statusLabel,
            this._prgBar});
            resources.ApplyResources(this._statusStrip, "_statusStrip");
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.SizingGrip = false;
            // 
            // _statusLabel
            // 
            resources.ApplyResources(this._statusLabel, "_statusLabel");
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            // 
            // _prgBar
            // 
            resources.ApplyResources(this._prgBar, "_prgBar");
            this._prgBar.Name = "_prgBar";
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.Resize += new System.EventHandler(this._pnlBottom_Resize);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._txtPwd);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._txtUserName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._txtURL);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // _txtPwd
            // 
            resources.ApplyResources(this._txtPwd, "_txtPwd");
            this._txtPwd.Name = "_txtPwd";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _txtUserName
            // 
            resources.ApplyResources(this._txtUserName, "_txtUserName");
            this._txtUserName.Name = "_txtUserName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _txtURL
            // 
            resources.ApplyResources(this._txtURL, "_txtURL");
            this._txtURL.Name = "_txtURL";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _txtImageName
            // 
            resources.ApplyResources(this._txtImageName, "_txtImageName");
            this._txtImageName.Name = "_txtImageName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _cboxImageType
            // 
            this._cboxImageType.FormattingEnabled = true;
            resources.ApplyResources(this._cboxImageType, "_cboxImageType");
            this._cboxImageType.Name = "_cboxImageType";
            // 
            // _btnOptions
            // 
            resources.ApplyResources(this._btnOptions, "_btnOptions");
            this._btnOptions.Name = "_btnOptions";
            this._btnOptions.UseVisualStyleBackColor = true;
            this._btnOptions.Click += new System.EventHandler(this._btnOptions_Click);
            // 
            // FormFtpImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._btnOptions);
            this.Controls.Add(this._cboxImageType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._txtImageName);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._pnlBottom);
            this.Controls.Add(this._statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFtpImage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFtpImage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFtpImage_FormClosed);
            this.Load += new System.EventHandler(this.FormFtpImage_Load);
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this._pnlBottom.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _txtUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _txtURL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtImageName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _txtPwd;
        private System.Windows.Forms.ComboBox _cboxImageType;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabel;
        private System.Windows.Forms.Button _btnOptions;
        private System.Windows.Forms.ToolStripProgressBar _prgBar;
    }
}
