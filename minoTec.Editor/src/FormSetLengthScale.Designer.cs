namespace minoTec.Editor
{
    partial class FormSetLengthScale
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetLengthScale));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this._lblDistanceInPixels = new System.Windows.Forms.Label();
            this._lblDistanceInUnits = new System.Windows.Forms.Label();
            this._txtDistanceInPixels = new System.Windows.Forms.TextBox();
            this._txtDistanceInUnits = new System.Windows.Forms.TextBox();
            this._lblUnit = new System.Windows.Forms.Label();
            this._cboxUnit = new System.Windows.Forms.ComboBox();
            this._cboxUnitType = new System.Windows.Forms.ComboBox();
            this._lblUnitType = new System.Windows.Forms.Label();
            this._cboxEnableScale = new System.Windows.Forms.CheckBox();
            this._gboxSettings = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._cboxCreateLinearDimension = new System.Windows.Forms.CheckBox();
            this._pnlBottom.SuspendLayout();
            this._gboxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this.btnCancel);
            this._pnlBottom.Controls.Add(this.btnOK);
            this._pnlBottom.Name = "_pnlBottom";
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
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _lblDistanceInPixels
            // 
            resources.ApplyResources(this._lblDistanceInPixels, "_lblDistanceInPixels");
            this._lblDistanceInPixels.Name = "_lblDistanceInPixels";
            // 
            // _lblDistanceInUnits
            // 
            resources.ApplyResources(this._lblDistanceInUnits, "_lblDistanceInUnits");
            this._lblDistanceInUnits.Name = "_lblDistanceInUnits";
            // 
            // _txtDistanceInPixels
            // 
            resources.ApplyResources(this._txtDistanceInPixels, "_txtDistanceInPixels");
            this._txtDistanceInPixels.Name = "_txtDistanceInPixels";
            this._txtDistanceInPixels.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _txtDistanceInUnits
            // 
            resources.ApplyResources(this._txtDistanceInUnits, "_txtDistanceInUnits");
            this._txtDistanceInUnits.Name = "_txtDistanceInUnits";
            this._txtDistanceInUnits.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblUnit
            // 
            resources.ApplyResources(this._lblUnit, "_lblUnit");
            this._lblUnit.Name = "_lblUnit";
            // 
            // _cboxUnit
            // 
            resources.ApplyResources(this._cboxUnit, "_cboxUnit");
            this._cboxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxUnit.FormattingEnabled = true;
            this._cboxUnit.Name = "_cboxUnit";
            this._cboxUnit.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxUnitType
            // 
            resources.ApplyResources(this._cboxUnitType, "_cboxUnitType");
            this._cboxUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxUnitType.FormattingEnabled = true;
            this._cboxUnitType.Name = "_cboxUnitType";
            this._cboxUnitType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblUnitType
            // 
            resources.ApplyResources(this._lblUnitType, "_lblUnitType");
            this._lblUnitType.Name = "_lblUnitType";
            // 
            // _cboxEnableScale
            // 
            resources.ApplyResources(this._cboxEnableScale, "_cboxEnableScale");
            this._cboxEnableScale.Name = "_cboxEnableScale";
            this._cboxEnableScale.UseVisualStyleBackColor = true;
            this._cboxEnableScale.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxSettings
            // 
            resources.ApplyResources(this._gboxSettings, "_gboxSettings");
            this._gboxSettings.Controls.Add(this.label1);
            this._gboxSettings.Controls.Add(this._cboxUnitType);
            this._gboxSettings.Controls.Add(this._lblUnitType);
            this._gboxSettings.Controls.Add(this._cboxUnit);
            this._gboxSettings.Controls.Add(this._lblUnit);
            this._gboxSettings.Controls.Add(this._txtDistanceInUnits);
            this._gboxSettings.Controls.Add(this._txtDistanceInPixels);
            this._gboxSettings.Controls.Add(this._lblDistanceInUnits);
            this._gboxSettings.Controls.Add(this._lblDistanceInPixels);
            this._gboxSettings.Name = "_gboxSettings";
            this._gboxSettings.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _cboxCreateLinearDimension
            // 
            resources.ApplyResources(this._cboxCreateLinearDimension, "_cboxCreateLinearDimension");
            this._cboxCreateLinearDimension.Name = "_cboxCreateLinearDimension";
            this._cboxCreateLinearDimension.UseVisualStyleBackColor = true;
            this._cboxCreateLinearDimension.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // FormSetLengthScale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this._cboxCreateLinearDimension);
            this.Controls.Add(this._cboxEnableScale);
            this.Controls.Add(this._pnlBottom);
            this.Controls.Add(this._gboxSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetLengthScale";
            this.Load += new System.EventHandler(this.FormLengthScaleInfo_Load);
            this.Resize += new System.EventHandler(this.FormLengthScaleInfo_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._gboxSettings.ResumeLayout(false);
            this._gboxSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label _lblDistanceInPixels;
        private System.Windows.Forms.Label _lblDistanceInUnits;
        private System.Windows.Forms.TextBox _txtDistanceInPixels;
        private System.Windows.Forms.TextBox _txtDistanceInUnits;
        private System.Windows.Forms.Label _lblUnit;
        private System.Windows.Forms.ComboBox _cboxUnit;
        private System.Windows.Forms.ComboBox _cboxUnitType;
        private System.Windows.Forms.Label _lblUnitType;
        private System.Windows.Forms.CheckBox _cboxEnableScale;
        private System.Windows.Forms.GroupBox _gboxSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _cboxCreateLinearDimension;
    }
}
