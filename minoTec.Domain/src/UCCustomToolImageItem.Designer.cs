using minoTec.Controls;
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace minoTec.Domain
{
    // 设计器
    partial class UCCustomToolImageItem : System.Windows.Forms.UserControl
    {
        #region 窗体变量

        /// <summary>
        /// Required designer variable.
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCustomToolImageItem));
            this._panelMain = new System.Windows.Forms.Panel();
            this._panelMainImage = new System.Windows.Forms.Panel();
            this._gboxImage = new System.Windows.Forms.GroupBox();
            this._imgPreview = new minoTec.Controls.ImagePreviewControl();
            this._panelMainButtons = new System.Windows.Forms.Panel();
            this._imgThumbnail = new minoTec.Controls.ImagePreviewControl();
            this._angleControl = new minoTec.Utility.AngleControl();
            this.label9 = new System.Windows.Forms.Label();
            this._spinRotation = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._btnImage = new minoTec.Utility.RibbonMenuButton();
            this._btnAlpha = new minoTec.Utility.SelectAlphaButton();
            this._panelMainName = new System.Windows.Forms.Panel();
            this._txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._panelMain.SuspendLayout();
            this._panelMainImage.SuspendLayout();
            this._gboxImage.SuspendLayout();
            this._panelMainButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).BeginInit();
            this._panelMainName.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelMain
            // 
            resources.ApplyResources(this._panelMain, "_panelMain");
            this._panelMain.Controls.Add(this._panelMainImage);
            this._panelMain.Controls.Add(this._panelMainButtons);
            this._panelMain.Controls.Add(this._panelMainName);
            this._panelMain.Name = "_panelMain";
            this._toolTip.SetToolTip(this._panelMain, resources.GetString("_panelMain.ToolTip"));
            // 
            // _panelMainImage
            // 
            resources.ApplyResources(this._panelMainImage, "_panelMainImage");
            this._panelMainImage.Controls.Add(this._gboxImage);
            this._panelMainImage.Name = "_panelMainImage";
            this._toolTip.SetToolTip(this._panelMainImage, resources.GetString("_panelMainImage.ToolTip"));
            // 
            // _gboxImage
            // 
            resources.ApplyResources(this._gboxImage, "_gboxImage");
            this._gboxImage.Controls.Add(this._imgPreview);
            this._gboxImage.Name = "_gboxImage";
            this._gboxImage.TabStop = false;
            this._toolTip.SetToolTip(this._gboxImage, resources.GetString("_gboxImage.ToolTip"));
            // 
            // _imgPreview
            // 
            resources.ApplyResources(this._imgPreview, "_imgPreview");
            this._imgPreview.BackColor = System.Drawing.Color.White;
            this._imgPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._imgPreview.ImageAlpha = ((byte)(255));
            this._imgPreview.ImageBGColor = System.Drawing.Color.White;
            this._imgPreview.ImageRotation = 0D;
            this._imgPreview.Name = "_imgPreview";
            this._imgPreview.ShowImageBorder = false;
            this._toolTip.SetToolTip(this._imgPreview, resources.GetString("_imgPreview.ToolTip"));
            // 
            // _panelMainButtons
            // 
            resources.ApplyResources(this._panelMainButtons, "_panelMainButtons");
            this._panelMainButtons.Controls.Add(this._imgThumbnail);
            this._panelMainButtons.Controls.Add(this._angleControl);
            this._panelMainButtons.Controls.Add(this.label9);
            this._panelMainButtons.Controls.Add(this._spinRotation);
            this._panelMainButtons.Controls.Add(this.label6);
            this._panelMainButtons.Controls.Add(this._btnImage);
            this._panelMainButtons.Controls.Add(this._btnAlpha);
            this._panelMainButtons.Name = "_panelMainButtons";
            this._toolTip.SetToolTip(this._panelMainButtons, resources.GetString("_panelMainButtons.ToolTip"));
            // 
            // _imgThumbnail
            // 
            resources.ApplyResources(this._imgThumbnail, "_imgThumbnail");
            this._imgThumbnail.BackColor = System.Drawing.Color.White;
            this._imgThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._imgThumbnail.ImageAlpha = ((byte)(255));
            this._imgThumbnail.ImageBGColor = System.Drawing.Color.White;
            this._imgThumbnail.ImageRotation = 0D;
            this._imgThumbnail.Name = "_imgThumbnail";
            this._imgThumbnail.ShowImageBorder = false;
            this._toolTip.SetToolTip(this._imgThumbnail, resources.GetString("_imgThumbnail.ToolTip"));
            // 
            // _angleControl
            // 
            resources.ApplyResources(this._angleControl, "_angleControl");
            this._angleControl.Angle = 0D;
            this._angleControl.LineColor = System.Drawing.Color.DarkGray;
            this._angleControl.Name = "_angleControl";
            this._angleControl.PointerColor = System.Drawing.Color.Red;
            this._toolTip.SetToolTip(this._angleControl, resources.GetString("_angleControl.ToolTip"));
            this._angleControl.UseIntegerAngleOnly = true;
            this._angleControl.ValueChanged += new System.EventHandler(this._angleControl_ValueChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this._toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // _spinRotation
            // 
            resources.ApplyResources(this._spinRotation, "_spinRotation");
            this._spinRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._spinRotation.Name = "_spinRotation";
            this._toolTip.SetToolTip(this._spinRotation, resources.GetString("_spinRotation.ToolTip"));
            this._spinRotation.ValueChanged += new System.EventHandler(this._spinRotation_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this._toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // _btnImage
            // 
            resources.ApplyResources(this._btnImage, "_btnImage");
            this._btnImage.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnImage.BackColor = System.Drawing.Color.Transparent;
            this._btnImage.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnImage.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnImage.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnImage.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnImage.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnImage.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnImage.DropDownControl = null;
            this._btnImage.FadingSpeed = 35;
            this._btnImage.FlatAppearance.BorderSize = 0;
            this._btnImage.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnImage.Image = global::minoTec.Domain.Properties.Resources.photo_landscape;
            this._btnImage.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnImage.ImageOffsetX = 0;
            this._btnImage.ImageOffsetY = 2;
            this._btnImage.IsPressed = false;
            this._btnImage.KeepPress = false;
            this._btnImage.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnImage.MenuPos = new System.Drawing.Point(0, 0);
            this._btnImage.Name = "_btnImage";
            this._btnImage.Radius = 6;
            this._btnImage.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnImage.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnImage.SplitDistance = 0;
            this._btnImage.Title = "";
            this._toolTip.SetToolTip(this._btnImage, resources.GetString("_btnImage.ToolTip"));
            this._btnImage.UseVisualStyleBackColor = true;
            this._btnImage.Click += new System.EventHandler(this._btnImage_Click);
            // 
            // _btnAlpha
            // 
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.AlphaValue = ((byte)(255));
            this._btnAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            this._btnAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = global::minoTec.Domain.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnAlpha.ImageOffsetX = 3;
            this._btnAlpha.ImageOffsetY = 0;
            this._btnAlpha.IsPressed = false;
            this._btnAlpha.KeepPress = false;
            this._btnAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlpha.Name = "_btnAlpha";
            this._btnAlpha.Radius = 6;
            this._btnAlpha.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnAlpha.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlpha.SplitDistance = 13;
            this._btnAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnAlpha, resources.GetString("_btnAlpha.ToolTip"));
            this._btnAlpha.UseVisualStyleBackColor = true;
            this._btnAlpha.TransientDataChanged += new System.EventHandler(this._btnAlpha_TransientDataChanged);
            this._btnAlpha.DataChanged += new System.EventHandler(this._btnAlpha_DataChanged);
            // 
            // _panelMainName
            // 
            resources.ApplyResources(this._panelMainName, "_panelMainName");
            this._panelMainName.Controls.Add(this._txtName);
            this._panelMainName.Controls.Add(this.label1);
            this._panelMainName.Name = "_panelMainName";
            this._toolTip.SetToolTip(this._panelMainName, resources.GetString("_panelMainName.ToolTip"));
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            this._toolTip.SetToolTip(this._txtName, resources.GetString("_txtName.ToolTip"));
            this._txtName.TextChanged += new System.EventHandler(this._txtName_TextChanged);
            this._txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtName_KeyDown);
            this._txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtName_KeyPress);
            this._txtName.Leave += new System.EventHandler(this._txtName_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // UCCustomToolImageItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panelMain);
            this.Name = "UCCustomToolImageItem";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this._panelMain.ResumeLayout(false);
            this._panelMainImage.ResumeLayout(false);
            this._gboxImage.ResumeLayout(false);
            this._panelMainButtons.ResumeLayout(false);
            this._panelMainButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).EndInit();
            this._panelMainName.ResumeLayout(false);
            this._panelMainName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 窗体控件
        private Panel _panelMain;
        private Panel _panelMainImage;
        private Panel _panelMainButtons;
        private Panel _panelMainName;
        private TextBox _txtName;
        private Label label1;

        #region 图片
        private GroupBox _gboxImage;
        private ImagePreviewControl _imgPreview;
        #endregion
        private ToolTip _toolTip;
        private AngleControl _angleControl;
        private Label label9;
        private NumericUpDown _spinRotation;
        private Label label6;
        private RibbonMenuButton _btnImage;
        private SelectAlphaButton _btnAlpha;
        private ImagePreviewControl _imgThumbnail;
        #endregion
        #endregion
    }
}
