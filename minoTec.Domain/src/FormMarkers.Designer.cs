namespace minoTec.Domain
{
    partial class FormMarkers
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarkers));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._panelTop = new System.Windows.Forms.Panel();
            this._panelLayers = new System.Windows.Forms.Panel();
            this._gboxMarkers = new System.Windows.Forms.GroupBox();
            this._ucLayers = new minoTec.Controls.UCConfigItems();
            this._panelMain = new System.Windows.Forms.Panel();
            this._panelPreview = new System.Windows.Forms.Panel();
            this._panelProperties = new System.Windows.Forms.Panel();
            this._gboxPreview = new System.Windows.Forms.GroupBox();
            this._gboxProperties = new System.Windows.Forms.GroupBox();
 
            this._panelBottom.SuspendLayout();
            this._panelLayers.SuspendLayout();
            this._gboxMarkers.SuspendLayout();
            this._panelMain.SuspendLayout();
            this._panelPreview.SuspendLayout();
            this._panelProperties.SuspendLayout();
            this.SuspendLayout();

            // 
            // _ucLayers
            // 
            this._ucLayers.CurrentItemIndex = -1;
            this._ucLayers.DataProvider = null;
            resources.ApplyResources(this._ucLayers, "_ucLayers");
            this._ucLayers.ItemHeight = 13;
            this._ucLayers.ItemPadding = new System.Windows.Forms.Padding(3);
            this._ucLayers.Name = "_ucLayers";

            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this._btnCancel);
            this._panelBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._panelBottom, "_panelBottom");
            this._panelBottom.Name = "_panelBottom";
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
            // _panelTop
            // 
            resources.ApplyResources(this._panelTop, "_panelTop");
            this._panelTop.Name = "_panelTop";

            // 
            // _panelLayers
            // 
            this._panelLayers.Controls.Add(this._gboxMarkers);
            resources.ApplyResources(this._panelLayers, "_panelLayers");
            this._panelLayers.Name = "_panelLayers";

            // 
            // _gboxMarkers
            // 
            this._gboxMarkers.Controls.Add(this._ucLayers);
            resources.ApplyResources(this._gboxMarkers, "_gboxMarkers");
            this._gboxMarkers.Name = "_gboxMarkers";
            this._gboxMarkers.TabStop = false;

            // 
            // _panelMain
            // 
            this._panelMain.Controls.Add(this._panelPreview);
            this._panelMain.Controls.Add(this._panelProperties);
            resources.ApplyResources(this._panelMain, "_panelMain");
            this._panelMain.Name = "_panelMain";

            // 
            // _panelPreview
            // 
            this._panelPreview.Controls.Add(this._gboxPreview);
            resources.ApplyResources(this._panelPreview, "_panelPreview");
            this._panelPreview.Name = "_panelPreview";

            // 
            // _panelProperties
            // 
            this._panelProperties.Controls.Add(this._gboxProperties);
            resources.ApplyResources(this._panelProperties, "_panelProperties");
            this._panelProperties.Name = "_panelProperties";

            // 
            // _gboxPreview
            // 
            resources.ApplyResources(this._gboxPreview, "_gboxPreview");
            this._gboxPreview.Name = "_gboxPreview";
            this._gboxPreview.TabStop = false;

            // 
            // _gboxProperties
            // 
            resources.ApplyResources(this._gboxProperties, "_gboxProperties");
            this._gboxProperties.Name = "_gboxProperties";
            this._gboxProperties.TabStop = false;

            // 
            // FormMarkers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelLayers);
            this.Controls.Add(this._panelTop);
            this.Controls.Add(this._panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMarkers";

            this._panelBottom.ResumeLayout(false);
            this._panelLayers.ResumeLayout(false);
            this._gboxMarkers.ResumeLayout(false);
            this._panelMain.ResumeLayout(false);
            this._panelPreview.ResumeLayout(false);
            this._panelProperties.ResumeLayout(false);

            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _panelTop;
        private System.Windows.Forms.Panel _panelLayers;
        private System.Windows.Forms.GroupBox _gboxMarkers;
        private minoTec.Controls.UCConfigItems _ucLayers;
        private System.Windows.Forms.Panel _panelMain;
        private System.Windows.Forms.Panel _panelPreview;
        private System.Windows.Forms.GroupBox _gboxPreview;
        private System.Windows.Forms.Panel _panelProperties;
        private System.Windows.Forms.GroupBox _gboxProperties;
    }
}
