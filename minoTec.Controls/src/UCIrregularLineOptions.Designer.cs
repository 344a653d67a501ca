namespace minoTec.Controls
{
	partial class UCIrregularLineOptions
	{
		/// <summary>
		/// 必需的设计器变量。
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
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCIrregularLineOptions));
			this.label3 = new System.Windows.Forms.Label();
			this._spinOffsetEnd = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._spinOffsetStart = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this._spinHeight = new System.Windows.Forms.NumericUpDown();
			this._pnlButtons = new System.Windows.Forms.Panel();
			this._toolStrip = new System.Windows.Forms.ToolStrip();
			this._btnVerticalFlip = new System.Windows.Forms.ToolStripButton();
			this._btnHorizontalFlip = new System.Windows.Forms.ToolStripButton();
			this._gboxHeight = new System.Windows.Forms.GroupBox();
			this._rbManualHeight = new System.Windows.Forms.RadioButton();
			this._rbAutoHeight = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinHeight)).BeginInit();
			this._pnlButtons.SuspendLayout();
			this._toolStrip.SuspendLayout();
			this._gboxHeight.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// _spinOffsetEnd
			// 
			this._spinOffsetEnd.DecimalPlaces = 2;
			resources.ApplyResources(this._spinOffsetEnd, "_spinOffsetEnd");
			this._spinOffsetEnd.Name = "_spinOffsetEnd";
			this._spinOffsetEnd.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _spinOffsetStart
			// 
			this._spinOffsetStart.DecimalPlaces = 2;
			resources.ApplyResources(this._spinOffsetStart, "_spinOffsetStart");
			this._spinOffsetStart.Name = "_spinOffsetStart";
			this._spinOffsetStart.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// _spinHeight
			// 
			this._spinHeight.DecimalPlaces = 2;
			resources.ApplyResources(this._spinHeight, "_spinHeight");
			this._spinHeight.Name = "_spinHeight";
			this._spinHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _pnlButtons
			// 
			this._pnlButtons.Controls.Add(this._toolStrip);
			resources.ApplyResources(this._pnlButtons, "_pnlButtons");
			this._pnlButtons.Name = "_pnlButtons";
			// 
			// _toolStrip
			// 
			this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._btnVerticalFlip,
			this._btnHorizontalFlip});
			resources.ApplyResources(this._toolStrip, "_toolStrip");
			this._toolStrip.Name = "_toolStrip";
			// 
			// _btnVerticalFlip
			// 
			this._btnVerticalFlip.CheckOnClick = true;
			this._btnVerticalFlip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._btnVerticalFlip.Image = global::minoTec.Controls.Properties.Resources.shape_flip_vertical;
			resources.ApplyResources(this._btnVerticalFlip, "_btnVerticalFlip");
			this._btnVerticalFlip.Margin = new System.Windows.Forms.Padding(0, 1, 8, 2);
			this._btnVerticalFlip.Name = "_btnVerticalFlip";
			this._btnVerticalFlip.Click += new System.EventHandler(this.OnDataChanged);
			// 
			// _btnHorizontalFlip
			// 
			this._btnHorizontalFlip.CheckOnClick = true;
			this._btnHorizontalFlip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._btnHorizontalFlip.Image = global::minoTec.Controls.Properties.Resources.shape_flip_horizontal;
			resources.ApplyResources(this._btnHorizontalFlip, "_btnHorizontalFlip");
			this._btnHorizontalFlip.Name = "_btnHorizontalFlip";
			this._btnHorizontalFlip.Click += new System.EventHandler(this.OnDataChanged);
			// 
			// _gboxHeight
			// 
			this._gboxHeight.Controls.Add(this._rbManualHeight);
			this._gboxHeight.Controls.Add(this._rbAutoHeight);
			this._gboxHeight.Controls.Add(this._spinHeight);
			this._gboxHeight.Controls.Add(this.label4);
			resources.ApplyResources(this._gboxHeight, "_gboxHeight");
			this._gboxHeight.Name = "_gboxHeight";
			this._gboxHeight.TabStop = false;
			// 
			// _rbManualHeight
			// 
			resources.ApplyResources(this._rbManualHeight, "_rbManualHeight");
			this._rbManualHeight.Name = "_rbManualHeight";
			this._rbManualHeight.TabStop = true;
			this._rbManualHeight.UseVisualStyleBackColor = true;
			this._rbManualHeight.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbAutoHeight
			// 
			resources.ApplyResources(this._rbAutoHeight, "_rbAutoHeight");
			this._rbAutoHeight.Name = "_rbAutoHeight";
			this._rbAutoHeight.TabStop = true;
			this._rbAutoHeight.UseVisualStyleBackColor = true;
			this._rbAutoHeight.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// UCIrregularLineOptions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gboxHeight);
			this.Controls.Add(this._pnlButtons);
			this.Controls.Add(this.label3);
			this.Controls.Add(this._spinOffsetEnd);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._spinOffsetStart);
			this.Controls.Add(this.label2);
			this.Name = "UCIrregularLineOptions";
			this.Load += new System.EventHandler(this.UCJaggedLineSettings_Load);
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinHeight)).EndInit();
			this._pnlButtons.ResumeLayout(false);
			this._pnlButtons.PerformLayout();
			this._toolStrip.ResumeLayout(false);
			this._toolStrip.PerformLayout();
			this._gboxHeight.ResumeLayout(false);
			this._gboxHeight.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown _spinOffsetEnd;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown _spinOffsetStart;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown _spinHeight;
		private System.Windows.Forms.Panel _pnlButtons;
		private System.Windows.Forms.ToolStrip _toolStrip;
		private System.Windows.Forms.ToolStripButton _btnVerticalFlip;
		private System.Windows.Forms.ToolStripButton _btnHorizontalFlip;
		private System.Windows.Forms.GroupBox _gboxHeight;
		private System.Windows.Forms.RadioButton _rbManualHeight;
		private System.Windows.Forms.RadioButton _rbAutoHeight;
	}
}
