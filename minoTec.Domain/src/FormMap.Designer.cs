namespace minoTec.Domain
{
    partial class FormMap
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMap));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnNextPage = new System.Windows.Forms.Button();
            this._btnPreviousPage = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this._pnlRight = new System.Windows.Forms.Panel();
            this._gboxMapControl = new System.Windows.Forms.GroupBox();
            this._sliderZoomLevel = new minoTec.Utility.CustomSlider();
            this._cboxMapType = new System.Windows.Forms.ComboBox();
            this._lblMapType = new System.Windows.Forms.Label();
            this._lblZoomLevel = new System.Windows.Forms.Label();
            this._btnSetDefault = new System.Windows.Forms.Button();
            this._cboxMapProvider = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._cboxShowDirection = new System.Windows.Forms.CheckBox();
            this._cboxShowScaleBar = new System.Windows.Forms.CheckBox();
            this._gboxGPs = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._txtAltitude = new System.Windows.Forms.TextBox();
            this._lblAltitude = new System.Windows.Forms.Label();
            this._txtLongitude = new System.Windows.Forms.TextBox();
            this._lblLongitude = new System.Windows.Forms.Label();
            this._txtLatitude = new System.Windows.Forms.TextBox();
            this._lblLatitude = new System.Windows.Forms.Label();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._lblLocation = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlMap = new minoTec.Utility.BorderPanel();
            this._webBrowserMap = new System.Windows.Forms.WebBrowser();
            this._pnlBottom.SuspendLayout();
            this._pnlRight.SuspendLayout();
            this._gboxMapControl.SuspendLayout();
            this._gboxGPs.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnNextPage);
            this._pnlBottom.Controls.Add(this._btnPreviousPage);
            this._pnlBottom.Controls.Add(this._btnClose);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnNextPage
            // 
            this._btnNextPage.Image = global::minoTec.Domain.Properties.Resources.arrow_right_green;
            resources.ApplyResources(this._btnNextPage, "_btnNextPage");
            this._btnNextPage.Name = "_btnNextPage";
            this._btnNextPage.UseVisualStyleBackColor = true;
            this._btnNextPage.Click += new System.EventHandler(this._btnNextPage_Click);
            // 
            // _btnPreviousPage
            // 
            this._btnPreviousPage.Image = global::minoTec.Domain.Properties.Resources.arrow_left_green;
            resources.ApplyResources(this._btnPreviousPage, "_btnPreviousPage");
            this._btnPreviousPage.Name = "_btnPreviousPage";
            this._btnPreviousPage.UseVisualStyleBackColor = true;
            this._btnPreviousPage.Click += new System.EventHandler(this._btnPreviousPage_Click);
            // 
            // _btnClose
            // 
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            // 
            // _pnlRight
            // 
            this._pnlRight.Controls.Add(this._gboxMapControl);
            this._pnlRight.Controls.Add(this._gboxGPs);
            resources.ApplyResources(this._pnlRight, "_pnlRight");
            this._pnlRight.Name = "_pnlRight";
            // 
            // _gboxMapControl
            // 
            this._gboxMapControl.Controls.Add(this._sliderZoomLevel);
            this._gboxMapControl.Controls.Add(this._cboxMapType);
            this._gboxMapControl.Controls.Add(this._lblMapType);
            this._gboxMapControl.Controls.Add(this._lblZoomLevel);
            this._gboxMapControl.Controls.Add(this._btnSetDefault);
            this._gboxMapControl.Controls.Add(this._cboxMapProvider);
            this._gboxMapControl.Controls.Add(this.label2);
            this._gboxMapControl.Controls.Add(this._cboxShowDirection);
            this._gboxMapControl.Controls.Add(this._cboxShowScaleBar);
            resources.ApplyResources(this._gboxMapControl, "_gboxMapControl");
            this._gboxMapControl.Name = "_gboxMapControl";
            this._gboxMapControl.TabStop = false;
            // 
            // _sliderZoomLevel
            // 
            this._sliderZoomLevel.AdjustPointerPosition = -2;
            this._sliderZoomLevel.ContentPainter = null;
            this._sliderZoomLevel.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this._sliderZoomLevel, "_sliderZoomLevel");
            this._sliderZoomLevel.MaxValue = 100;
            this._sliderZoomLevel.MinValue = 0;
            this._sliderZoomLevel.Name = "_sliderZoomLevel";
            this._sliderZoomLevel.SlideBarPadding = new System.Windows.Forms.Padding(6, 3, 6, 12);
            this._sliderZoomLevel.Value = 0;
            this._sliderZoomLevel.SliderMovementFinished += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxMapType
            // 
            this._cboxMapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxMapType.FormattingEnabled = true;
            resources.ApplyResources(this._cboxMapType, "_cboxMapType");
            this._cboxMapType.Name = "_cboxMapType";
            this._cboxMapType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblMapType
            // 
            resources.ApplyResources(this._lblMapType, "_lblMapType");
            this._lblMapType.Name = "_lblMapType";
            // 
            // _lblZoomLevel
            // 
            resources.ApplyResources(this._lblZoomLevel, "_lblZoomLevel");
            this._lblZoomLevel.Name = "_lblZoomLevel";
            // 
            // _btnSetDefault
            // 
            resources.ApplyResources(this._btnSetDefault, "_btnSetDefault");
            this._btnSetDefault.Name = "_btnSetDefault";
            this._btnSetDefault.UseVisualStyleBackColor = true;
            this._btnSetDefault.Click += new System.EventHandler(this._btnSetDefault_Click);
            // 
            // _cboxMapProvider
            // 
            this._cboxMapProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxMapProvider.FormattingEnabled = true;
            resources.ApplyResources(this._cboxMapProvider, "_cboxMapProvider");
            this._cboxMapProvider.Name = "_cboxMapProvider";
            this._cboxMapProvider.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _cboxShowDirection
            // 
            resources.ApplyResources(this._cboxShowDirection, "_cboxShowDirection");
            this._cboxShowDirection.Name = "_cboxShowDirection";
            this._cboxShowDirection.UseVisualStyleBackColor = true;
            this._cboxShowDirection.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxShowScaleBar
            // 
            resources.ApplyResources(this._cboxShowScaleBar, "_cboxShowScaleBar");
            this._cboxShowScaleBar.Name = "_cboxShowScaleBar";
            this._cboxShowScaleBar.UseVisualStyleBackColor = true;
            this._cboxShowScaleBar.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxGPs
            // 
            resources.ApplyResources(this._gboxGPs, "_gboxGPs");
            this._gboxGPs.Controls.Add(this.label1);
            this._gboxGPs.Controls.Add(this._txtAltitude);
            this._gboxGPs.Controls.Add(this._lblAltitude);
            this._gboxGPs.Controls.Add(this._txtLongitude);
            this._gboxGPs.Controls.Add(this._lblLongitude);
            this._gboxGPs.Controls.Add(this._txtLatitude);
            this._gboxGPs.Controls.Add(this._lblLatitude);
            this._gboxGPs.Name = "_gboxGPs";
            this._gboxGPs.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _txtAltitude
            // 
            resources.ApplyResources(this._txtAltitude, "_txtAltitude");
            this._txtAltitude.Name = "_txtAltitude";
            this._txtAltitude.ReadOnly = true;
            // 
            // _lblAltitude
            // 
            resources.ApplyResources(this._lblAltitude, "_lblAltitude");
            this._lblAltitude.Name = "_lblAltitude";
            // 
            // _txtLongitude
            // 
            resources.ApplyResources(this._txtLongitude, "_txtLongitude");
            this._txtLongitude.Name = "_txtLongitude";
            this._txtLongitude.ReadOnly = true;
            // 
            // _lblLongitude
            // 
            resources.ApplyResources(this._lblLongitude, "_lblLongitude");
            this._lblLongitude.Name = "_lblLongitude";
            // 
            // _txtLatitude
            // 
            resources.ApplyResources(this._txtLatitude, "_txtLatitude");
            this._txtLatitude.Name = "_txtLatitude";
            this._txtLatitude.ReadOnly = true;
            // 
            // _lblLatitude
            // 
            resources.ApplyResources(this._lblLatitude, "_lblLatitude");
            this._lblLatitude.Name = "_lblLatitude";
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._lblLocation);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _lblLocation
            // 
            resources.ApplyResources(this._lblLocation, "_lblLocation");
            this._lblLocation.Name = "_lblLocation";
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._pnlMap);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlMap
            // 
            this._pnlMap.BorderColor = System.Drawing.Color.DarkGray;
            this._pnlMap.Controls.Add(this._webBrowserMap);
            resources.ApplyResources(this._pnlMap, "_pnlMap");
            this._pnlMap.Name = "_pnlMap";
            // 
            // _webBrowserMap
            // 
            resources.ApplyResources(this._webBrowserMap, "_webBrowserMap");
            this._webBrowserMap.Name = "_webBrowserMap";
            this._webBrowserMap.ScrollBarsEnabled = false;
            this._webBrowserMap.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._webBrowserMap_DocumentCompleted);
            this._webBrowserMap.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this._webBrowserMap_Navigated);
            // 
            // FormMap
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlRight);
            this.Controls.Add(this._pnlBottom);
            this.Controls.Add(this._pnlTop);
            this.Name = "FormMap";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMap_FormClosing);
            this.Load += new System.EventHandler(this.FormMap_Load);
            this.Resize += new System.EventHandler(this.FormMap_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlRight.ResumeLayout(false);
            this._gboxMapControl.ResumeLayout(false);
            this._gboxMapControl.PerformLayout();
            this._gboxGPs.ResumeLayout(false);
            this._gboxGPs.PerformLayout();
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this._pnlMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Panel _pnlRight;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Label _lblLocation;
        private System.Windows.Forms.WebBrowser _webBrowserMap;
        private System.Windows.Forms.GroupBox _gboxMapControl;
        private System.Windows.Forms.GroupBox _gboxGPs;
        private System.Windows.Forms.TextBox _txtAltitude;
        private System.Windows.Forms.Label _lblAltitude;
        private System.Windows.Forms.TextBox _txtLongitude;
        private System.Windows.Forms.Label _lblLongitude;
        private System.Windows.Forms.TextBox _txtLatitude;
        private System.Windows.Forms.Label _lblLatitude;
        private minoTec.Utility.BorderPanel _pnlMap;
        private System.Windows.Forms.CheckBox _cboxShowDirection;
        private System.Windows.Forms.CheckBox _cboxShowScaleBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _cboxMapProvider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _lblZoomLevel;
        private System.Windows.Forms.Button _btnSetDefault;
        private System.Windows.Forms.Button _btnPreviousPage;
        private System.Windows.Forms.Button _btnNextPage;
        private System.Windows.Forms.ComboBox _cboxMapType;
        private System.Windows.Forms.Label _lblMapType;
        private minoTec.Utility.CustomSlider _sliderZoomLevel;
    }
}
