namespace minoTec.Controls {
	partial class FormStretchSettings {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStretchSettings));
			this._gbStretch = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this._spinZoomFactor = new System.Windows.Forms.NumericUpDown();
			this._rbZoom = new System.Windows.Forms.RadioButton();
			this._rbFitToFill = new System.Windows.Forms.RadioButton();
			this._rbOriginalSize = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this._gbAlign = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this._spinOffsetY = new System.Windows.Forms.NumericUpDown();
			this._spinOffsetX = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._rbAlignCenter = new System.Windows.Forms.RadioButton();
			this._rbAlignLeftTop = new System.Windows.Forms.RadioButton();
			this._gbStretch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinZoomFactor)).BeginInit();
			this._gbAlign.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetX)).BeginInit();
			this.SuspendLayout();
			// 
			// _gbStretch
			// 
			this._gbStretch.Controls.Add(this.label3);
			this._gbStretch.Controls.Add(this._spinZoomFactor);
			this._gbStretch.Controls.Add(this._rbZoom);
			this._gbStretch.Controls.Add(this._rbFitToFill);
			this._gbStretch.Controls.Add(this._rbOriginalSize);
			resources.ApplyResources(this._gbStretch, "_gbStretch");
			this._gbStretch.Name = "_gbStretch";
			this._gbStretch.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// _spinZoomFactor
			// 
			this._spinZoomFactor.DecimalPlaces = 2;
			resources.ApplyResources(this._spinZoomFactor, "_spinZoomFactor");
			this._spinZoomFactor.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this._spinZoomFactor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this._spinZoomFactor.Name = "_spinZoomFactor";
			this._spinZoomFactor.Value = new decimal(new int[] { 100, 0, 0, 0 });
			this._spinZoomFactor.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbZoom
			// 
			resources.ApplyResources(this._rbZoom, "_rbZoom");
			this._rbZoom.Name = "_rbZoom";
			this._rbZoom.TabStop = true;
			this._rbZoom.UseVisualStyleBackColor = true;
			this._rbZoom.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbFitToFill
			// 
			resources.ApplyResources(this._rbFitToFill, "_rbFitToFill");
			this._rbFitToFill.Name = "_rbFitToFill";
			this._rbFitToFill.TabStop = true;
			this._rbFitToFill.UseVisualStyleBackColor = true;
			this._rbFitToFill.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbOriginalSize
			// 
			resources.ApplyResources(this._rbOriginalSize, "_rbOriginalSize");
			this._rbOriginalSize.Name = "_rbOriginalSize";
			this._rbOriginalSize.TabStop = true;
			this._rbOriginalSize.UseVisualStyleBackColor = true;
			this._rbOriginalSize.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// _gbAlign
			// 
			this._gbAlign.Controls.Add(this.label5);
			this._gbAlign.Controls.Add(this.label4);
			this._gbAlign.Controls.Add(this._spinOffsetY);
			this._gbAlign.Controls.Add(this._spinOffsetX);
			this._gbAlign.Controls.Add(this.label2);
			this._gbAlign.Controls.Add(this.label1);
			this._gbAlign.Controls.Add(this._rbAlignCenter);
			this._gbAlign.Controls.Add(this._rbAlignLeftTop);
			resources.ApplyResources(this._gbAlign, "_gbAlign");
			this._gbAlign.Name = "_gbAlign";
			this._gbAlign.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// _spinOffsetY
			// 
			this._spinOffsetY.DecimalPlaces = 2;
			resources.ApplyResources(this._spinOffsetY, "_spinOffsetY");
			this._spinOffsetY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this._spinOffsetY.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
			this._spinOffsetY.Name = "_spinOffsetY";
			this._spinOffsetY.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _spinOffsetX
			// 
			this._spinOffsetX.DecimalPlaces = 2;
			resources.ApplyResources(this._spinOffsetX, "_spinOffsetX");
			this._spinOffsetX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this._spinOffsetX.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
			this._spinOffsetX.Name = "_spinOffsetX";
			this._spinOffsetX.ValueChanged += new System.EventHandler(this.OnDataChanged);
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
			// _rbAlignCenter
			// 
			resources.ApplyResources(this._rbAlignCenter, "_rbAlignCenter");
			this._rbAlignCenter.Name = "_rbAlignCenter";
			this._rbAlignCenter.TabStop = true;
			this._rbAlignCenter.UseVisualStyleBackColor = true;
			this._rbAlignCenter.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbAlignLeftTop
			// 
			resources.ApplyResources(this._rbAlignLeftTop, "_rbAlignLeftTop");
			this._rbAlignLeftTop.Name = "_rbAlignLeftTop";
			this._rbAlignLeftTop.TabStop = true;
			this._rbAlignLeftTop.UseVisualStyleBackColor = true;
			this._rbAlignLeftTop.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// FormStretchSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this._gbAlign);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this._gbStretch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormStretchSettings";
			this.Load += new System.EventHandler(this.FormStretchSettings_Load);
			this._gbStretch.ResumeLayout(false);
			this._gbStretch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinZoomFactor)).EndInit();
			this._gbAlign.ResumeLayout(false);
			this._gbAlign.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetX)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox _gbStretch;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.RadioButton _rbOriginalSize;
		private System.Windows.Forms.RadioButton _rbFitToFill;
		private System.Windows.Forms.GroupBox _gbAlign;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton _rbAlignCenter;
		private System.Windows.Forms.RadioButton _rbAlignLeftTop;
		private System.Windows.Forms.NumericUpDown _spinOffsetY;
		private System.Windows.Forms.NumericUpDown _spinOffsetX;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown _spinZoomFactor;
		private System.Windows.Forms.RadioButton _rbZoom;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
	}
}
