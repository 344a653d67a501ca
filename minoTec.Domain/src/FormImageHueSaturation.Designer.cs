using minoTec.Controls;
using minoTec.Utility;
using System.ComponentModel;
using System.Windows.Forms;

namespace minoTec.Domain
{
    partial class FormImageHueSaturation
    {
        private IContainer components;
        private Panel _pnlControls;
        private Button _btnCancel;
        private Button _btnOK;
        private Button _btnResetLightness;
        private CustomSlider _sliderLightness;
        private NumericUpDown _spinLightness;
        private Label _lblLightness;
        private Button _btnResetSaturation;
        private CustomSlider _sliderHue;
        private Label _lblHue;
        private Button _btnResetHue;
        private CustomSlider _sliderSaturation;
        private NumericUpDown _spinHue;
        private NumericUpDown _spinSaturation;
        private Label _lblSaturation;
        private Panel _pnlMain;
        private GroupBox _gboxPreview;
        private ImagePreviewControl _imagePreviewControl;
        private ToolTip _toolTip;
        private Panel _pnlSliders;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageHueSaturation));
            this._pnlControls = new System.Windows.Forms.Panel();
            this._pnlSliders = new System.Windows.Forms.Panel();
            this._btnResetLightness = new System.Windows.Forms.Button();
            this._sliderHue = new minoTec.Utility.CustomSlider();
            this._sliderLightness = new minoTec.Utility.CustomSlider();
            this._lblSaturation = new System.Windows.Forms.Label();
            this._spinLightness = new System.Windows.Forms.NumericUpDown();
            this._spinSaturation = new System.Windows.Forms.NumericUpDown();
            this._lblLightness = new System.Windows.Forms.Label();
            this._spinHue = new System.Windows.Forms.NumericUpDown();
            this._btnResetSaturation = new System.Windows.Forms.Button();
            this._sliderSaturation = new minoTec.Utility.CustomSlider();
            this._btnResetHue = new System.Windows.Forms.Button();
            this._lblHue = new System.Windows.Forms.Label();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._gboxPreview = new System.Windows.Forms.GroupBox();
            this._imagePreviewControl = new minoTec.Controls.ImagePreviewControl();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._pnlControls.SuspendLayout();
            this._pnlSliders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinLightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHue)).BeginInit();
            this._pnlMain.SuspendLayout();
            this._gboxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlControls
            // 
            this._pnlControls.Controls.Add(this._pnlSliders);
            this._pnlControls.Controls.Add(this._btnCancel);
            this._pnlControls.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlControls, "_pnlControls");
            this._pnlControls.Name = "_pnlControls";
            // 
            // _pnlSliders
            // 
            this._pnlSliders.Controls.Add(this._btnResetLightness);
            this._pnlSliders.Controls.Add(this._sliderHue);
            this._pnlSliders.Controls.Add(this._sliderLightness);
            this._pnlSliders.Controls.Add(this._lblSaturation);
            this._pnlSliders.Controls.Add(this._spinLightness);
            this._pnlSliders.Controls.Add(this._spinSaturation);
            this._pnlSliders.Controls.Add(this._lblLightness);
            this._pnlSliders.Controls.Add(this._spinHue);
            this._pnlSliders.Controls.Add(this._btnResetSaturation);
            this._pnlSliders.Controls.Add(this._sliderSaturation);
            this._pnlSliders.Controls.Add(this._btnResetHue);
            this._pnlSliders.Controls.Add(this._lblHue);
            resources.ApplyResources(this._pnlSliders, "_pnlSliders");
            this._pnlSliders.Name = "_pnlSliders";
            // 
            // _btnResetLightness
            // 
            this._btnResetLightness.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
            resources.ApplyResources(this._btnResetLightness, "_btnResetLightness");
            this._btnResetLightness.Name = "_btnResetLightness";
            this._toolTip.SetToolTip(this._btnResetLightness, resources.GetString("_btnResetLightness.ToolTip"));
            this._btnResetLightness.UseVisualStyleBackColor = true;
            this._btnResetLightness.Click += new System.EventHandler(this._btnResetLightness_Click);
            // 
            // _sliderHue
            // 
            this._sliderHue.AdjustPointerPosition = -14;
            this._sliderHue.ContentPainter = null;
            this._sliderHue.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this._sliderHue, "_sliderHue");
            this._sliderHue.MaxValue = 180;
            this._sliderHue.MinValue = -180;
            this._sliderHue.Name = "_sliderHue";
            this._sliderHue.SlideBarPadding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this._sliderHue.Value = 0;
            this._sliderHue.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _sliderLightness
            // 
            this._sliderLightness.AdjustPointerPosition = -14;
            this._sliderLightness.ContentPainter = null;
            this._sliderLightness.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this._sliderLightness, "_sliderLightness");
            this._sliderLightness.MaxValue = 100;
            this._sliderLightness.MinValue = -100;
            this._sliderLightness.Name = "_sliderLightness";
            this._sliderLightness.SlideBarPadding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this._sliderLightness.Value = 0;
            this._sliderLightness.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblSaturation
            // 
            resources.ApplyResources(this._lblSaturation, "_lblSaturation");
            this._lblSaturation.Name = "_lblSaturation";
            // 
            // _spinLightness
            // 
            resources.ApplyResources(this._spinLightness, "_spinLightness");
            this._spinLightness.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this._spinLightness.Name = "_spinLightness";
            this._spinLightness.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinSaturation
            // 
            resources.ApplyResources(this._spinSaturation, "_spinSaturation");
            this._spinSaturation.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this._spinSaturation.Name = "_spinSaturation";
            this._spinSaturation.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblLightness
            // 
            resources.ApplyResources(this._lblLightness, "_lblLightness");
            this._lblLightness.Name = "_lblLightness";
            // 
            // _spinHue
            // 
            resources.ApplyResources(this._spinHue, "_spinHue");
            this._spinHue.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this._spinHue.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this._spinHue.Name = "_spinHue";
            this._spinHue.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnResetSaturation
            // 
            this._btnResetSaturation.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
            resources.ApplyResources(this._btnResetSaturation, "_btnResetSaturation");
            this._btnResetSaturation.Name = "_btnResetSaturation";
            this._toolTip.SetToolTip(this._btnResetSaturation, resources.GetString("_btnResetSaturation.ToolTip"));
            this._btnResetSaturation.UseVisualStyleBackColor = true;
            this._btnResetSaturation.Click += new System.EventHandler(this._btnResetSaturation_Click);
            // 
            // _sliderSaturation
            // 
            this._sliderSaturation.AdjustPointerPosition = -14;
            this._sliderSaturation.ContentPainter = null;
            this._sliderSaturation.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this._sliderSaturation, "_sliderSaturation");
            this._sliderSaturation.MaxValue = 100;
            this._sliderSaturation.MinValue = -100;
            this._sliderSaturation.Name = "_sliderSaturation";
            this._sliderSaturation.SlideBarPadding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this._sliderSaturation.Value = 0;
            this._sliderSaturation.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnResetHue
            // 
            this._btnResetHue.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
            resources.ApplyResources(this._btnResetHue, "_btnResetHue");
            this._btnResetHue.Name = "_btnResetHue";
            this._toolTip.SetToolTip(this._btnResetHue, resources.GetString("_btnResetHue.ToolTip"));
            this._btnResetHue.UseVisualStyleBackColor = true;
            this._btnResetHue.Click += new System.EventHandler(this._btnResetHue_Click);
            // 
            // _lblHue
            // 
            resources.ApplyResources(this._lblHue, "_lblHue");
            this._lblHue.Name = "_lblHue";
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
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gboxPreview);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gboxPreview
            // 
            this._gboxPreview.Controls.Add(this._imagePreviewControl);
            resources.ApplyResources(this._gboxPreview, "_gboxPreview");
            this._gboxPreview.Name = "_gboxPreview";
            this._gboxPreview.TabStop = false;
            // 
            // _imagePreviewControl
            // 
            this._imagePreviewControl.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._imagePreviewControl, "_imagePreviewControl");
            this._imagePreviewControl.ImageAlpha = ((byte)(255));
            this._imagePreviewControl.ImageBGColor = System.Drawing.Color.White;
            this._imagePreviewControl.ImageRotation = 0D;
            this._imagePreviewControl.Name = "_imagePreviewControl";
            this._imagePreviewControl.ShowImageBorder = true;
            // 
            // FormImageHueSaturation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlControls);
            this.Name = "FormImageHueSaturation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormImageHueSaturation_FormClosed);
            this.Load += new System.EventHandler(this.FormImageHueSaturation_Load);
            this.Resize += new System.EventHandler(this.FormImageHueSaturation_Resize);
            this._pnlControls.ResumeLayout(false);
            this._pnlSliders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinLightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHue)).EndInit();
            this._pnlMain.ResumeLayout(false);
            this._gboxPreview.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
