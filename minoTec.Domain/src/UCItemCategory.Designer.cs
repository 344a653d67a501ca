namespace minoTec.Domain
{
    partial class UCItemCategory
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label label1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCItemCategory));
            this._txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            this._txtName.TextChanged += new System.EventHandler(this._txtName_TextChanged);
            this._txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtName_KeyDown);
            this._txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtName_KeyPress);
            this._txtName.Leave += new System.EventHandler(this._txtName_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // UCItemCategory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._txtName);
            this.Controls.Add(this.label1);
            this.Name = "UCItemCategory";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
