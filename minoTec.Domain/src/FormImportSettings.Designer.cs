namespace minoTec.Domain
{
    partial class FormImportSettings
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportSettings));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnImport = new System.Windows.Forms.Button();
            this._lblFolder = new System.Windows.Forms.Label();
            this._btnFile = new System.Windows.Forms.Button();
            this._txtBoxFile = new System.Windows.Forms.TextBox();
            this._lblStatus = new System.Windows.Forms.Label();
            this._pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnImport);
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnImport
            // 
            resources.ApplyResources(this._btnImport, "_btnImport");
            this._btnImport.Name = "_btnImport";
            this._btnImport.UseVisualStyleBackColor = true;
            this._btnImport.Click += new System.EventHandler(this._btnImport_Click);
            // 
            // _lblFolder
            // 
            resources.ApplyResources(this._lblFolder, "_lblFolder");
            this._lblFolder.Name = "_lblFolder";
            // 
            // _btnFile
            // 
            resources.ApplyResources(this._btnFile, "_btnFile");
            this._btnFile.Image = global::minoTec.Domain.Properties.Resources.folder;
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
            // FormImportSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._lblStatus);
            this.Controls.Add(this._lblFolder);
            this.Controls.Add(this._btnFile);
            this.Controls.Add(this._txtBoxFile);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportSettings";
            this.Load += new System.EventHandler(this.FormImportSettings_Load);
            this.Resize += new System.EventHandler(this.FormImportSettings_Resize);
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnImport;
        private System.Windows.Forms.Label _lblFolder;
        private System.Windows.Forms.Button _btnFile;
        private System.Windows.Forms.TextBox _txtBoxFile;
        private System.Windows.Forms.Label _lblStatus;
    }
}
