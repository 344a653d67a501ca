namespace minoTec.Utility
{
    partial class FormInputSimpleText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputSimpleText));
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._txtEdit = new System.Windows.Forms.TextBox();
            this._lblInfo = new System.Windows.Forms.Label();
            this._lblErr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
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
            // _txtEdit
            // 
            resources.ApplyResources(this._txtEdit, "_txtEdit");
            this._txtEdit.Name = "_txtEdit";
            this._txtEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtEdit_KeyDown);
            this._txtEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtEdit_KeyPress);
            // 
            // _lblInfo
            // 
            resources.ApplyResources(this._lblInfo, "_lblInfo");
            this._lblInfo.Name = "_lblInfo";
            // 
            // _lblErr
            // 
            resources.ApplyResources(this._lblErr, "_lblErr");
            this._lblErr.ForeColor = System.Drawing.Color.Red;
            this._lblErr.Name = "_lblErr";
            // 
            // FormInputSimpleText
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._lblErr);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._txtEdit);
            this.Controls.Add(this._lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputSimpleText";
            this.Activated += new System.EventHandler(this.FormInputSimpleText_Activated);
            this.Load += new System.EventHandler(this.FormInputSimpleText_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.TextBox _txtEdit;
        private System.Windows.Forms.Label _lblInfo;
        private System.Windows.Forms.Label _lblErr;
    }
}
