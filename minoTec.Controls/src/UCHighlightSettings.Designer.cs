namespace minoTec.Controls
{
    partial class UCHighlightSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCHighlightSettings));
            this._lblChooseColor = new System.Windows.Forms.Label();
            this._cboxInvertColor = new System.Windows.Forms.CheckBox();
            this._pnlPredefinedColors = new System.Windows.Forms.Panel();
            this._btnCustomColor = new minoTec.Utility.SelectColorButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _lblChooseColor
            // 
            resources.ApplyResources(this._lblChooseColor, "_lblChooseColor");
            this._lblChooseColor.Name = "_lblChooseColor";
            this._toolTip.SetToolTip(this._lblChooseColor, resources.GetString("_lblChooseColor.ToolTip"));
            // 
            // _cboxInvertColor
            // 
            resources.ApplyResources(this._cboxInvertColor, "_cboxInvertColor");
            this._cboxInvertColor.Name = "_cboxInvertColor";
            this._toolTip.SetToolTip(this._cboxInvertColor, resources.GetString("_cboxInvertColor.ToolTip"));
            this._cboxInvertColor.UseVisualStyleBackColor = true;
            this._cboxInvertColor.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _pnlPredefinedColors
            // 
            resources.ApplyResources(this._pnlPredefinedColors, "_pnlPredefinedColors");
            this._pnlPredefinedColors.Name = "_pnlPredefinedColors";
            this._toolTip.SetToolTip(this._pnlPredefinedColors, resources.GetString("_pnlPredefinedColors.ToolTip"));
            // 
            // _btnCustomColor
            // 
            resources.ApplyResources(this._btnCustomColor, "_btnCustomColor");
            this._btnCustomColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnCustomColor.BackColor = System.Drawing.Color.Transparent;
            this._btnCustomColor.ColorBarHeight = 13;
            this._btnCustomColor.ColorBarLeft = 4;
            this._btnCustomColor.ColorBarTop = 4;
            this._btnCustomColor.ColorBarWidth = 15;
            this._btnCustomColor.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this._btnCustomColor.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this._btnCustomColor.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this._btnCustomColor.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this._btnCustomColor.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this._btnCustomColor.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this._btnCustomColor.CurrentColor = System.Drawing.Color.Yellow;
            this._btnCustomColor.FadingSpeed = 35;
            this._btnCustomColor.FlatAppearance.BorderSize = 0;
            this._btnCustomColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnCustomColor.HasColor = true;
            this._btnCustomColor.HasNoColorOption = false;
            this._btnCustomColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnCustomColor.ImageOffsetX = 4;
            this._btnCustomColor.ImageOffsetY = -1;
            this._btnCustomColor.IsPressed = false;
            this._btnCustomColor.KeepPress = false;
            this._btnCustomColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnCustomColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnCustomColor.Name = "_btnCustomColor";
            this._btnCustomColor.NoColorOptionCaption = "No Color";
            this._btnCustomColor.Radius = 6;
            this._btnCustomColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnCustomColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnCustomColor.SplitDistance = 13;
            this._btnCustomColor.Title = "";
            this._toolTip.SetToolTip(this._btnCustomColor, resources.GetString("_btnCustomColor.ToolTip"));
            this._btnCustomColor.UseVisualStyleBackColor = true;
            this._btnCustomColor.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // UCHighlightSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnCustomColor);
            this.Controls.Add(this._pnlPredefinedColors);
            this.Controls.Add(this._cboxInvertColor);
            this.Controls.Add(this._lblChooseColor);
            this.Name = "UCHighlightSettings";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.UCHighlightSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblChooseColor;
        private System.Windows.Forms.CheckBox _cboxInvertColor;
        private System.Windows.Forms.Panel _pnlPredefinedColors;
        private minoTec.Utility.SelectColorButton _btnCustomColor;
        private System.Windows.Forms.ToolTip _toolTip;
    }
}
