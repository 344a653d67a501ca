namespace minoTec.Domain
{
    partial class FormFindText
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFindText));
            this._cboxMatchWholeWord = new System.Windows.Forms.CheckBox();
            this._cboxMatchCase = new System.Windows.Forms.CheckBox();
            this._lblFind = new System.Windows.Forms.Label();
            this._cboxSearchText = new System.Windows.Forms.ComboBox();
            this._btnClose = new System.Windows.Forms.Button();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._btnReplace = new System.Windows.Forms.Button();
            this._btnFindNext = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._cboxReplaceWith = new System.Windows.Forms.ComboBox();
            this._lblReplace = new System.Windows.Forms.Label();
            this._pnlButtons.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cboxMatchWholeWord
            // 
            resources.ApplyResources(this._cboxMatchWholeWord, "_cboxMatchWholeWord");
            this._cboxMatchWholeWord.Name = "_cboxMatchWholeWord";
            this._cboxMatchWholeWord.UseVisualStyleBackColor = true;
            // 
            // _cboxMatchCase
            // 
            resources.ApplyResources(this._cboxMatchCase, "_cboxMatchCase");
            this._cboxMatchCase.Name = "_cboxMatchCase";
            this._cboxMatchCase.UseVisualStyleBackColor = true;
            // 
            // _lblFind
            // 
            resources.ApplyResources(this._lblFind, "_lblFind");
            this._lblFind.Name = "_lblFind";
            // 
            // _cboxSearchText
            // 
            this._cboxSearchText.FormattingEnabled = true;
            resources.ApplyResources(this._cboxSearchText, "_cboxSearchText");
            this._cboxSearchText.Name = "_cboxSearchText";
            this._cboxSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this._cboxSearchText_KeyDown);
            // 
            // _btnClose
            // 
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._btnReplace);
            this._pnlButtons.Controls.Add(this._btnFindNext);
            this._pnlButtons.Controls.Add(this._btnClose);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _btnReplace
            // 
            resources.ApplyResources(this._btnReplace, "_btnReplace");
            this._btnReplace.Name = "_btnReplace";
            this._btnReplace.UseVisualStyleBackColor = true;
            this._btnReplace.Click += new System.EventHandler(this._btnReplace_Click);
            // 
            // _btnFindNext
            // 
            resources.ApplyResources(this._btnFindNext, "_btnFindNext");
            this._btnFindNext.Name = "_btnFindNext";
            this._btnFindNext.UseVisualStyleBackColor = true;
            this._btnFindNext.Click += new System.EventHandler(this._btnFindNext_Click);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._cboxReplaceWith);
            this._pnlMain.Controls.Add(this._lblReplace);
            this._pnlMain.Controls.Add(this._lblFind);
            this._pnlMain.Controls.Add(this._cboxMatchWholeWord);
            this._pnlMain.Controls.Add(this._cboxSearchText);
            this._pnlMain.Controls.Add(this._cboxMatchCase);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _cboxReplaceWith
            // 
            this._cboxReplaceWith.FormattingEnabled = true;
            resources.ApplyResources(this._cboxReplaceWith, "_cboxReplaceWith");
            this._cboxReplaceWith.Name = "_cboxReplaceWith";
            this._cboxReplaceWith.KeyDown += new System.Windows.Forms.KeyEventHandler(this._cboxReplaceWith_KeyDown);
            // 
            // _lblReplace
            // 
            resources.ApplyResources(this._lblReplace, "_lblReplace");
            this._lblReplace.Name = "_lblReplace";
            // 
            // FormFindText
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFindText";
            this.Load += new System.EventHandler(this.FormFindText_Load);
            this._pnlButtons.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox _cboxMatchWholeWord;
        private System.Windows.Forms.CheckBox _cboxMatchCase;
        private System.Windows.Forms.Label _lblFind;
        private System.Windows.Forms.ComboBox _cboxSearchText;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Button _btnReplace;
        private System.Windows.Forms.Button _btnFindNext;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.ComboBox _cboxReplaceWith;
        private System.Windows.Forms.Label _lblReplace;
    }
}
