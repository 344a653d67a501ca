/*
 * A user control for editing checkerboard settings: two colors and a cell size, with a preview
 * panel that tiles the resulting pattern. It keeps its own CheckerboardSettings copy. SetData
 * copies values in and pushes them to the widgets. Edits made in the widgets flow through
 * OnDataChanged into CollectDataFromUI, which updates the copy; the preview is then repainted and
 * DataChanged is raised, and callers read the result with GetData. The _changedByCode flag stops
 * handlers from treating programmatic widget updates as user edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// 棋盘格设置控件
    /// </summary>
    public class UCCheckerboardSettings : UserControl
    {
        #region 内部成员

        /// <summary>
        /// Builds the preview bitmap from the settings; this control owns it and releases it in
        /// Dispose.
        /// </summary>
        CheckerboardBitmap _checkerboardProvider = null;
        /// <summary>
        /// While true, OnDataChanged ignores widget events, so setting widget values from code does
        /// not write back into _data or raise DataChanged.
        /// </summary>
        bool _changedByCode = false;
        /// <summary>
        /// Private working copy; SetData and GetData copy values in and out rather than sharing the
        /// caller's object.
        /// </summary>
        private CheckerboardSettings _data = null;
        #endregion

        #region 构造和析构
        public UCCheckerboardSettings()
        {
            InitializeComponent();
            InitMembers();
        }
        public void InitMembers()
        {
            _checkerboardProvider = new CheckerboardBitmap();
            _changedByCode = true;  // 初始化期间，标记为通过代码方式修改数据，避免触发 UI 数据变化事件
            _data = new CheckerboardSettings();

            // Minimum and Maximum are set before Value, so the default of 8 is checked against the
            // 2–50 range.
            _spinSize.Minimum = 2;
            _spinSize.Maximum = 50;
            _spinSize.Value = 8;
            _changedByCode = false;
        }
        #endregion

        #region 公共属性和函数
        public void SetData(CheckerboardSettings data)
        {
            // Copying means later changes to the caller's object do not reach this control until
            // SetData is called again.
            _data.CopyFrom(data);
            this.UpdateUI();
        }
        public void GetData(CheckerboardSettings data)
        {
            // A null target is skipped.
            data?.CopyFrom(_data);
        }

        public void CollectDataFromUI()
        {
            // Only updates _data; repainting and raising DataChanged are left to the caller, as
            // OnDataChanged does.
            _data.Color1.SetBaseColor(_btnColor1.CurrentColor);
            _data.Color2.SetBaseColor(_btnColor2.CurrentColor);

            _data.Size = (int)_spinSize.Value;
        }

        public void UpdateUI()
        {
            // The previous flag value is saved and restored rather than reset to false, so a
            // caller that already set the flag keeps it set.
            bool oldC = _changedByCode;
            _changedByCode = true;

            UIControlHelper.UpdateColorButton(_data.Color1, _btnColor1);
            UIControlHelper.UpdateColorButton(_data.Color2, _btnColor2);

            // _data.Size must lie within 2–50, or the NumericUpDown rejects the value with an
            // ArgumentOutOfRangeException.
            this._spinSize.Value = _data.Size;
            _pnlPreview.Invalidate();

            _changedByCode = oldC;
        }
        #endregion

        #region 事件

        public event EventHandler DataChanged;

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }
        #endregion

        #region 事件响应
        private void _pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The bitmap is rebuilt from _data on every paint and then tiled across the
                // panel's whole client area; errors are logged instead of escaping the paint
                // handler.
                _checkerboardProvider.UpdateBitmap(this._data);
                Bitmap bmp = _checkerboardProvider.Bitmap;
                Rectangle rect = new Rectangle(0, 0, _pnlPreview.Width, _pnlPreview.Height);
                UtilDrawing.FillRectangleWithTexture(e.Graphics, rect, bmp);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region UI 事件
        /// <summary>
        /// Shared handler for the size spinner's ValueChanged and both color buttons' DataChanged
        /// events.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            try
            {
                // 更新数据
                CollectDataFromUI();

                this._pnlPreview.Invalidate();

                this.FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region 资源释放

        /// <summary>
        /// 释放控件使用的任何资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                // The field is nulled after disposal so that a second Dispose call skips it.
                if (_checkerboardProvider != null)
                {
                    _checkerboardProvider.Dispose();
                    _checkerboardProvider = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private NumericUpDown _spinSize;
        private Label _lblSize;
        private Panel _pnlPreview;
        private Label _lblColor2;
        private SelectColorButton _btnColor1;
        private Label _lblColor1;
        private SelectColorButton _btnColor2;
        private Panel _pnlSettings;
        private Panel _pnlRight;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCheckerboardSettings));
            this._spinSize = new NumericUpDown();
            this._lblSize = new Label();
            this._pnlPreview = new Panel();
            this._lblColor2 = new Label();
            this._btnColor1 = new SelectColorButton();
            this._lblColor1 = new Label();
            this._btnColor2 = new SelectColorButton();
            this._pnlSettings = new Panel();
            this._pnlRight = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this._spinSize)).BeginInit();
            this._pnlSettings.SuspendLayout();
            this._pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // _spinSize
            // 
            resources.ApplyResources(this._spinSize, "_spinSize");
            this._spinSize.Name = "_spinSize";
            this._spinSize.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // _lblSize
            // 
            resources.ApplyResources(this._lblSize, "_lblSize");
            this._lblSize.Name = "_lblSize";
            // 
            // _pnlPreview
            // 
            resources.ApplyResources(this._pnlPreview, "_pnlPreview");
            this._pnlPreview.BorderStyle = BorderStyle.FixedSingle;
            this._pnlPreview.Name = "_pnlPreview";
            this._pnlPreview.Paint += new PaintEventHandler(this._pnlPreview_Paint);
            // 
            // _lblColor2
            // 
            resources.ApplyResources(this._lblColor2, "_lblColor2");
            this._lblColor2.Name = "_lblColor2";
            // 
            // _btnColor1
            // 
            resources.ApplyResources(this._btnColor1, "_btnColor1");
            this._btnColor1.Arrow = RibbonMenuButton.EArrow.Down;
            this._btnColor1.BackColor = Color.Transparent;
            this._btnColor1.ColorBarHeight = 13;
            this._btnColor1.ColorBarLeft = 4;
            this._btnColor1.ColorBarTop = 4;
            this._btnColor1.ColorBarWidth = 15;
            this._btnColor1.ColorBase = Color.FromArgb(186, 209, 240);
            this._btnColor1.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this._btnColor1.ColorOn = Color.FromArgb(255, 214, 78);
            this._btnColor1.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this._btnColor1.ColorPress = Color.FromArgb(255, 128, 0);
            this._btnColor1.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this._btnColor1.CurrentColor = Color.Black;
            this._btnColor1.FadingSpeed = 35;
            this._btnColor1.FlatAppearance.BorderSize = 0;
            this._btnColor1.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnColor1.HasColor = true;
            this._btnColor1.HasNoColorOption = false;
            this._btnColor1.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnColor1.ImageOffsetX = 4;
            this._btnColor1.ImageOffsetY = -1;
            this._btnColor1.IsPressed = false;
            this._btnColor1.KeepPress = false;
            this._btnColor1.MaxImageSize = new Point(0, 0);
            this._btnColor1.MenuPos = new Point(0, 0);
            this._btnColor1.Name = "_btnColor1";
            this._btnColor1.NoColorOptionCaption = "No Color";
            this._btnColor1.Radius = 6;
            this._btnColor1.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnColor1.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnColor1.SplitDistance = 13;
            this._btnColor1.Title = "";
            this._btnColor1.UseVisualStyleBackColor = true;
            this._btnColor1.DataChanged += new EventHandler(this.OnDataChanged);
            // 
            // _lblColor1
            // 
            resources.ApplyResources(this._lblColor1, "_lblColor1");
            this._lblColor1.Name = "_lblColor1";
            // 
            // _btnColor2
            // 
            resources.ApplyResources(this._btnColor2, "_btnColor2");
            this._btnColor2.Arrow = RibbonMenuButton.EArrow.Down;
            this._btnColor2.BackColor = Color.Transparent;
            this._btnColor2.ColorBarHeight = 13;
            this._btnColor2.ColorBarLeft = 4;
            this._btnColor2.ColorBarTop = 4;
            this._btnColor2.ColorBarWidth = 15;
            this._btnColor2.ColorBase = Color.FromArgb(186, 209, 240);
            this._btnColor2.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this._btnColor2.ColorOn = Color.FromArgb(255, 214, 78);
            this._btnColor2.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this._btnColor2.ColorPress = Color.FromArgb(255, 128, 0);
            this._btnColor2.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this._btnColor2.CurrentColor = Color.Black;
            this._btnColor2.FadingSpeed = 35;
            this._btnColor2.FlatAppearance.BorderSize = 0;
            this._btnColor2.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnColor2.HasColor = true;
            this._btnColor2.HasNoColorOption = false;
            this._btnColor2.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnColor2.ImageOffsetX = 4;
            this._btnColor2.ImageOffsetY = -1;
            this._btnColor2.IsPressed = false;
            this._btnColor2.KeepPress = false;
            this._btnColor2.MaxImageSize = new Point(0, 0);
            this._btnColor2.MenuPos = new Point(0, 0);
            this._btnColor2.Name = "_btnColor2";
            this._btnColor2.NoColorOptionCaption = "No Color";
            this._btnColor2.Radius = 6;
            this._btnColor2.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnColor2.SplitButton = RibbonMenuButton.ESplitbutton.No;
            this._btnColor2.SplitDistance = 13;
            this._btnColor2.Title = "";
            this._btnColor2.UseVisualStyleBackColor = true;
            this._btnColor2.DataChanged += new EventHandler(this.OnDataChanged);
            // 
            // _pnlSettings
            // 
            resources.ApplyResources(this._pnlSettings, "_pnlSettings");
            this._pnlSettings.Controls.Add(this._spinSize);
            this._pnlSettings.Controls.Add(this._btnColor2);
            this._pnlSettings.Controls.Add(this._lblSize);
            this._pnlSettings.Controls.Add(this._lblColor1);
            this._pnlSettings.Controls.Add(this._btnColor1);
            this._pnlSettings.Controls.Add(this._lblColor2);
            this._pnlSettings.Name = "_pnlSettings";
            // 
            // _pnlRight
            // 
            resources.ApplyResources(this._pnlRight, "_pnlRight");
            this._pnlRight.Controls.Add(this._pnlPreview);
            this._pnlRight.Name = "_pnlRight";
            // 
            // UCCheckerboardSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pnlRight);
            this.Controls.Add(this._pnlSettings);
            this.Name = "UCCheckerboardSettings";
            ((System.ComponentModel.ISupportInitialize)(this._spinSize)).EndInit();
            this._pnlSettings.ResumeLayout(false);
            this._pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
