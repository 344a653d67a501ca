namespace minoTec.Controls
{
    partial class FormHighlighterSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHighlighterSettings));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnSaveAsDefault = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._ucHighlighterSettings = new minoTec.Controls.UCHighlightSettings();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._pnlBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._btnSaveAsDefault);
            this._pnlBottom.Controls.Add(this.btnCancel);
            this._pnlBottom.Controls.Add(this.btnOK);
            this._pnlBottom.Name = "_pnlBottom";
            this._toolTip.SetToolTip(this._pnlBottom, resources.GetString("_pnlBottom.ToolTip"));
            // 
            // _btnSaveAsDefault
            // 
            resources.ApplyResources(this._btnSaveAsDefault, "_btnSaveAsDefault");
            this._btnSaveAsDefault.Image = global::minoTec.Controls.Properties.Resources.floppy_disk2;
            this._btnSaveAsDefault.Name = "_btnSaveAsDefault";
            this._toolTip.SetToolTip(this._btnSaveAsDefault, resources.GetString("_btnSaveAsDefault.ToolTip"));
            this._btnSaveAsDefault.UseVisualStyleBackColor = true;
            this._btnSaveAsDefault.Click += new System.EventHandler(this._btnSaveAsDefault_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this._toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this._toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._ucHighlighterSettings);
            this._pnlMain.Name = "_pnlMain";
            this._toolTip.SetToolTip(this._pnlMain, resources.GetString("_pnlMain.ToolTip"));
            // 
            // _ucHighlighterSettings
            // 
            resources.ApplyResources(this._ucHighlighterSettings, "_ucHighlighterSettings");
            this._ucHighlighterSettings.IsDirty = false;
            this._ucHighlighterSettings.Name = "_ucHighlighterSettings";
            this._toolTip.SetToolTip(this._ucHighlighterSettings, resources.GetString("_ucHighlighterSettings.ToolTip"));
            this._ucHighlighterSettings.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // FormHighlighterSettings
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHighlighterSettings";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FormHighlighterSettings_Load);
            this._pnlBottom.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel _pnlMain;
        private UCHighlightSettings _ucHighlighterSettings;
        private System.Windows.Forms.Button _btnSaveAsDefault;
        private System.Windows.Forms.ToolTip _toolTip;
    }
}
