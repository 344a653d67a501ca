using System;
using System.Windows.Forms;
using minoTec.Domain.Properties;
using ImagePreviewControl = minoTec.Controls.ImagePreviewControl;

namespace minoTec.Domain
{
    public partial class FormImageBrightnessContrast
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageBrightnessContrast));
            this._pnlControls = new System.Windows.Forms.Panel();
            this._pnlSliders = new System.Windows.Forms.Panel();
            this._btnResetContrast = new System.Windows.Forms.Button();
            this._spinContrast = new System.Windows.Forms.NumericUpDown();
            this._sliderBrightness = new minoTec.Utility.CustomSlider();
            this._lblContrast = new System.Windows.Forms.Label();
            this._lblBrightness = new System.Windows.Forms.Label();
            this._spinBrightness = new System.Windows.Forms.NumericUpDown();
            this._btnResetBrightness = new System.Windows.Forms.Button();
            this._sliderContrast = new minoTec.Utility.CustomSlider();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlPreview = new System.Windows.Forms.Panel();
            this._gboxPreview = new System.Windows.Forms.GroupBox();
            this._imagePreviewControl = new ImagePreviewControl();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._pnlControls.SuspendLayout();
            this._pnlSliders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinBrightness)).BeginInit();
            this._pnlPreview.SuspendLayout();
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
            this._pnlSliders.Controls.Add(this._btnResetContrast);
            this._pnlSliders.Controls.Add(this._spinContrast);
            this._pnlSliders.Controls.Add(this._sliderBrightness);
            this._pnlSliders.Controls.Add(this._lblContrast);
            this._pnlSliders.Controls.Add(this._lblBrightness);
            this._pnlSliders.Controls.Add(this._spinBrightness);
            this._pnlSliders.Controls.Add(this._btnResetBrightness);
            this._pnlSliders.Controls.Add(this._sliderContrast);
            resources.ApplyResources(this._pnlSliders, "_pnlSliders");
            this._pnlSliders.Name = "_pnlSliders";
            // 
            // _btnResetContrast
            // 
            this._btnResetContrast.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
            resources.ApplyResources(this._btnResetContrast, "_btnResetContrast");
            this._btnResetContrast.Name = "_btnResetContrast";
            this._toolTip.SetToolTip(this._btnResetContrast, resources.GetString("_btnResetContrast.ToolTip"));
            this._btnResetContrast.UseVisualStyleBackColor = true;
            this._btnResetContrast.Click += new System.EventHandler(this._btnResetContrast_Click);
            // 
            // _spinContrast
            // 
            resources.ApplyResources(this._spinContrast, "_spinContrast");
            this._spinContrast.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this._spinContrast.Name = "_spinContrast";
            this._spinContrast.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _sliderBrightness
            // 
            this._sliderBrightness.AdjustPointerPosition = -14;
            this._sliderBrightness.ContentPainter = null;
            this._sliderBrightness.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this._sliderBrightness, "_sliderBrightness");
            this._sliderBrightness.MaxValue = 100;
            this._sliderBrightness.MinValue = -100;
            this._sliderBrightness.Name = "_sliderBrightness";
            this._sliderBrightness.SlideBarPadding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this._sliderBrightness.Value = 0;
            this._sliderBrightness.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblContrast
            // 
            resources.ApplyResources(this._lblContrast, "_lblContrast");
            this._lblContrast.Name = "_lblContrast";
            // 
            // _lblBrightness
            // 
            resources.ApplyResources(this._lblBrightness, "_lblBrightness");
            this._lblBrightness.Name = "_lblBrightness";
            // 
            // _spinBrightness
            // 
            resources.ApplyResources(this._spinBrightness, "_spinBrightness");
            this._spinBrightness.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this._spinBrightness.Name = "_spinBrightness";
            this._spinBrightness.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnResetBrightness
            // 
            this._btnResetBrightness.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
            resources.ApplyResources(this._btnResetBrightness, "_btnResetBrightness");
            this._btnResetBrightness.Name = "_btnResetBrightness";
            this._toolTip.SetToolTip(this._btnResetBrightness, resources.GetString("_btnResetBrightness.ToolTip"));
            this._btnResetBrightness.UseVisualStyleBackColor = true;
            this._btnResetBrightness.Click += new System.EventHandler(this._btnResetBrightness_Click);
            // 
            // _sliderContrast
            // 
            this._sliderContrast.AdjustPointerPosition = -14;
            this._sliderContrast.ContentPainter = null;
            this._sliderContrast.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this._sliderContrast, "_sliderContrast");
            this._sliderContrast.MaxValue = 100;
            this._sliderContrast.MinValue = -100;
            this._sliderContrast.Name = "_sliderContrast";
            this._sliderContrast.SlideBarPadding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this._sliderContrast.Value = 0;
            this._sliderContrast.DataChanged += new System.EventHandler(this.OnDataChanged);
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
            // _pnlPreview
            // 
            this._pnlPreview.Controls.Add(this._gboxPreview);
            resources.ApplyResources(this._pnlPreview, "_pnlPreview");
            this._pnlPreview.Name = "_pnlPreview";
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
            // FormImageBrightnessContrast
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlPreview);
            this.Controls.Add(this._pnlControls);
            this.Name = "FormImageBrightnessContrast";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormImageBrightnessContrast_FormClosed);
            this.Load += new System.EventHandler(this.FormImageBrightnessContrast_Load);
            this.Resize += new System.EventHandler(this.FormImageBrightnessContrast_Resize);
            this._pnlControls.ResumeLayout(false);
            this._pnlSliders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinBrightness)).EndInit();
            this._pnlPreview.ResumeLayout(false);
            this._gboxPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        System.ComponentModel.IContainer components;

        Panel _pnlControls;
        Panel _pnlPreview;

        Button _btnCancel;
        Button _btnOK;
        Button _btnResetBrightness;
        NumericUpDown _spinContrast;
        NumericUpDown _spinBrightness;
        Utility.CustomSlider _sliderContrast;
        Utility.CustomSlider _sliderBrightness;

        Label _lblContrast;
        Label _lblBrightness;
        Button _btnResetContrast;
        ToolTip _toolTip;
        GroupBox _gboxPreview;
        Panel _pnlSliders;

        #endregion
        private ImagePreviewControl _imagePreviewControl;
    }
}
