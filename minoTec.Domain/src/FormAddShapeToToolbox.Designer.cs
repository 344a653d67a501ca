namespace minoTec.Domain
{
	partial class FormAddShapeToToolbox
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddShapeToToolbox));
			this.panelBottom = new System.Windows.Forms.Panel();
			this._btnCancel = new System.Windows.Forms.Button();
			this._btnOK = new System.Windows.Forms.Button();
			this._panelMain = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this._gboxCategory = new System.Windows.Forms.GroupBox();
			this._txtNewCategory = new System.Windows.Forms.TextBox();
			this._rbNewCategory = new System.Windows.Forms.RadioButton();
			this._rbExistingCategory = new System.Windows.Forms.RadioButton();
			this._cboxExistingCategory = new System.Windows.Forms.ComboBox();
			this._txtItemName = new System.Windows.Forms.TextBox();
			this.panelBottom.SuspendLayout();
			this._panelMain.SuspendLayout();
			this._gboxCategory.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Controls.Add(this._btnCancel);
			this.panelBottom.Controls.Add(this._btnOK);
			this.panelBottom.Name = "panelBottom";
			// 
			// _btnCancel
			// 
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.UseVisualStyleBackColor = true;
			// 
			// _btnOK
			// 
			resources.ApplyResources(this._btnOK, "_btnOK");
			this._btnOK.Name = "_btnOK";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
			// 
			// _panelMain
			// 
			resources.ApplyResources(this._panelMain, "_panelMain");
			this._panelMain.Controls.Add(this.label5);
			this._panelMain.Controls.Add(this._gboxCategory);
			this._panelMain.Controls.Add(this._txtItemName);
			this._panelMain.Name = "_panelMain";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// _gboxCategory
			// 
			resources.ApplyResources(this._gboxCategory, "_gboxCategory");
			this._gboxCategory.Controls.Add(this._txtNewCategory);
			this._gboxCategory.Controls.Add(this._rbNewCategory);
			this._gboxCategory.Controls.Add(this._rbExistingCategory);
			this._gboxCategory.Controls.Add(this._cboxExistingCategory);
			this._gboxCategory.Name = "_gboxCategory";
			this._gboxCategory.TabStop = false;
			// 
			// _txtNewCategory
			// 
			resources.ApplyResources(this._txtNewCategory, "_txtNewCategory");
			this._txtNewCategory.Name = "_txtNewCategory";
			// 
			// _rbNewCategory
			// 
			resources.ApplyResources(this._rbNewCategory, "_rbNewCategory");
			this._rbNewCategory.Name = "_rbNewCategory";
			this._rbNewCategory.TabStop = true;
			this._rbNewCategory.UseVisualStyleBackColor = true;
			// 
			// _rbExistingCategory
			// 
			resources.ApplyResources(this._rbExistingCategory, "_rbExistingCategory");
			this._rbExistingCategory.Name = "_rbExistingCategory";
			this._rbExistingCategory.TabStop = true;
			this._rbExistingCategory.UseVisualStyleBackColor = true;
			this._rbExistingCategory.CheckedChanged += new System.EventHandler(this.OnCategory_CheckedChanged);
			// 
			// _cboxExistingCategory
			// 
			resources.ApplyResources(this._cboxExistingCategory, "_cboxExistingCategory");
			this._cboxExistingCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cboxExistingCategory.FormattingEnabled = true;
			this._cboxExistingCategory.Name = "_cboxExistingCategory";
			// 
			// _txtItemName
			// 
			resources.ApplyResources(this._txtItemName, "_txtItemName");
			this._txtItemName.Name = "_txtItemName";
			// 
			// FormAddShapeToToolbox
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnCancel;
			this.Controls.Add(this._panelMain);
			this.Controls.Add(this.panelBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddShapeToToolbox";
			this.Load += new System.EventHandler(this.FormAddShapeToToolbox_Load);
			this.panelBottom.ResumeLayout(false);
			this._panelMain.ResumeLayout(false);
			this._panelMain.PerformLayout();
			this._gboxCategory.ResumeLayout(false);
			this._gboxCategory.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.Panel _panelMain;
		private System.Windows.Forms.GroupBox _gboxCategory;
		private System.Windows.Forms.ComboBox _cboxExistingCategory;
		private System.Windows.Forms.TextBox _txtItemName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox _txtNewCategory;
		private System.Windows.Forms.RadioButton _rbNewCategory;
		private System.Windows.Forms.RadioButton _rbExistingCategory;
	}
}
