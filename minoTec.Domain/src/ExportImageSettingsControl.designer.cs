namespace minoTec.Domain
{
    partial class ExportImageSettingsControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportImageSettingsControl));
            this._btnFolder = new System.Windows.Forms.Button();
            this._txtBoxExportFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._cboxImageFormat = new System.Windows.Forms.ComboBox();
            this._spinPercentage = new System.Windows.Forms.NumericUpDown();
            this._rbOriginalSize = new System.Windows.Forms.RadioButton();
            this._rbResize = new System.Windows.Forms.RadioButton();
            this.lblNote = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label3 = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._txtFileNameAppendix = new System.Windows.Forms.TextBox();
            this._lblFileNameAppendix = new System.Windows.Forms.Label();
            this._ucJpegQuality = new minoTec.Controls.UCJpegQuality();
            this._seporatorImageSize = new minoTec.Utility.UISeparator();
            this._separatorJpeg = new minoTec.Utility.UISeparator();
            ((System.ComponentModel.ISupportInitialize)(this._spinPercentage)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnFolder
            // 
            this._btnFolder.Image = global::minoTec.Domain.Properties.Resources.folder;
            resources.ApplyResources(this._btnFolder, "_btnFolder");
            this._btnFolder.Name = "_btnFolder";
            this._btnFolder.UseVisualStyleBackColor = true;
            this._btnFolder.Click += new System.EventHandler(this._btnFolder_Click);
            // 
            // _txtBoxExportFolder
            // 
            resources.ApplyResources(this._txtBoxExportFolder, "_txtBoxExportFolder");
            this._txtBoxExportFolder.Name = "_txtBoxExportFolder";
            this._txtBoxExportFolder.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // lblFolder
            // 
            resources.ApplyResources(this.lblFolder, "lblFolder");
            this.lblFolder.Name = "lblFolder";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _cboxImageFormat
            // 
            this._cboxImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxImageFormat.FormattingEnabled = true;
            resources.ApplyResources(this._cboxImageFormat, "_cboxImageFormat");
            this._cboxImageFormat.Name = "_cboxImageFormat";
            this._cboxImageFormat.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinPercentage
            // 
            resources.ApplyResources(this._spinPercentage, "_spinPercentage");
            this._spinPercentage.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._spinPercentage.Name = "_spinPercentage";
            this._spinPercentage.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._spinPercentage.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbOriginalSize
            // 
            resources.ApplyResources(this._rbOriginalSize, "_rbOriginalSize");
            this._rbOriginalSize.Name = "_rbOriginalSize";
            this._rbOriginalSize.TabStop = true;
            this._rbOriginalSize.UseVisualStyleBackColor = true;
            this._rbOriginalSize.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbResize
            // 
            resources.ApplyResources(this._rbResize, "_rbResize");
            this._rbResize.Name = "_rbResize";
            this._rbResize.TabStop = true;
            this._rbResize.UseVisualStyleBackColor = true;
            this._rbResize.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lblNote.Name = "lblNote";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblNote);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _folderBrowserDialog
            // 
            resources.ApplyResources(this._folderBrowserDialog, "_folderBrowserDialog");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _txtFileNameAppendix
            // 
            resources.ApplyResources(this._txtFileNameAppendix, "_txtFileNameAppendix");
            this._txtFileNameAppendix.Name = "_txtFileNameAppendix";
            this._toolTip.SetToolTip(this._txtFileNameAppendix, resources.GetString("_txtFileNameAppendix.ToolTip"));
            this._txtFileNameAppendix.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblFileNameAppendix
            // 
            resources.ApplyResources(this._lblFileNameAppendix, "_lblFileNameAppendix");
            this._lblFileNameAppendix.Name = "_lblFileNameAppendix";
            // 
            // _ucJpegQuality
            // 
            resources.ApplyResources(this._ucJpegQuality, "_ucJpegQuality");
            this._ucJpegQuality.Name = "_ucJpegQuality";
            this._ucJpegQuality.Value = 95;
            this._ucJpegQuality.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _seporatorImageSize
            // 
            resources.ApplyResources(this._seporatorImageSize, "_seporatorImageSize");
            this._seporatorImageSize.GapBetweenTitleAndLine = 4;
            this._seporatorImageSize.Name = "_seporatorImageSize";
            this._seporatorImageSize.Title = "";
            // 
            // _separatorJpeg
            // 
            resources.ApplyResources(this._separatorJpeg, "_separatorJpeg");
            this._separatorJpeg.GapBetweenTitleAndLine = 4;
            this._separatorJpeg.Name = "_separatorJpeg";
            this._separatorJpeg.Title = "";
            // 
            // ExportImageSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._txtFileNameAppendix);
            this.Controls.Add(this._lblFileNameAppendix);
            this.Controls.Add(this._ucJpegQuality);
            this.Controls.Add(this._spinPercentage);
            this.Controls.Add(this._seporatorImageSize);
            this.Controls.Add(this._rbResize);
            this.Controls.Add(this._separatorJpeg);
            this.Controls.Add(this._rbOriginalSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this._cboxImageFormat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this._btnFolder);
            this.Controls.Add(this._txtBoxExportFolder);
            this.Name = "ExportImageSettingsControl";
            this.Load += new System.EventHandler(this.ExportImageSettingsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._spinPercentage)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        bool _changedByCode;
        Interface.CommonExportImageSettings   _data;

        Utility.RadioButtonGroup            _rgImageSize;
        Utility.ComboDropList               _cbListImageType;

        private System.Windows.Forms.Button _btnFolder;
        private System.Windows.Forms.TextBox _txtBoxExportFolder;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _cboxImageFormat;
        private System.Windows.Forms.RadioButton _rbOriginalSize;
        private System.Windows.Forms.RadioButton _rbResize;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.NumericUpDown _spinPercentage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
        private Utility.UISeparator _separatorJpeg;
        private System.Windows.Forms.Label label3;
        private Utility.UISeparator _seporatorImageSize;
        private System.Windows.Forms.ToolTip _toolTip;
        private Controls.UCJpegQuality _ucJpegQuality;
        private System.Windows.Forms.Label _lblFileNameAppendix;
        private System.Windows.Forms.TextBox _txtFileNameAppendix;
    }
}
