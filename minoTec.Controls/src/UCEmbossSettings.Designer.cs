namespace minoTec.Controls
{
	partial class UCEmbossSettings : System.Windows.Forms.UserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEmbossSettings));
			this._lblStrength = new System.Windows.Forms.Label();
			this._lblAngle = new System.Windows.Forms.Label();
			this._lblGreyLevel = new System.Windows.Forms.Label();
			this._sliderStrength = new minoTec.Utility.CustomSlider();
			this._sliderGreyLevel = new minoTec.Utility.CustomSlider();
			this._angleControl = new minoTec.Utility.AngleControl();
			this._btnResetGreyLevel = new System.Windows.Forms.Button();
			this._btnResetStrength = new System.Windows.Forms.Button();
			this._spinStrength = new System.Windows.Forms.NumericUpDown();
			this._spinGreyLevel = new System.Windows.Forms.NumericUpDown();
			this._lblMinStrength = new System.Windows.Forms.Label();
			this._lblMaxStrength = new System.Windows.Forms.Label();
			this._lblMinGreyLevel = new System.Windows.Forms.Label();
			this._lblMaxGreyLevel = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this._spinAngle = new System.Windows.Forms.NumericUpDown();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._btnResetAngle = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this._spinStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinGreyLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinAngle)).BeginInit();
			this.SuspendLayout();
			// 
			// _lblStrength
			// 
			resources.ApplyResources(this._lblStrength, "_lblStrength");
			this._lblStrength.Name = "_lblStrength";
			this._toolTip.SetToolTip(this._lblStrength, resources.GetString("_lblStrength.ToolTip"));
			// 
			// _lblAngle
			// 
			resources.ApplyResources(this._lblAngle, "_lblAngle");
			this._lblAngle.Name = "_lblAngle";
			this._toolTip.SetToolTip(this._lblAngle, resources.GetString("_lblAngle.ToolTip"));
			// 
			// _lblGreyLevel
			// 
			resources.ApplyResources(this._lblGreyLevel, "_lblGreyLevel");
			this._lblGreyLevel.Name = "_lblGreyLevel";
			this._toolTip.SetToolTip(this._lblGreyLevel, resources.GetString("_lblGreyLevel.ToolTip"));
			// 
			// _sliderStrength
			// 
			resources.ApplyResources(this._sliderStrength, "_sliderStrength");
			this._sliderStrength.AdjustPointerPosition = -14;
			this._sliderStrength.ContentPainter = null;
			this._sliderStrength.Cursor = System.Windows.Forms.Cursors.Arrow;
			this._sliderStrength.MaxValue = 100;
			this._sliderStrength.MinValue = -100;
			this._sliderStrength.Name = "_sliderStrength";
			this._sliderStrength.SlideBarPadding = new System.Windows.Forms.Padding(6, 12, 6, 12);
			this._toolTip.SetToolTip(this._sliderStrength, resources.GetString("_sliderStrength.ToolTip"));
			this._sliderStrength.Value = 0;
			this._sliderStrength.DataChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _sliderGreyLevel
			// 
			resources.ApplyResources(this._sliderGreyLevel, "_sliderGreyLevel");
			this._sliderGreyLevel.AdjustPointerPosition = -14;
			this._sliderGreyLevel.ContentPainter = null;
			this._sliderGreyLevel.Cursor = System.Windows.Forms.Cursors.Arrow;
			this._sliderGreyLevel.MaxValue = 100;
			this._sliderGreyLevel.MinValue = -100;
			this._sliderGreyLevel.Name = "_sliderGreyLevel";
			this._sliderGreyLevel.SlideBarPadding = new System.Windows.Forms.Padding(6, 12, 6, 12);
			this._toolTip.SetToolTip(this._sliderGreyLevel, resources.GetString("_sliderGreyLevel.ToolTip"));
			this._sliderGreyLevel.Value = 0;
			this._sliderGreyLevel.DataChanged += new System.EventHandler(this.OnDataChanged);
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
			this._angleControl.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _btnResetGreyLevel
			// 
			resources.ApplyResources(this._btnResetGreyLevel, "_btnResetGreyLevel");
			this._btnResetGreyLevel.Image = global::minoTec.Controls.Properties.Resources.nav_left_blue;
			this._btnResetGreyLevel.Name = "_btnResetGreyLevel";
			this._toolTip.SetToolTip(this._btnResetGreyLevel, resources.GetString("_btnResetGreyLevel.ToolTip"));
			this._btnResetGreyLevel.UseVisualStyleBackColor = true;
			this._btnResetGreyLevel.Click += new System.EventHandler(this._btnResetGreyLevel_Click);
			// 
			// _btnResetStrength
			// 
			resources.ApplyResources(this._btnResetStrength, "_btnResetStrength");
			this._btnResetStrength.Image = global::minoTec.Controls.Properties.Resources.nav_left_blue;
			this._btnResetStrength.Name = "_btnResetStrength";
			this._toolTip.SetToolTip(this._btnResetStrength, resources.GetString("_btnResetStrength.ToolTip"));
			this._btnResetStrength.UseVisualStyleBackColor = true;
			this._btnResetStrength.Click += new System.EventHandler(this._btnResetStrength_Click);
			// 
			// _spinStrength
			// 
			resources.ApplyResources(this._spinStrength, "_spinStrength");
			this._spinStrength.Name = "_spinStrength";
			this._toolTip.SetToolTip(this._spinStrength, resources.GetString("_spinStrength.ToolTip"));
			this._spinStrength.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _spinGreyLevel
			// 
			resources.ApplyResources(this._spinGreyLevel, "_spinGreyLevel");
			this._spinGreyLevel.Name = "_spinGreyLevel";
			this._toolTip.SetToolTip(this._spinGreyLevel, resources.GetString("_spinGreyLevel.ToolTip"));
			this._spinGreyLevel.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _lblMinStrength
			// 
			resources.ApplyResources(this._lblMinStrength, "_lblMinStrength");
			this._lblMinStrength.Name = "_lblMinStrength";
			this._toolTip.SetToolTip(this._lblMinStrength, resources.GetString("_lblMinStrength.ToolTip"));
			// 
			// _lblMaxStrength
			// 
			resources.ApplyResources(this._lblMaxStrength, "_lblMaxStrength");
			this._lblMaxStrength.Name = "_lblMaxStrength";
			this._toolTip.SetToolTip(this._lblMaxStrength, resources.GetString("_lblMaxStrength.ToolTip"));
			// 
			// _lblMinGreyLevel
			// 
			resources.ApplyResources(this._lblMinGreyLevel, "_lblMinGreyLevel");
			this._lblMinGreyLevel.Name = "_lblMinGreyLevel";
			this._toolTip.SetToolTip(this._lblMinGreyLevel, resources.GetString("_lblMinGreyLevel.ToolTip"));
			// 
			// _lblMaxGreyLevel
			// 
			resources.ApplyResources(this._lblMaxGreyLevel, "_lblMaxGreyLevel");
			this._lblMaxGreyLevel.Name = "_lblMaxGreyLevel";
			this._toolTip.SetToolTip(this._lblMaxGreyLevel, resources.GetString("_lblMaxGreyLevel.ToolTip"));
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this._toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			// 
			// _spinAngle
			// 
			resources.ApplyResources(this._spinAngle, "_spinAngle");
			this._spinAngle.Maximum = new decimal(new int[] {
			360,
			0,
			0,
			0});
			this._spinAngle.Name = "_spinAngle";
			this._toolTip.SetToolTip(this._spinAngle, resources.GetString("_spinAngle.ToolTip"));
			this._spinAngle.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _btnResetAngle
			// 
			resources.ApplyResources(this._btnResetAngle, "_btnResetAngle");
			this._btnResetAngle.Image = global::minoTec.Controls.Properties.Resources.nav_left_blue;
			this._btnResetAngle.Name = "_btnResetAngle";
			this._toolTip.SetToolTip(this._btnResetAngle, resources.GetString("_btnResetAngle.ToolTip"));
			this._btnResetAngle.UseVisualStyleBackColor = true;
			this._btnResetAngle.Click += new System.EventHandler(this._btnResetAngle_Click);
			// 
			// UCEmbossSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._btnResetAngle);
			this.Controls.Add(this.label9);
			this.Controls.Add(this._spinAngle);
			this.Controls.Add(this._lblMaxGreyLevel);
			this.Controls.Add(this._lblMinGreyLevel);
			this.Controls.Add(this._lblMaxStrength);
			this.Controls.Add(this._lblMinStrength);
			this.Controls.Add(this._spinGreyLevel);
			this.Controls.Add(this._spinStrength);
			this.Controls.Add(this._btnResetGreyLevel);
			this.Controls.Add(this._btnResetStrength);
			this.Controls.Add(this._angleControl);
			this.Controls.Add(this._sliderGreyLevel);
			this.Controls.Add(this._sliderStrength);
			this.Controls.Add(this._lblGreyLevel);
			this.Controls.Add(this._lblAngle);
			this.Controls.Add(this._lblStrength);
			this.Name = "UCEmbossSettings";
			this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.UCEmbossSettings_Load);
			((System.ComponentModel.ISupportInitialize)(this._spinStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinGreyLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinAngle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label _lblStrength;
		private System.Windows.Forms.Label _lblAngle;
		private System.Windows.Forms.Label _lblGreyLevel;
		private minoTec.Utility.CustomSlider _sliderStrength;
		private minoTec.Utility.CustomSlider _sliderGreyLevel;
		private minoTec.Utility.AngleControl _angleControl;
		private System.Windows.Forms.Button _btnResetGreyLevel;
		private System.Windows.Forms.Button _btnResetStrength;
		private System.Windows.Forms.NumericUpDown _spinStrength;
		private System.Windows.Forms.NumericUpDown _spinGreyLevel;
		private System.Windows.Forms.Label _lblMinStrength;
		private System.Windows.Forms.Label _lblMaxStrength;
		private System.Windows.Forms.Label _lblMinGreyLevel;
		private System.Windows.Forms.Label _lblMaxGreyLevel;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown _spinAngle;
		private System.Windows.Forms.ToolTip _toolTip;
		private System.Windows.Forms.Button _btnResetAngle;
	}
}
