using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public partial class FormImageConversionOptions : Form
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox _cboxNoEnlarge;
        private System.Windows.Forms.RadioButton _rbKeepOriginalSize;
        private System.Windows.Forms.RadioButton _rbResizeByPixel;
        private System.Windows.Forms.TextBox _txtHeightPixels;
        private System.Windows.Forms.TextBox _txtWidthPixels;
        private System.Windows.Forms.Label _lblPixelHeight;
        private System.Windows.Forms.Label _lblPixelWidth;
        private System.Windows.Forms.RadioButton _rbResizeByPercentage;
        private System.Windows.Forms.CheckBox _cboxKeepAspectRatio;
        private System.Windows.Forms.TextBox _txtHeightPercentage;
        private System.Windows.Forms.TextBox _txtWidthPercentage;
        private System.Windows.Forms.Label _lblPercentageHeight;
        private System.Windows.Forms.Label _lblPercentageWidth;
        private System.Windows.Forms.GroupBox _gboxOtherOptions;
        private System.Windows.Forms.CheckBox _cboxInvertColors;
        private System.Windows.Forms.CheckBox _cboxAutoOrientation;
        private System.Windows.Forms.GroupBox _gboxResize;
        private System.Windows.Forms.GroupBox _gboxFileName;
        private System.Windows.Forms.TextBox _txtFileNamePrefix;
        private System.Windows.Forms.TextBox _txtFileNameAppendix;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageConversionOptions));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._gboxFileName = new System.Windows.Forms.GroupBox();
            this._txtFileNamePrefix = new System.Windows.Forms.TextBox();
            this._txtFileNameAppendix = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._gboxOtherOptions = new System.Windows.Forms.GroupBox();
            this._cboxInvertColors = new System.Windows.Forms.CheckBox();
            this._cboxAutoOrientation = new System.Windows.Forms.CheckBox();
            this._gboxResize = new System.Windows.Forms.GroupBox();
            this._rbKeepOriginalSize = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this._lblPercentageWidth = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._lblPercentageHeight = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._txtWidthPercentage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._txtHeightPercentage = new System.Windows.Forms.TextBox();
            this._cboxNoEnlarge = new System.Windows.Forms.CheckBox();
            this._cboxKeepAspectRatio = new System.Windows.Forms.CheckBox();
            this._rbResizeByPercentage = new System.Windows.Forms.RadioButton();
            this._rbResizeByPixel = new System.Windows.Forms.RadioButton();
            this._lblPixelWidth = new System.Windows.Forms.Label();
            this._txtHeightPixels = new System.Windows.Forms.TextBox();
            this._lblPixelHeight = new System.Windows.Forms.Label();
            this._txtWidthPixels = new System.Windows.Forms.TextBox();
            this._panelBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._gboxFileName.SuspendLayout();
            this._gboxOtherOptions.SuspendLayout();
            this._gboxResize.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBottom
            // 
            resources.ApplyResources(this._panelBottom, "_panelBottom");
            this._panelBottom.Controls.Add(this._btnCancel);
            this._panelBottom.Controls.Add(this._btnOK);
            this._panelBottom.Name = "_panelBottom";
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._gboxFileName);
            this._pnlMain.Controls.Add(this._gboxOtherOptions);
            this._pnlMain.Controls.Add(this._gboxResize);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gboxFileName
            // 
            resources.ApplyResources(this._gboxFileName, "_gboxFileName");
            this._gboxFileName.Controls.Add(this._txtFileNamePrefix);
            this._gboxFileName.Controls.Add(this._txtFileNameAppendix);
            this._gboxFileName.Controls.Add(this.label2);
            this._gboxFileName.Controls.Add(this.label1);
            this._gboxFileName.Name = "_gboxFileName";
            this._gboxFileName.TabStop = false;
            // 
            // _txtFileNamePrefix
            // 
            resources.ApplyResources(this._txtFileNamePrefix, "_txtFileNamePrefix");
            this._txtFileNamePrefix.Name = "_txtFileNamePrefix";
            this._txtFileNamePrefix.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _txtFileNameAppendix
            // 
            resources.ApplyResources(this._txtFileNameAppendix, "_txtFileNameAppendix");
            this._txtFileNameAppendix.Name = "_txtFileNameAppendix";
            this._txtFileNameAppendix.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _gboxOtherOptions
            // 
            resources.ApplyResources(this._gboxOtherOptions, "_gboxOtherOptions");
            this._gboxOtherOptions.Controls.Add(this._cboxInvertColors);
            this._gboxOtherOptions.Controls.Add(this._cboxAutoOrientation);
            this._gboxOtherOptions.Name = "_gboxOtherOptions";
            this._gboxOtherOptions.TabStop = false;
            // 
            // _cboxInvertColors
            // 
            resources.ApplyResources(this._cboxInvertColors, "_cboxInvertColors");
            this._cboxInvertColors.Name = "_cboxInvertColors";
            this._cboxInvertColors.UseVisualStyleBackColor = true;
            this._cboxInvertColors.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxAutoOrientation
            // 
            resources.ApplyResources(this._cboxAutoOrientation, "_cboxAutoOrientation");
            this._cboxAutoOrientation.Name = "_cboxAutoOrientation";
            this._cboxAutoOrientation.UseVisualStyleBackColor = true;
            this._cboxAutoOrientation.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxResize
            // 
            resources.ApplyResources(this._gboxResize, "_gboxResize");
            this._gboxResize.Controls.Add(this._rbKeepOriginalSize);
            this._gboxResize.Controls.Add(this.label7);
            this._gboxResize.Controls.Add(this._lblPercentageWidth);
            this._gboxResize.Controls.Add(this.label6);
            this._gboxResize.Controls.Add(this._lblPercentageHeight);
            this._gboxResize.Controls.Add(this.label5);
            this._gboxResize.Controls.Add(this._txtWidthPercentage);
            this._gboxResize.Controls.Add(this.label4);
            this._gboxResize.Controls.Add(this._txtHeightPercentage);
            this._gboxResize.Controls.Add(this._cboxNoEnlarge);
            this._gboxResize.Controls.Add(this._cboxKeepAspectRatio);
            this._gboxResize.Controls.Add(this._rbResizeByPercentage);
            this._gboxResize.Controls.Add(this._rbResizeByPixel);
            this._gboxResize.Controls.Add(this._lblPixelWidth);
            this._gboxResize.Controls.Add(this._txtHeightPixels);
            this._gboxResize.Controls.Add(this._lblPixelHeight);
            this._gboxResize.Controls.Add(this._txtWidthPixels);
            this._gboxResize.Name = "_gboxResize";
            this._gboxResize.TabStop = false;
            // 
            // _rbKeepOriginalSize
            // 
            resources.ApplyResources(this._rbKeepOriginalSize, "_rbKeepOriginalSize");
            this._rbKeepOriginalSize.Name = "_rbKeepOriginalSize";
            this._rbKeepOriginalSize.TabStop = true;
            this._rbKeepOriginalSize.UseVisualStyleBackColor = true;
            this._rbKeepOriginalSize.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _lblPercentageWidth
            // 
            resources.ApplyResources(this._lblPercentageWidth, "_lblPercentageWidth");
            this._lblPercentageWidth.Name = "_lblPercentageWidth";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _lblPercentageHeight
            // 
            resources.ApplyResources(this._lblPercentageHeight, "_lblPercentageHeight");
            this._lblPercentageHeight.Name = "_lblPercentageHeight";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _txtWidthPercentage
            // 
            resources.ApplyResources(this._txtWidthPercentage, "_txtWidthPercentage");
            this._txtWidthPercentage.Name = "_txtWidthPercentage";
            this._txtWidthPercentage.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _txtHeightPercentage
            // 
            resources.ApplyResources(this._txtHeightPercentage, "_txtHeightPercentage");
            this._txtHeightPercentage.Name = "_txtHeightPercentage";
            this._txtHeightPercentage.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxNoEnlarge
            // 
            resources.ApplyResources(this._cboxNoEnlarge, "_cboxNoEnlarge");
            this._cboxNoEnlarge.Name = "_cboxNoEnlarge";
            this._cboxNoEnlarge.UseVisualStyleBackColor = true;
            this._cboxNoEnlarge.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _cboxKeepAspectRatio
            // 
            resources.ApplyResources(this._cboxKeepAspectRatio, "_cboxKeepAspectRatio");
            this._cboxKeepAspectRatio.Name = "_cboxKeepAspectRatio";
            this._cboxKeepAspectRatio.UseVisualStyleBackColor = true;
            this._cboxKeepAspectRatio.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbResizeByPercentage
            // 
            resources.ApplyResources(this._rbResizeByPercentage, "_rbResizeByPercentage");
            this._rbResizeByPercentage.Name = "_rbResizeByPercentage";
            this._rbResizeByPercentage.TabStop = true;
            this._rbResizeByPercentage.UseVisualStyleBackColor = true;
            this._rbResizeByPercentage.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbResizeByPixel
            // 
            resources.ApplyResources(this._rbResizeByPixel, "_rbResizeByPixel");
            this._rbResizeByPixel.Name = "_rbResizeByPixel";
            this._rbResizeByPixel.TabStop = true;
            this._rbResizeByPixel.UseVisualStyleBackColor = true;
            this._rbResizeByPixel.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblPixelWidth
            // 
            resources.ApplyResources(this._lblPixelWidth, "_lblPixelWidth");
            this._lblPixelWidth.Name = "_lblPixelWidth";
            // 
            // _txtHeightPixels
            // 
            resources.ApplyResources(this._txtHeightPixels, "_txtHeightPixels");
            this._txtHeightPixels.Name = "_txtHeightPixels";
            this._txtHeightPixels.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblPixelHeight
            // 
            resources.ApplyResources(this._lblPixelHeight, "_lblPixelHeight");
            this._lblPixelHeight.Name = "_lblPixelHeight";
            // 
            // _txtWidthPixels
            // 
            resources.ApplyResources(this._txtWidthPixels, "_txtWidthPixels");
            this._txtWidthPixels.Name = "_txtWidthPixels";
            this._txtWidthPixels.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // FormImageConversionOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImageConversionOptions";
            this.Load += new System.EventHandler(this.FormImageResizeSettings_Load);
            this.Resize += new System.EventHandler(this.FormImageResizeSettings_Resize);
            this._panelBottom.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._gboxFileName.ResumeLayout(false);
            this._gboxFileName.PerformLayout();
            this._gboxOtherOptions.ResumeLayout(false);
            this._gboxOtherOptions.PerformLayout();
            this._gboxResize.ResumeLayout(false);
            this._gboxResize.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
