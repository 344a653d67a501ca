namespace minoTec.Domain
{
    partial class FormExportSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportSettings));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnExport = new System.Windows.Forms.Button();
            this._lblFolder = new System.Windows.Forms.Label();
            this._btnFile = new System.Windows.Forms.Button();
            this._txtBoxFile = new System.Windows.Forms.TextBox();
            this._lblStatus = new System.Windows.Forms.Label();
            this._cboxOpenFolder = new System.Windows.Forms.CheckBox();
            this._pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnExport);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnExport
            // 
            resources.ApplyResources(this._btnExport, "_btnExport");
            this._btnExport.Name = "_btnExport";
            this._btnExport.UseVisualStyleBackColor = true;
            this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
            // 
            // _lblFolder
            // 
            resources.ApplyResources(this._lblFolder, "_lblFolder");
            this._lblFolder.Name = "_lblFolder";
            // 
            // _btnFile
            // 
            this._btnFile.Image = global::minoTec.Domain.Properties.Resources.folder;
            resources.ApplyResources(this._btnFile, "_btnFile");
            this._btnFile.Name = "_btnFile";
            this._btnFile.UseVisualStyleBackColor = true;
            this._btnFile.Click += new System.EventHandler(this._btnFile_Click);
            // 
            // _txtBoxFile
            // 
            resources.ApplyResources(this._txtBoxFile, "_txtBoxFile");
            this._txtBoxFile.Name = "_txtBoxFile";
            // 
            // _lblStatus
            // 
            resources.ApplyResources(this._lblStatus, "_lblStatus");
            this._lblStatus.Name = "_lblStatus";
            // 
            // _cboxOpenFolder
            // 
            resources.ApplyResources(this._cboxOpenFolder, "_cboxOpenFolder");
            this._cboxOpenFolder.Name = "_cboxOpenFolder";
            this._cboxOpenFolder.UseVisualStyleBackColor = true;
            // 
            // FormExportSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._cboxOpenFolder);
            this.Controls.Add(this._lblStatus);
            this.Controls.Add(this._lblFolder);
            this.Controls.Add(this._btnFile);
            this.Controls.Add(this._txtBoxFile);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportSettings";
            this.Load += new System.EventHandler(this.FormExportSettings_Load);
            this.Resize += new System.EventHandler(this.FormExportSettings_Resize);
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnExport;
        private System.Windows.Forms.Label _lblFolder;
        private System.Windows.Forms.Button _btnFile;
        private System.Windows.Forms.TextBox _txtBoxFile;
        private System.Windows.Forms.Label _lblStatus;
        private System.Windows.Forms.CheckBox _cboxOpenFolder;
    }
}
