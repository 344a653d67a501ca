namespace minoTec.Domain
{
    partial class FormFindTextInFiles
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFindTextInFiles));
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnStartFinding = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlResult = new System.Windows.Forms.Panel();
            this._pnlResultList = new System.Windows.Forms.Panel();
            this._lstBoxResult = new System.Windows.Forms.ListBox();
            this._pnlResultProgress = new System.Windows.Forms.Panel();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._pnlResultText = new System.Windows.Forms.Panel();
            this._lblResult = new System.Windows.Forms.Label();
            this._pnlFind = new System.Windows.Forms.Panel();
            this._btnSourceFolder = new System.Windows.Forms.Button();
            this._txtFolder = new System.Windows.Forms.TextBox();
            this._lblSearchFolder = new System.Windows.Forms.Label();
            this._lblFind = new System.Windows.Forms.Label();
            this._cboxMatchCase = new System.Windows.Forms.CheckBox();
            this._cboxSearchText = new System.Windows.Forms.ComboBox();
            this._cboxMatchWholeWord = new System.Windows.Forms.CheckBox();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._pnlButtons.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlResult.SuspendLayout();
            this._pnlResultList.SuspendLayout();
            this._pnlResultProgress.SuspendLayout();
            this._pnlResultText.SuspendLayout();
            this._pnlFind.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlButtons
            // 
            this._pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnlButtons.Controls.Add(this._btnCancel);
            this._pnlButtons.Controls.Add(this._btnStartFinding);
            this._pnlButtons.Controls.Add(this._btnClose);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnStartFinding
            // 
            resources.ApplyResources(this._btnStartFinding, "_btnStartFinding");
            this._btnStartFinding.Name = "_btnStartFinding";
            this._btnStartFinding.UseVisualStyleBackColor = true;
            this._btnStartFinding.Click += new System.EventHandler(this._btnStartFinding_Click);
            // 
            // _btnClose
            // 
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._pnlResult);
            this._pnlMain.Controls.Add(this._pnlFind);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlResult
            // 
            this._pnlResult.Controls.Add(this._pnlResultList);
            this._pnlResult.Controls.Add(this._pnlResultProgress);
            this._pnlResult.Controls.Add(this._pnlResultText);
            resources.ApplyResources(this._pnlResult, "_pnlResult");
            this._pnlResult.Name = "_pnlResult";
            // 
            // _pnlResultList
            // 
            this._pnlResultList.Controls.Add(this._lstBoxResult);
            resources.ApplyResources(this._pnlResultList, "_pnlResultList");
            this._pnlResultList.Name = "_pnlResultList";
            // 
            // _lstBoxResult
            // 
            resources.ApplyResources(this._lstBoxResult, "_lstBoxResult");
            this._lstBoxResult.FormattingEnabled = true;
            this._lstBoxResult.Name = "_lstBoxResult";
            // 
            // _pnlResultProgress
            // 
            this._pnlResultProgress.Controls.Add(this._progressBar);
            resources.ApplyResources(this._pnlResultProgress, "_pnlResultProgress");
            this._pnlResultProgress.Name = "_pnlResultProgress";
            // 
            // _progressBar
            // 
            resources.ApplyResources(this._progressBar, "_progressBar");
            this._progressBar.Name = "_progressBar";
            // 
            // _pnlResultText
            // 
            this._pnlResultText.Controls.Add(this._lblResult);
            resources.ApplyResources(this._pnlResultText, "_pnlResultText");
            this._pnlResultText.Name = "_pnlResultText";
            // 
            // _lblResult
            // 
            resources.ApplyResources(this._lblResult, "_lblResult");
            this._lblResult.Name = "_lblResult";
            // 
            // _pnlFind
            // 
            this._pnlFind.Controls.Add(this._btnSourceFolder);
            this._pnlFind.Controls.Add(this._txtFolder);
            this._pnlFind.Controls.Add(this._lblSearchFolder);
            this._pnlFind.Controls.Add(this._lblFind);
            this._pnlFind.Controls.Add(this._cboxMatchCase);
            this._pnlFind.Controls.Add(this._cboxSearchText);
            this._pnlFind.Controls.Add(this._cboxMatchWholeWord);
            resources.ApplyResources(this._pnlFind, "_pnlFind");
            this._pnlFind.Name = "_pnlFind";
            // 
            // _btnSourceFolder
            // 
            this._btnSourceFolder.Image = global::minoTec.Domain.Properties.Resources.folder;
            resources.ApplyResources(this._btnSourceFolder, "_btnSourceFolder");
            this._btnSourceFolder.Name = "_btnSourceFolder";
            this._btnSourceFolder.UseVisualStyleBackColor = true;
            this._btnSourceFolder.Click += new System.EventHandler(this._btnSourceFolder_Click);
            // 
            // _txtFolder
            // 
            resources.ApplyResources(this._txtFolder, "_txtFolder");
            this._txtFolder.Name = "_txtFolder";
            this._txtFolder.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblSearchFolder
            // 
            resources.ApplyResources(this._lblSearchFolder, "_lblSearchFolder");
            this._lblSearchFolder.Name = "_lblSearchFolder";
            // 
            // _lblFind
            // 
            resources.ApplyResources(this._lblFind, "_lblFind");
            this._lblFind.Name = "_lblFind";
            // 
            // _cboxMatchCase
            // 
            resources.ApplyResources(this._cboxMatchCase, "_cboxMatchCase");
            this._cboxMatchCase.Name = "_cboxMatchCase";
            this._cboxMatchCase.UseVisualStyleBackColor = true;
            // 
            // _cboxSearchText
            // 
            this._cboxSearchText.FormattingEnabled = true;
            resources.ApplyResources(this._cboxSearchText, "_cboxSearchText");
            this._cboxSearchText.Name = "_cboxSearchText";
            this._cboxSearchText.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxMatchWholeWord
            // 
            resources.ApplyResources(this._cboxMatchWholeWord, "_cboxMatchWholeWord");
            this._cboxMatchWholeWord.Name = "_cboxMatchWholeWord";
            this._cboxMatchWholeWord.UseVisualStyleBackColor = true;
            // 
            // FormFindTextInFiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlButtons);
            this.MinimizeBox = false;
            this.Name = "FormFindTextInFiles";
            this.Load += new System.EventHandler(this.FormFindTextInFiles_Load);
            this._pnlButtons.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlResult.ResumeLayout(false);
            this._pnlResultList.ResumeLayout(false);
            this._pnlResultProgress.ResumeLayout(false);
            this._pnlResultText.ResumeLayout(false);
            this._pnlResultText.PerformLayout();
            this._pnlFind.ResumeLayout(false);
            this._pnlFind.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Button _btnStartFinding;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Panel _pnlResult;
        private System.Windows.Forms.Panel _pnlResultProgress;
        private System.Windows.Forms.ProgressBar _progressBar;
        private System.Windows.Forms.Panel _pnlResultText;
        private System.Windows.Forms.Label _lblResult;
        private System.Windows.Forms.ListBox _lstBoxResult;
        private System.Windows.Forms.Panel _pnlFind;
        private System.Windows.Forms.Label _lblFind;
        private System.Windows.Forms.CheckBox _cboxMatchCase;
        private System.Windows.Forms.ComboBox _cboxSearchText;
        private System.Windows.Forms.CheckBox _cboxMatchWholeWord;
        private System.Windows.Forms.Panel _pnlResultList;
        private System.Windows.Forms.TextBox _txtFolder;
        private System.Windows.Forms.Label _lblSearchFolder;
        private System.Windows.Forms.Button _btnSourceFolder;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
    }
}
