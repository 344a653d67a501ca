namespace minoTec.Domain
{
    partial class FormGlow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGlow));
            this._pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._ucGlowSettings = new minoTec.Controls.UCGlowSettings();
            this._pnlButtons.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlButtons
            // 
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Controls.Add(this.btnCancel);
            this._pnlButtons.Controls.Add(this.btnOK);
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._ucGlowSettings);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _ucGlowSettings
            // 
            resources.ApplyResources(this._ucGlowSettings, "_ucGlowSettings");
            this._ucGlowSettings.Name = "_ucGlowSettings";
            this._ucGlowSettings.TransientDataChanged += new System.EventHandler(this._ucGlowSettings_TransientDataChanged);
            this._ucGlowSettings.DataChanged += new System.EventHandler(this._ucGlowSettings_DataChanged);
            this._ucGlowSettings.DataUnchanged += new System.EventHandler(this._ucGlowSettings_DataUnchanged);
            // 
            // FormGlow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGlow";
            this.Load += new System.EventHandler(this.FormGlow_Load);
            this.Resize += new System.EventHandler(this.FormGlow_Resize);
            this._pnlButtons.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private minoTec.Controls.UCGlowSettings _ucGlowSettings;
        private System.Windows.Forms.Panel _pnlMain;
    }
}
