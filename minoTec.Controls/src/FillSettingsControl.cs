/*
 * Edits a shape's fill through a color button, an alpha button and an image button inside a ribbon
 * group box, keeping a committed FillSettings and a transient one for previews. Button events go
 * to the inherited change handlers. The Preprocess overrides record which button raised them in
 * LastChangedProperty, and the Collect overrides read the buttons back into the two settings
 * objects. UpdateData pushes external settings into both copies and redraws the buttons, while
 * GetData and GetTransientData copy them out. Init must supply an IFileService before the image
 * button is used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.ImageViewer;
using minoTec.Document;
using minoTec.Render;

using minoTec.Controls.Properties;

namespace minoTec.Controls
{
    public class FillSettingsControl : SettingsControl
    {
        // 获取最近改变的界面属性。
        // 用于与调用此UserControl的软件交互。调用者需要根据相关信息决定如何响应此用户界面修改
        public ShapeElementaryPropertyType LastChangedProperty
        {
            get { return _lastChangedProperty; }
        }

        public FillSettingsControl()
        {
            InitializeComponent();

            InitMembers();
        }

        void InitMembers()
        {
            _btnColor.DataChanged += OnDataChanged;
            _btnColor.TransientDataChanged += OnTransientDataChanged;
            _btnColor.DataUnchanged += OnDataUnchanged;
            // InitMembers runs after InitializeComponent, so these resource strings replace the
            // designer defaults "No Color" and "Fill".
            _btnColor.NoColorOptionCaption = Resources.FillSettingsControl_NoFill;

            _btnAlpha.DataChanged += OnDataChanged;
            _btnAlpha.TransientDataChanged += OnTransientDataChanged;
            _btnAlpha.DataUnchanged += OnDataUnchanged;

            this._gboxContent.Title = Resources.FillSettingsControl_Title;
        }

        public void Init(IFileService fileService)
        {
            _fileService = fileService;
        }

        void OnImageButton_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] ImageData = null;
                string fn; // file name + ext;
                _fileService.ChooseOpenImage(out fn, out ImageData, false);
                if (ImageData != null)
                {// 此文件名为图象文件名
                    if (UtilImage.IsImageData(ImageData))
                    {
                        _data.FillType = FillType.Image;
                        // Only the file name, without its folder, is stored next to the raw bytes.
                        _data.EmbeddedImage.FileName = System.IO.Path.GetFileName(fn);
                        _data.EmbeddedImage.ImageData = ImageData;
                        // The flag is raised only around OnDataChanged, so that CollectData, if it
                        // runs during that call, keeps FillType.Image and the embedded image. At
                        // any other time CollectData clears the image.
                        _imageDataAssigned = true;
                        OnDataChanged(sender, new EventArgs());
                        _imageDataAssigned = false;
                        // This is called after the change event, so LastChangedProperty ends as
                        // Image because the sender here is _btnImage.
                        DetermineLastChangedProperty(sender);
                    }
                    else
                    {
                        UtilMsgBox.ShowErrorMsg(String.Format(Resources.FillSettingsControl_ErrFileNotSupported, fn));
                        return;
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        } // void OnImageButton_Click(object sender, EventArgs e)

        private void FillSettingsControl_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // The gray title mirrors the disabled state of the whole control.
                _gboxContent.TitleColor = Enabled ? Color.Black : Color.DarkGray;
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        #region SettingsControl API

        //从界面中获得用户输入的数据，存入成员变量_data
        public override void CollectData()
        {
            ColorData color = new ColorData();
            _btnColor.GetCurrentData(color);
            // SetData takes the alpha and the color; the fill type is then forced to Image only
            // while an image is being assigned.
            _data.SetData(_btnAlpha.AlphaValue, color);
            if( _imageDataAssigned )
            {
                _data.FillType = FillType.Image;
            }
            else
            {
                _data.EmbeddedImage.Clear();
            }
        }

        // 获得临时数据
        protected override void CollectTransientData()
        {
            ColorData color = new ColorData();
            _btnColor.GetTransientData(color);
            _dataTransient.SetData(_btnAlpha.TransientAlphaValue, color);
            // Transient previews never carry an image, only color and alpha.
            _dataTransient.EmbeddedImage.Clear();
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public override void Clear()
        {
            _isDirty = false;
            _data.Reset();
            _lastChangedProperty = ShapeElementaryPropertyType.None;
            UpdateUI();
        }

        //属性发生变化，记录此信息
        protected override void PreprocessDataChangeEvent(object sender)
        {
            DetermineLastChangedProperty(sender);
        }

        protected override void PreprocessTransientDataChangeEvent(object sender)
        {
            DetermineLastChangedProperty(sender);
        }

        // 按指定数据更新界面
        public void UpdateData(FillSettings data)
        {
            _data.CopyFrom(data);
            // Both copies start equal, and the image flag is lowered, so any later CollectData
            // outside an image pick clears the embedded image.
            _dataTransient.CopyFrom(data);
            _imageDataAssigned = false;
            UpdateUI();
        }

        // 获得数据：从界面中拿到数据
        public void GetData(FillSettings data)
        {
            // A null target is ignored rather than raising an error.
            if (data == null) 
                return;

            data.CopyFrom(_data);
        }

        // 获得临时数据
        public void GetTransientData(FillSettings data)
        {
            if (data == null)
                return;

            data.CopyFrom(_dataTransient);
        }

        /// <summary>
        /// 用鼠标控件内菜单选取到哪一项属性（注意：此函数只在DataChanged/TransientDataChanged事件触发后，函数体执行前调用才有效）
        /// </summary>
        /// <param name="sender"></param>
        void DetermineLastChangedProperty(object sender)
        {
            // Alpha and color both count as FillColor; any other sender, including null, yields
            // None.
            if ((sender == _btnAlpha) || (sender == _btnColor))
            {
                _lastChangedProperty = ShapeElementaryPropertyType.FillColor;
                return;
            }

            if (sender == _btnImage)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.Image;
                return;
            }

            _lastChangedProperty = ShapeElementaryPropertyType.None;
        }


        #endregion // SettingsControl API

        override protected void UpdateUI()
        {
            // The previous flag value is restored in finally rather than set to false. A nested
            // UpdateUI inside another code-driven update therefore leaves the outer update's flag
            // in place, even if the button update throws.
            bool changedByCodeBeg = _changedByCode;
            _changedByCode = true;

            try
            {
                // hasColor is true only for FillType.Color; image and other fill types pass false.
                bool hasColor = _data.FillType == FillType.Color;
                UIControlHelper.UpdateColorAndAlphaButtons(_data.Color, _btnColor, _btnAlpha, hasColor);
            }
            finally
            {
                _changedByCode = changedByCodeBeg;
            }


        }

        /// <summary>
        /// 填充数据
        /// </summary>
        IFileService _fileService;
        /// <summary>
        /// _data holds the committed settings returned by GetData; _dataTransient holds the preview
        /// values returned by GetTransientData.
        /// </summary>
        FillSettings _data = new FillSettings();
        FillSettings _dataTransient = new FillSettings();
        bool _imageDataAssigned = false;

        /// <summary>
        /// This stays None until a button reports a change, and Clear sets it back to None.
        /// </summary>
        ShapeElementaryPropertyType _lastChangedProperty = ShapeElementaryPropertyType.None;

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private RibbonGroupBox _gboxContent;
        private SelectColorButton _btnColor;
        private System.Windows.Forms.ToolTip _toolTip;
        private SelectAlphaButton _btnAlpha;
        private RibbonMenuButton _btnImage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is designer layout code; it also wires _btnImage.Click to OnImageButton_Click and
        /// EnabledChanged to the title-color handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FillSettingsControl));
            this._gboxContent = new RibbonGroupBox();
            this._btnImage = new RibbonMenuButton();
            this._btnAlpha = new SelectAlphaButton();
            this._btnColor = new SelectColorButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._gboxContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gboxContent
            // 
            resources.ApplyResources(this._gboxContent, "_gboxContent");
            this._gboxContent.BackColor = System.Drawing.Color.Transparent;
            this._gboxContent.BorderColor = System.Drawing.Color.DarkGray;
            this._gboxContent.Controls.Add(this._btnImage);
            this._gboxContent.Controls.Add(this._btnAlpha);
            this._gboxContent.Controls.Add(this._btnColor);
            this._gboxContent.Name = "_gboxContent";
            this._gboxContent.Radius = 0;
            this._gboxContent.Title = "Fill";
            this._gboxContent.TitleBarColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._gboxContent.TitleBarHeight = 18;
            this._gboxContent.TitleColor = System.Drawing.Color.Black;
            this._gboxContent.TitlePositionX = 5;
            this._toolTip.SetToolTip(this._gboxContent, resources.GetString("_gboxContent.ToolTip"));
            // 
            // _btnImage
            // 
            resources.ApplyResources(this._btnImage, "_btnImage");
            this._btnImage.Arrow = RibbonMenuButton.EArrow.None;
            this._btnImage.BackColor = System.Drawing.Color.Transparent;
            this._btnImage.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnImage.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnImage.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnImage.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 64, 23);
            this._btnImage.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnImage.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnImage.DropDownControl = null;
            this._btnImage.FadingSpeed = 35;
            this._btnImage.FlatAppearance.BorderSize = 0;
            this._btnImage.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnImage.Image = Resources.photo_landscape;
            this._btnImage.ImageLocation = RibbonMenuButton.EImageLocation.Top;
            this._btnImage.ImageOffsetX = 0;
            this._btnImage.ImageOffsetY = 3;
            this._btnImage.IsPressed = false;
            this._btnImage.KeepPress = false;
            this._btnImage.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnImage.MenuPos = new System.Drawing.Point(0, 0);
            this._btnImage.Name = "_btnImage";
            this._btnImage.Radius = 6;
            this._btnImage.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnImage.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnImage.SplitDistance = 0;
            this._btnImage.Title = "";
            this._toolTip.SetToolTip(this._btnImage, resources.GetString("_btnImage.ToolTip"));
            this._btnImage.UseVisualStyleBackColor = true;
            this._btnImage.Click += new System.EventHandler(this.OnImageButton_Click);
            // 
            // _btnAlpha
            // 
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.AlphaValue = 255;
            this._btnAlpha.Arrow = RibbonMenuButton.EArrow.Down;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            this._btnAlpha.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = Resources.table_cell;
            this._btnAlpha.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnAlpha.ImageOffsetX = 3;
            this._btnAlpha.ImageOffsetY = 0;
            this._btnAlpha.IsPressed = false;
            this._btnAlpha.KeepPress = false;
            this._btnAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlpha.Name = "_btnAlpha";
            this._btnAlpha.Radius = 6;
            this._btnAlpha.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnAlpha.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlpha.SplitDistance = 13;
            this._btnAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnAlpha, resources.GetString("_btnAlpha.ToolTip"));
            this._btnAlpha.UseVisualStyleBackColor = true;
            // 
            // _btnColor
            // 
            resources.ApplyResources(this._btnColor, "_btnColor");
            this._btnColor.Arrow = RibbonMenuButton.EArrow.Down;
            this._btnColor.BackColor = System.Drawing.Color.Transparent;
            this._btnColor.ColorBarHeight = 3;
            this._btnColor.ColorBarLeft = 4;
            this._btnColor.ColorBarTop = 15;
            this._btnColor.ColorBarWidth = 14;
            this._btnColor.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnColor.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnColor.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnColor.CurrentColor = System.Drawing.Color.Black;
            this._btnColor.FadingSpeed = 35;
            this._btnColor.FlatAppearance.BorderSize = 0;
            this._btnColor.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = true;
            this._btnColor.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnColor.ImageOffsetX = 4;
            this._btnColor.ImageOffsetY = -2;
            this._btnColor.IsPressed = false;
            this._btnColor.KeepPress = false;
            this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColor.Name = "_btnColor";
            this._btnColor.NoColorOptionCaption = "No Color";
            this._btnColor.Radius = 6;
            this._btnColor.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnColor.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnColor.SplitDistance = 13;
            this._btnColor.Title = "";
            this._toolTip.SetToolTip(this._btnColor, resources.GetString("_btnColor.ToolTip"));
            this._btnColor.UseVisualStyleBackColor = true;
            // 
            // FillSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gboxContent);
            this.Name = "FillSettingsControl";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.EnabledChanged += new System.EventHandler(this.FillSettingsControl_EnabledChanged);
            this._gboxContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
