namespace minoTec.Controls
{
    partial class LineSettingsControl
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineSettingsControl));
            this._gboxContent = new minoTec.Utility.RibbonGroupBox();
            this._btnLineStyles = new minoTec.Utility.RibbonMenuButton();
            this._menuLineStyles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._btnArrows = new minoTec.Utility.RibbonMenuButton();
            this._menuLineArrows = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._btnLineWidth = new minoTec.Utility.RibbonMenuButton();
            this._menuLineWidth = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._btnAlpha = new minoTec.Utility.SelectAlphaButton();
            this._btnDash = new minoTec.Utility.SelectListItemButton();
            this._btnColor = new minoTec.Utility.SelectColorButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._gboxContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gboxContent
            // 
            this._gboxContent.BackColor = System.Drawing.Color.Transparent;
            this._gboxContent.BorderColor = System.Drawing.Color.DarkGray;
            this._gboxContent.Controls.Add(this._btnLineStyles);
            this._gboxContent.Controls.Add(this._btnArrows);
            this._gboxContent.Controls.Add(this._btnLineWidth);
            this._gboxContent.Controls.Add(this._btnAlpha);
            this._gboxContent.Controls.Add(this._btnDash);
            this._gboxContent.Controls.Add(this._btnColor);
            resources.ApplyResources(this._gboxContent, "_gboxContent");
            this._gboxContent.Name = "_gboxContent";
            this._gboxContent.Radius = 0;
            this._gboxContent.Title = "Line";
            this._gboxContent.TitleBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._gboxContent.TitleBarHeight = 18;
            this._gboxContent.TitleColor = System.Drawing.Color.Black;
            this._gboxContent.TitlePositionX = 5;
            // 
            // _btnLineStyles
            // 
            this._btnLineStyles.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            resources.ApplyResources(this._btnLineStyles, "_btnLineStyles");
            this._btnLineStyles.BackColor = System.Drawing.Color.Transparent;
            this._btnLineStyles.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnLineStyles.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnLineStyles.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnLineStyles.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnLineStyles.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnLineStyles.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnLineStyles.DropDownControl = this._menuLineStyles;
            this._btnLineStyles.FadingSpeed = 35;
            this._btnLineStyles.FlatAppearance.BorderSize = 0;
            this._btnLineStyles.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnLineStyles.Image = global::minoTec.Controls.Properties.Resources.LineStyle;
            this._btnLineStyles.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnLineStyles.ImageOffsetX = 4;
            this._btnLineStyles.ImageOffsetY = 0;
            this._btnLineStyles.IsPressed = false;
            this._btnLineStyles.KeepPress = false;
            this._btnLineStyles.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLineStyles.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLineStyles.Name = "_btnLineStyles";
            this._btnLineStyles.Radius = 6;
            this._btnLineStyles.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnLineStyles.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnLineStyles.SplitDistance = 15;
            this._btnLineStyles.Title = "";
            this._toolTip.SetToolTip(this._btnLineStyles, resources.GetString("_btnLineStyles.ToolTip"));
            this._btnLineStyles.UseVisualStyleBackColor = true;
            // 
            // _menuLineStyles
            // 
            this._menuLineStyles.Name = "_menuLineStyles";
            this._menuLineStyles.ShowImageMargin = false;
            resources.ApplyResources(this._menuLineStyles, "_menuLineStyles");
            // 
            // _btnArrows
            // 
            this._btnArrows.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            resources.ApplyResources(this._btnArrows, "_btnArrows");
            this._btnArrows.BackColor = System.Drawing.Color.Transparent;
            this._btnArrows.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnArrows.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnArrows.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnArrows.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnArrows.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnArrows.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnArrows.DropDownControl = this._menuLineArrows;
            this._btnArrows.FadingSpeed = 35;
            this._btnArrows.FlatAppearance.BorderSize = 0;
            this._btnArrows.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnArrows.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnArrows.ImageOffsetX = 4;
            this._btnArrows.ImageOffsetY = 0;
            this._btnArrows.IsPressed = false;
            this._btnArrows.KeepPress = false;
            this._btnArrows.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnArrows.MenuPos = new System.Drawing.Point(0, 0);
            this._btnArrows.Name = "_btnArrows";
            this._btnArrows.Radius = 6;
            this._btnArrows.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnArrows.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnArrows.SplitDistance = 15;
            this._btnArrows.Title = "";
            this._toolTip.SetToolTip(this._btnArrows, resources.GetString("_btnArrows.ToolTip"));
            this._btnArrows.UseVisualStyleBackColor = true;
            // 
            // _menuLineArrows
            // 
            this._menuLineArrows.Name = "_menuLineStyles";
            resources.ApplyResources(this._menuLineArrows, "_menuLineArrows");
            // 
            // _btnLineWidth
            // 
            this._btnLineWidth.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            resources.ApplyResources(this._btnLineWidth, "_btnLineWidth");
            this._btnLineWidth.BackColor = System.Drawing.Color.Transparent;
            this._btnLineWidth.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnLineWidth.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnLineWidth.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnLineWidth.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnLineWidth.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnLineWidth.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnLineWidth.DropDownControl = this._menuLineWidth;
            this._btnLineWidth.FadingSpeed = 35;
            this._btnLineWidth.FlatAppearance.BorderSize = 0;
            this._btnLineWidth.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnLineWidth.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnLineWidth.ImageOffsetX = 4;
            this._btnLineWidth.ImageOffsetY = 0;
            this._btnLineWidth.IsPressed = false;
            this._btnLineWidth.KeepPress = false;
            this._btnLineWidth.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLineWidth.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLineWidth.Name = "_btnLineWidth";
            this._btnLineWidth.Radius = 6;
            this._btnLineWidth.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnLineWidth.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnLineWidth.SplitDistance = 15;
            this._btnLineWidth.Title = "";
            this._toolTip.SetToolTip(this._btnLineWidth, resources.GetString("_btnLineWidth.ToolTip"));
            this._btnLineWidth.UseVisualStyleBackColor = true;
            // 
            // _menuLineWidth
            // 
            resources.ApplyResources(this._menuLineWidth, "_menuLineWidth");
            this._menuLineWidth.Name = "_menuLineStyles";
            this._menuLineWidth.ShowImageMargin = false;
            // 
            // _btnAlpha
            // 
            this._btnAlpha.AlphaValue = 255;
            this._btnAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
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
            // 
            // _btnDash
            // 
            this._btnDash.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnDash.BackColor = System.Drawing.Color.Transparent;
            this._btnDash.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnDash.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnDash.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnDash.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnDash.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnDash.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnDash.FadingSpeed = 35;
            this._btnDash.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnDash, "_btnDash");
            this._btnDash.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnDash.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnDash.ImageOffsetX = 2;
            this._btnDash.ImageOffsetY = 0;
            this._btnDash.IsPressed = false;
            this._btnDash.KeepPress = false;
            this._btnDash.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnDash.MenuPos = new System.Drawing.Point(0, 0);
            this._btnDash.Name = "_btnDash";
            this._btnDash.Radius = 6;
            this._btnDash.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnDash.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnDash.SplitDistance = 15;
            this._btnDash.Title = "";
            this._toolTip.SetToolTip(this._btnDash, resources.GetString("_btnDash.ToolTip"));
            this._btnDash.UseVisualStyleBackColor = true;
            // 
            // _btnColor
            // 
            this._btnColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnColor.BackColor = System.Drawing.Color.Transparent;
            this._btnColor.ColorBarHeight = 3;
            this._btnColor.ColorBarLeft = 4;
            this._btnColor.ColorBarTop = 15;
            this._btnColor.ColorBarWidth = 14;
            this._btnColor.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnColor.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnColor.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnColor.CurrentColor = System.Drawing.Color.Black;
            this._btnColor.FadingSpeed = 35;
            this._btnColor.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnColor, "_btnColor");
            this._btnColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = false;
            this._btnColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnColor.ImageOffsetX = 4;
            this._btnColor.ImageOffsetY = -2;
            this._btnColor.IsPressed = false;
            this._btnColor.KeepPress = false;
            this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColor.Name = "_btnColor";
            this._btnColor.NoColorOptionCaption = "No Color";
            this._btnColor.Radius = 6;
            this._btnColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnColor.SplitDistance = 13;
            this._btnColor.Title = "";
            this._toolTip.SetToolTip(this._btnColor, resources.GetString("_btnColor.ToolTip"));
            this._btnColor.UseVisualStyleBackColor = true;
            // 
            // LineSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gboxContent);
            this.Name = "LineSettingsControl";
            this.Load += new System.EventHandler(this.LineSettingsControl_Load);
            this.EnabledChanged += new System.EventHandler(this.LineSettingsControl_EnabledChanged);
            this._gboxContent.ResumeLayout(false);
            this._gboxContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Utility.RibbonGroupBox _gboxContent;
        private Utility.SelectColorButton _btnColor;
        private Utility.SelectListItemButton _btnDash;
        private Utility.SelectAlphaButton _btnAlpha;
        private System.Windows.Forms.ToolTip _toolTip;
        private Utility.RibbonMenuButton _btnLineWidth;
        private System.Windows.Forms.ContextMenuStrip _menuLineWidth;
        private Utility.RibbonMenuButton _btnArrows;
        private System.Windows.Forms.ContextMenuStrip _menuLineArrows;
        private Utility.RibbonMenuButton _btnLineStyles;
        private System.Windows.Forms.ContextMenuStrip _menuLineStyles;
    }
}
