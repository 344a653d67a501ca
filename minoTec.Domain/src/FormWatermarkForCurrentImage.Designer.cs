namespace minoTec.Domain
{
    partial class FormWatermarkForCurrentImage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.CheckBox _chboxApplyWatermark;
        private System.Windows.Forms.Button _btnEditWatermarks;
        private System.Windows.Forms.Button _btnUseSystemWatermarks;
        private System.Windows.Forms.Timer _timer;
        private System.Windows.Forms.TextBox _txtResult;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWatermarkForCurrentImage));
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnEditWatermarks = new System.Windows.Forms.Button();
            this._btnUseSystemWatermarks = new System.Windows.Forms.Button();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._txtResult = new System.Windows.Forms.TextBox();
            this._chboxApplyWatermark = new System.Windows.Forms.CheckBox();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this._pnlBottom.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnEditWatermarks
            // 
            resources.ApplyResources(this._btnEditWatermarks, "_btnEditWatermarks");
            this._btnEditWatermarks.Name = "_btnEditWatermarks";
            this._toolTip.SetToolTip(this._btnEditWatermarks, resources.GetString("_btnEditWatermarks.ToolTip"));
            this._btnEditWatermarks.UseVisualStyleBackColor = true;
            this._btnEditWatermarks.Click += new System.EventHandler(this._btnEditWatermarks_Click);
            // 
            // _btnUseSystemWatermarks
            // 
            resources.ApplyResources(this._btnUseSystemWatermarks, "_btnUseSystemWatermarks");
            this._btnUseSystemWatermarks.Name = "_btnUseSystemWatermarks";
            this._toolTip.SetToolTip(this._btnUseSystemWatermarks, resources.GetString("_btnUseSystemWatermarks.ToolTip"));
            this._btnUseSystemWatermarks.UseVisualStyleBackColor = true;
            this._btnUseSystemWatermarks.Click += new System.EventHandler(this._btnUseSystemWatermarks_Click);
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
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
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._txtResult);
            this._pnlTop.Controls.Add(this._btnUseSystemWatermarks);
            this._pnlTop.Controls.Add(this._btnEditWatermarks);
            this._pnlTop.Controls.Add(this._chboxApplyWatermark);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _txtResult
            // 
            this._txtResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this._txtResult, "_txtResult");
            this._txtResult.ForeColor = System.Drawing.Color.Black;
            this._txtResult.Name = "_txtResult";
            this._txtResult.ReadOnly = true;
            // 
            // _chboxApplyWatermark
            // 
            resources.ApplyResources(this._chboxApplyWatermark, "_chboxApplyWatermark");
            this._chboxApplyWatermark.Name = "_chboxApplyWatermark";
            this._chboxApplyWatermark.UseVisualStyleBackColor = true;
            this._chboxApplyWatermark.CheckedChanged += new System.EventHandler(this._chboxApplyWatermark_CheckedChanged);
            // 
            // _timer
            // 
            this._timer.Interval = 5000;
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // FormWatermarkForCurrentImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWatermarkForCurrentImage";
            this.Load += new System.EventHandler(this.FormWatermarkForCurrentImage_Load);
            this.Resize += new System.EventHandler(this.FormWatermarkForCurrentImage_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
