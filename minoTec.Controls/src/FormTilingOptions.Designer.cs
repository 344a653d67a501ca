namespace minoTec.Controls {
	partial class FormTilingOptions {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTilingOptions));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this._gbMirrorType = new System.Windows.Forms.GroupBox();
			this._rbMirrorBoth = new System.Windows.Forms.RadioButton();
			this._rbMirrorVertical = new System.Windows.Forms.RadioButton();
			this._rbMirrorHorizontal = new System.Windows.Forms.RadioButton();
			this._rbMirrorNone = new System.Windows.Forms.RadioButton();
			this._gbMirrorType.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			// _gbMirrorType
			// 
			resources.ApplyResources(this._gbMirrorType, "_gbMirrorType");
			this._gbMirrorType.Controls.Add(this._rbMirrorBoth);
			this._gbMirrorType.Controls.Add(this._rbMirrorVertical);
			this._gbMirrorType.Controls.Add(this._rbMirrorHorizontal);
			this._gbMirrorType.Controls.Add(this._rbMirrorNone);
			this._gbMirrorType.Name = "_gbMirrorType";
			this._gbMirrorType.TabStop = false;
			// 
			// _rbMirrorBoth
			// 
			resources.ApplyResources(this._rbMirrorBoth, "_rbMirrorBoth");
			this._rbMirrorBoth.Name = "_rbMirrorBoth";
			this._rbMirrorBoth.TabStop = true;
			this._rbMirrorBoth.UseVisualStyleBackColor = true;
			this._rbMirrorBoth.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbMirrorVertical
			// 
			resources.ApplyResources(this._rbMirrorVertical, "_rbMirrorVertical");
			this._rbMirrorVertical.Name = "_rbMirrorVertical";
			this._rbMirrorVertical.TabStop = true;
			this._rbMirrorVertical.UseVisualStyleBackColor = true;
			this._rbMirrorVertical.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbMirrorHorizontal
			// 
			resources.ApplyResources(this._rbMirrorHorizontal, "_rbMirrorHorizontal");
			this._rbMirrorHorizontal.Name = "_rbMirrorHorizontal";
			this._rbMirrorHorizontal.TabStop = true;
			this._rbMirrorHorizontal.UseVisualStyleBackColor = true;
			this._rbMirrorHorizontal.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbMirrorNone
			// 
			resources.ApplyResources(this._rbMirrorNone, "_rbMirrorNone");
			this._rbMirrorNone.Name = "_rbMirrorNone";
			this._rbMirrorNone.TabStop = true;
			this._rbMirrorNone.UseVisualStyleBackColor = true;
			this._rbMirrorNone.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// FormTilingOptions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this._gbMirrorType);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTilingOptions";
			this.Load += new System.EventHandler(this.FormTilingOptions_Load);
			this._gbMirrorType.ResumeLayout(false);
			this._gbMirrorType.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox _gbMirrorType;
		private System.Windows.Forms.RadioButton _rbMirrorBoth;
		private System.Windows.Forms.RadioButton _rbMirrorVertical;
		private System.Windows.Forms.RadioButton _rbMirrorHorizontal;
		private System.Windows.Forms.RadioButton _rbMirrorNone;
	}
}
