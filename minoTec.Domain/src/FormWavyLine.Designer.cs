namespace minoTec.Domain
{
    partial class FormWavyLine
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWavyLine));
            this._pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._gbPattern = new System.Windows.Forms.GroupBox();
            this._picCorner2 = new System.Windows.Forms.PictureBox();
            this._rbCorner2 = new System.Windows.Forms.RadioButton();
            this._picSquare = new System.Windows.Forms.PictureBox();
            this._rbSquare = new System.Windows.Forms.RadioButton();
            this._picHalf = new System.Windows.Forms.PictureBox();
            this._rbHalfSmooth = new System.Windows.Forms.RadioButton();
            this._picSmooth2 = new System.Windows.Forms.PictureBox();
            this._rbSmooth2 = new System.Windows.Forms.RadioButton();
            this._picCorner = new System.Windows.Forms.PictureBox();
            this._picSmooth = new System.Windows.Forms.PictureBox();
            this._rbCorner = new System.Windows.Forms.RadioButton();
            this._rbSmooth = new System.Windows.Forms.RadioButton();
            this._cboxUseWavyLine = new System.Windows.Forms.CheckBox();
            this._gboxOptions = new System.Windows.Forms.GroupBox();
            this._ucWavyLineOptions = new minoTec.Controls.UCWavyLineOptions();
            this._pnlButtons.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._gbPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picCorner2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSquare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picHalf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSmooth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picCorner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSmooth)).BeginInit();
            this._gboxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this.btnCancel);
            this._pnlButtons.Controls.Add(this.btnOK);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gbPattern);
            this._pnlMain.Controls.Add(this._cboxUseWavyLine);
            this._pnlMain.Controls.Add(this._gboxOptions);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gbPattern
            // 
            this._gbPattern.Controls.Add(this._picCorner2);
            this._gbPattern.Controls.Add(this._rbCorner2);
            this._gbPattern.Controls.Add(this._picSquare);
            this._gbPattern.Controls.Add(this._rbSquare);
            this._gbPattern.Controls.Add(this._picHalf);
            this._gbPattern.Controls.Add(this._rbHalfSmooth);
            this._gbPattern.Controls.Add(this._picSmooth2);
            this._gbPattern.Controls.Add(this._rbSmooth2);
            this._gbPattern.Controls.Add(this._picCorner);
            this._gbPattern.Controls.Add(this._picSmooth);
            this._gbPattern.Controls.Add(this._rbCorner);
            this._gbPattern.Controls.Add(this._rbSmooth);
            resources.ApplyResources(this._gbPattern, "_gbPattern");
            this._gbPattern.Name = "_gbPattern";
            this._gbPattern.TabStop = false;
            // 
            // _picCorner2
            // 
            this._picCorner2.Image = global::minoTec.Domain.Properties.Resources.zigzag2_sample;
            resources.ApplyResources(this._picCorner2, "_picCorner2");
            this._picCorner2.Name = "_picCorner2";
            this._picCorner2.TabStop = false;
            // 
            // _rbCorner2
            // 
            resources.ApplyResources(this._rbCorner2, "_rbCorner2");
            this._rbCorner2.Name = "_rbCorner2";
            this._rbCorner2.TabStop = true;
            this._rbCorner2.UseVisualStyleBackColor = true;
            this._rbCorner2.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _picSquare
            // 
            this._picSquare.Image = global::minoTec.Domain.Properties.Resources.square_wave_sample;
            resources.ApplyResources(this._picSquare, "_picSquare");
            this._picSquare.Name = "_picSquare";
            this._picSquare.TabStop = false;
            // 
            // _rbSquare
            // 
            resources.ApplyResources(this._rbSquare, "_rbSquare");
            this._rbSquare.Name = "_rbSquare";
            this._rbSquare.TabStop = true;
            this._rbSquare.UseVisualStyleBackColor = true;
            this._rbSquare.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _picHalf
            // 
            this._picHalf.Image = global::minoTec.Domain.Properties.Resources.half_wave_sample;
            resources.ApplyResources(this._picHalf, "_picHalf");
            this._picHalf.Name = "_picHalf";
            this._picHalf.TabStop = false;
            // 
            // _rbHalfSmooth
            // 
            resources.ApplyResources(this._rbHalfSmooth, "_rbHalfSmooth");
            this._rbHalfSmooth.Name = "_rbHalfSmooth";
            this._rbHalfSmooth.TabStop = true;
            this._rbHalfSmooth.UseVisualStyleBackColor = true;
            this._rbHalfSmooth.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _picSmooth2
            // 
            this._picSmooth2.Image = global::minoTec.Domain.Properties.Resources.wave2_sample;
            resources.ApplyResources(this._picSmooth2, "_picSmooth2");
            this._picSmooth2.Name = "_picSmooth2";
            this._picSmooth2.TabStop = false;
            // 
            // _rbSmooth2
            // 
            resources.ApplyResources(this._rbSmooth2, "_rbSmooth2");
            this._rbSmooth2.Name = "_rbSmooth2";
            this._rbSmooth2.TabStop = true;
            this._rbSmooth2.UseVisualStyleBackColor = true;
            this._rbSmooth2.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _picCorner
            // 
            this._picCorner.Image = global::minoTec.Domain.Properties.Resources.zigzag_sample;
            resources.ApplyResources(this._picCorner, "_picCorner");
            this._picCorner.Name = "_picCorner";
            this._picCorner.TabStop = false;
            // 
            // _picSmooth
            // 
            this._picSmooth.Image = global::minoTec.Domain.Properties.Resources.wave_sample;
            resources.ApplyResources(this._picSmooth, "_picSmooth");
            this._picSmooth.Name = "_picSmooth";
            this._picSmooth.TabStop = false;
            // 
            // _rbCorner
            // 
            resources.ApplyResources(this._rbCorner, "_rbCorner");
            this._rbCorner.Name = "_rbCorner";
            this._rbCorner.TabStop = true;
            this._rbCorner.UseVisualStyleBackColor = true;
            this._rbCorner.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbSmooth
            // 
            resources.ApplyResources(this._rbSmooth, "_rbSmooth");
            this._rbSmooth.Name = "_rbSmooth";
            this._rbSmooth.TabStop = true;
            this._rbSmooth.UseVisualStyleBackColor = true;
            this._rbSmooth.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxUseWavyLine
            // 
            resources.ApplyResources(this._cboxUseWavyLine, "_cboxUseWavyLine");
            this._cboxUseWavyLine.Name = "_cboxUseWavyLine";
            this._cboxUseWavyLine.UseVisualStyleBackColor = true;
            this._cboxUseWavyLine.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxOptions
            // 
            this._gboxOptions.Controls.Add(this._ucWavyLineOptions);
            resources.ApplyResources(this._gboxOptions, "_gboxOptions");
            this._gboxOptions.Name = "_gboxOptions";
            this._gboxOptions.TabStop = false;
            // 
            // _ucWavyLineOptions
            // 
            resources.ApplyResources(this._ucWavyLineOptions, "_ucWavyLineOptions");
            this._ucWavyLineOptions.Name = "_ucWavyLineOptions";
            this._ucWavyLineOptions.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // FormWavyLine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWavyLine";
            this.Load += new System.EventHandler(this.FormWavyLine_Load);
            this.Resize += new System.EventHandler(this.FormWavyLine_Resize);
            this._pnlButtons.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlMain.PerformLayout();
            this._gbPattern.ResumeLayout(false);
            this._gbPattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picCorner2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSquare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picHalf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSmooth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picCorner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picSmooth)).EndInit();
            this._gboxOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.CheckBox _cboxUseWavyLine;
        private System.Windows.Forms.GroupBox _gbPattern;
        private System.Windows.Forms.RadioButton _rbCorner;
        private System.Windows.Forms.RadioButton _rbSmooth;
        private System.Windows.Forms.GroupBox _gboxOptions;
        private System.Windows.Forms.PictureBox _picSmooth;
        private System.Windows.Forms.PictureBox _picCorner;
        private System.Windows.Forms.PictureBox _picSmooth2;
        private System.Windows.Forms.RadioButton _rbSmooth2;
        private System.Windows.Forms.PictureBox _picHalf;
        private System.Windows.Forms.RadioButton _rbHalfSmooth;
        private System.Windows.Forms.PictureBox _picSquare;
        private System.Windows.Forms.RadioButton _rbSquare;
        private System.Windows.Forms.PictureBox _picCorner2;
        private System.Windows.Forms.RadioButton _rbCorner2;
        private minoTec.Controls.UCWavyLineOptions _ucWavyLineOptions;
    }
}
