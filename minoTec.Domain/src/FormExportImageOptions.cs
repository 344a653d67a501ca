/*
 * Runs a modal dialog that edits the resize mode, size and JPEG quality of an ExportImageSettings
 * object, working on a private copy. The caller passes the canvas size and settings through
 * SetData before ShowDialog; Load pushes those values into the slider and the resize control, and
 * OK reads them back, validates them and closes with OK. GetData then copies the edited copy into
 * the caller's object, so a cancelled dialog changes nothing for the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

using Resources = minoTec.Domain.Properties.Resources;

namespace minoTec.Domain
{
    internal class FormExportImageOptions : Form
    {
        #region 内部变量
        /// <summary>
        /// Canvas size passed to the resize control on load.
        /// </summary>
        private Size _szOriginalImage;
        /// <summary>
        /// Private copy that SetData fills and GetData copies out; the dialog edits only this.
        /// </summary>
        private ExportImageSettings _exportSettings;
        private CommonExportImageSettings _commonSettings;
        #endregion

        #region 控件
        private IContainer components;
        private GroupBox _gboxJpeg;
        private Label label2;
        private Label _lblQuality;
        private Label label4;
        private Label label3;
        private TrackBar _sliderJpegQuality;
        private GroupBox groupBox1;
        private minoTec.Controls.UCImageResizeOption _ucResizeImage;
        private Panel _pnlBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private ToolTip _toolTip;
        #endregion

        #region 构造函数
        public FormExportImageOptions()
        {
            InitializeComponent();
            InitMembers();
        }
        #endregion

        #region 初始化数据
        private void InitMembers()
        {
            _szOriginalImage = new Size();
            _exportSettings = new ExportImageSettings();
        }
		
		public void Init(CommonExportImageSettings commonSettings)
		{
			_commonSettings = commonSettings;
		}
		#endregion

		#region 响应用户界面事件
		#region _btnOK_Click
		/// <summary>
		/// Closes with OK only after ValidateData passes; a failed check keeps the dialog open.
		/// </summary>
		private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                if (ValidateData())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region FormExportImageOptions_Load
        private void FormExportImageOptions_Load(object sender, EventArgs e)
        {
            try
            {
                // UpdateUI runs on each load, so values set by SetData before ShowDialog reach the
                // controls. A JpegQuality outside the slider's 0 to 100 range makes TrackBar
                // throw, which is caught and shown here.
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region _sliderJpegQuality_ValueChanged
        private void _sliderJpegQuality_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the number beside the slider in step with it, including when UpdateUI sets
                // the value.
                _lblQuality.Text = _sliderJpegQuality.Value.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
        #endregion
        
        #region 对外接口
        public void SetData(Size szOriginalImage, ExportImageSettings exportSettings)
        {
            _szOriginalImage = szOriginalImage;
            _exportSettings.CopyFrom(exportSettings);
        }
        /// <summary>
        /// Copies only when the target is not null.
        /// </summary>
        public void GetData(ExportImageSettings imageSettings)
        {
            if (imageSettings != null)
            {
                imageSettings.CopyFrom(_exportSettings);
            }
        }
        #endregion

        #region 内部方法
        #region 收集用户界面数据
        /// <summary>
        /// Reads the resize mode, percentage and pixel size back from the resize control, whatever
        /// mode is chosen.
        /// </summary>
        private void CollectDataFromUI()
        {
            _exportSettings.JpegQuality = _sliderJpegQuality.Value;

            ImageResizeMode resizeMode;
            int iPercentage, iWidth, iHeight;
            _ucResizeImage.GetData(out resizeMode, out iPercentage, out iWidth, out iHeight);

            _exportSettings.ResizeMode = resizeMode;
            _exportSettings.ImageZoomFactor = iPercentage;
            _exportSettings.ImageResizeWidth = iWidth;
            _exportSettings.ImageResizeHeight = iHeight;
        }
        #endregion

        #region 更新用户界面
        private void UpdateUI()
        {
            _sliderJpegQuality.Value = _exportSettings.JpegQuality;
            _ucResizeImage.SetOriginalImageSize(_szOriginalImage);
            _ucResizeImage.SetData(_exportSettings.ResizeMode,
                _exportSettings.ImageZoomFactor,
                _exportSettings.ImageResizeWidth, _exportSettings.ImageResizeHeight);
        }
        #endregion

        #region 验证数据是否合法
        private bool ValidateData()
        {
            // Width and height must both be positive whatever the resize mode.
            if (_exportSettings.ImageResizeWidth <= 0 ||
                !(_exportSettings.ImageResizeHeight > 0))
            {
                UtilMsgBox.ShowErrorMsg(Resources.FormExportImageOptions_ErrorImageSize);
                _ucResizeImage.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region 控制控件的使用
        private void SetControlStatus()
        {
            // The JPEG quality group is enabled only when the export type is Jpeg; the type comes
            // from the settings passed to SetData.
            _gboxJpeg.Enabled = (_exportSettings.ImageType == ImageType.Jpeg);
		}
		#endregion
		#endregion

        #region 窗体设计
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormExportImageOptions));
            this._gboxJpeg = new GroupBox();
            this.label2 = new Label();
            this._lblQuality = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this._sliderJpegQuality = new TrackBar();
            this.groupBox1 = new GroupBox();
            this._ucResizeImage = new minoTec.Controls.UCImageResizeOption();
            this._pnlBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this._toolTip = new ToolTip(this.components);
            this._gboxJpeg.SuspendLayout();
            ((ISupportInitialize)(this._sliderJpegQuality)).BeginInit();
            this.groupBox1.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gboxJpeg
            // 
            resources.ApplyResources(this._gboxJpeg, "_gboxJpeg");
            this._gboxJpeg.Controls.Add(this.label2);
            this._gboxJpeg.Controls.Add(this._lblQuality);
            this._gboxJpeg.Controls.Add(this.label4);
            this._gboxJpeg.Controls.Add(this.label3);
            this._gboxJpeg.Controls.Add(this._sliderJpegQuality);
            this._gboxJpeg.Name = "_gboxJpeg";
            this._gboxJpeg.TabStop = false;
            this._toolTip.SetToolTip(this._gboxJpeg, resources.GetString("_gboxJpeg.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this._toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // _lblQuality
            // 
            resources.ApplyResources(this._lblQuality, "_lblQuality");
            this._lblQuality.Name = "_lblQuality";
            this._toolTip.SetToolTip(this._lblQuality, resources.GetString("_lblQuality.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this._toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this._toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // _sliderJpegQuality
            // 
            resources.ApplyResources(this._sliderJpegQuality, "_sliderJpegQuality");
            this._sliderJpegQuality.Maximum = 100;
            this._sliderJpegQuality.Name = "_sliderJpegQuality";
            this._sliderJpegQuality.TickFrequency = 10;
            this._toolTip.SetToolTip(this._sliderJpegQuality, resources.GetString("_sliderJpegQuality.ToolTip"));
            this._sliderJpegQuality.Value = 90;
            this._sliderJpegQuality.ValueChanged += new EventHandler(this._sliderJpegQuality_ValueChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._ucResizeImage);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this._toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // _ucResizeImage
            // 
            resources.ApplyResources(this._ucResizeImage, "_ucResizeImage");
            this._ucResizeImage.Name = "_ucResizeImage";
            this._toolTip.SetToolTip(this._ucResizeImage, resources.GetString("_ucResizeImage.ToolTip"));
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            this._pnlBottom.Name = "_pnlBottom";
            this._toolTip.SetToolTip(this._pnlBottom, resources.GetString("_pnlBottom.ToolTip"));
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._toolTip.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._toolTip.SetToolTip(this._btnOK, resources.GetString("_btnOK.ToolTip"));
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new EventHandler(this._btnOK_Click);
            // 
            // FormExportImageOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._gboxJpeg);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportImageOptions";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new EventHandler(this.FormExportImageOptions_Load);
            this._gboxJpeg.ResumeLayout(false);
            this._gboxJpeg.PerformLayout();
            ((ISupportInitialize)(this._sliderJpegQuality)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
	}
}
