namespace minoTec.Utility
{
	partial class ColorPickerControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerControl));
			this._panelThemeColors = new System.Windows.Forms.Panel();
			this._panelTheme = new System.Windows.Forms.Panel();
			this._panelThemeTitle = new System.Windows.Forms.Panel();
			this.labelThemeCr = new System.Windows.Forms.Label();
			this._panelStandardColors = new System.Windows.Forms.Panel();
			this._panelStandard = new System.Windows.Forms.Panel();
			this._panelStandardTitle = new System.Windows.Forms.Panel();
			this.labelStandardCr = new System.Windows.Forms.Label();
			this._panelRecentColors = new System.Windows.Forms.Panel();
			this._panelCustom = new System.Windows.Forms.Panel();
			this._panelRecentTitle = new System.Windows.Forms.Panel();
			this.labelRecentCr = new System.Windows.Forms.Label();
			this._panelThemeColors.SuspendLayout();
			this._panelThemeTitle.SuspendLayout();
			this._panelStandardColors.SuspendLayout();
			this._panelStandardTitle.SuspendLayout();
			this._panelRecentColors.SuspendLayout();
			this._panelRecentTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panelThemeColors
			// 
			this._panelThemeColors.Controls.Add(this._panelTheme);
			this._panelThemeColors.Controls.Add(this._panelThemeTitle);
			resources.ApplyResources(this._panelThemeColors, "_panelThemeColors");
			this._panelThemeColors.Name = "_panelThemeColors";
			// 
			// _panelTheme
			// 
			this._panelTheme.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			resources.ApplyResources(this._panelTheme, "_panelTheme");
			this._panelTheme.Name = "_panelTheme";
			// 
			// _panelThemeTitle
			// 
			this._panelThemeTitle.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this._panelThemeTitle.Controls.Add(this.labelThemeCr);
			resources.ApplyResources(this._panelThemeTitle, "_panelThemeTitle");
			this._panelThemeTitle.Name = "_panelThemeTitle";
			// 
			// labelThemeCr
			// 
			resources.ApplyResources(this.labelThemeCr, "labelThemeCr");
			this.labelThemeCr.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.labelThemeCr.Name = "labelThemeCr";
			// 
			// _panelStandardColors
			// 
			this._panelStandardColors.Controls.Add(this._panelStandard);
			this._panelStandardColors.Controls.Add(this._panelStandardTitle);
			resources.ApplyResources(this._panelStandardColors, "_panelStandardColors");
			this._panelStandardColors.Name = "_panelStandardColors";
			// 
			// _panelStandard
			// 
			this._panelStandard.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			resources.ApplyResources(this._panelStandard, "_panelStandard");
			this._panelStandard.Name = "_panelStandard";
			// 
			// _panelStandardTitle
			// 
			this._panelStandardTitle.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this._panelStandardTitle.Controls.Add(this.labelStandardCr);
			resources.ApplyResources(this._panelStandardTitle, "_panelStandardTitle");
			this._panelStandardTitle.Name = "_panelStandardTitle";
			// 
			// labelStandardCr
			// 
			resources.ApplyResources(this.labelStandardCr, "labelStandardCr");
			this.labelStandardCr.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.labelStandardCr.Name = "labelStandardCr";
			// 
			// _panelRecentColors
			// 
			this._panelRecentColors.Controls.Add(this._panelCustom);
			this._panelRecentColors.Controls.Add(this._panelRecentTitle);
			resources.ApplyResources(this._panelRecentColors, "_panelRecentColors");
			this._panelRecentColors.Name = "_panelRecentColors";
			// 
			// _panelCustom
			// 
			this._panelCustom.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			resources.ApplyResources(this._panelCustom, "_panelCustom");
			this._panelCustom.Name = "_panelCustom";
			// 
			// _panelRecentTitle
			// 
			this._panelRecentTitle.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this._panelRecentTitle.Controls.Add(this.labelRecentCr);
			resources.ApplyResources(this._panelRecentTitle, "_panelRecentTitle");
			this._panelRecentTitle.Name = "_panelRecentTitle";
			// 
			// labelRecentCr
			// 
			resources.ApplyResources(this.labelRecentCr, "labelRecentCr");
			this.labelRecentCr.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.labelRecentCr.Name = "labelRecentCr";
			// 
			// ColorPickerControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panelThemeColors);
			this.Controls.Add(this._panelStandardColors);
			this.Controls.Add(this._panelRecentColors);
			this.Name = "ColorPickerControl";
			this._panelThemeColors.ResumeLayout(false);
			this._panelThemeTitle.ResumeLayout(false);
			this._panelStandardColors.ResumeLayout(false);
			this._panelStandardTitle.ResumeLayout(false);
			this._panelRecentColors.ResumeLayout(false);
			this._panelRecentTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Panel _panelThemeColors;
		private System.Windows.Forms.Panel _panelThemeTitle;
		private System.Windows.Forms.Label labelThemeCr;
		private System.Windows.Forms.Panel _panelStandardColors;
		private System.Windows.Forms.Panel _panelStandardTitle;
		private System.Windows.Forms.Label labelStandardCr;
		private System.Windows.Forms.Panel _panelRecentColors;
		private System.Windows.Forms.Panel _panelRecentTitle;
		private System.Windows.Forms.Label labelRecentCr;
		private System.Windows.Forms.Panel _panelTheme;
		private System.Windows.Forms.Panel _panelStandard;
		private System.Windows.Forms.Panel _panelCustom;
	}
}
