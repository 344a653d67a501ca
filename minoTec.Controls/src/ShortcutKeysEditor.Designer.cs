namespace minoTec.Controls
{
    partial class ShortcutKeysEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutKeysEditor));
            this.chboxControl = new System.Windows.Forms.CheckBox();
            this.chboxShift = new System.Windows.Forms.CheckBox();
            this.chboxAlt = new System.Windows.Forms.CheckBox();
            this.lblKeys = new System.Windows.Forms.Label();
            this.cboxKeys = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblModifiers = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chboxControl
            // 
            resources.ApplyResources(this.chboxControl, "chboxControl");
            this.chboxControl.Name = "chboxControl";
            this.chboxControl.UseVisualStyleBackColor = true;
            this.chboxControl.CheckedChanged += new System.EventHandler(this.OnControlStatusChanged);
            // 
            // chboxShift
            // 
            resources.ApplyResources(this.chboxShift, "chboxShift");
            this.chboxShift.Name = "chboxShift";
            this.chboxShift.UseVisualStyleBackColor = true;
            this.chboxShift.CheckedChanged += new System.EventHandler(this.OnControlStatusChanged);
            // 
            // chboxAlt
            // 
            resources.ApplyResources(this.chboxAlt, "chboxAlt");
            this.chboxAlt.Name = "chboxAlt";
            this.chboxAlt.UseVisualStyleBackColor = true;
            this.chboxAlt.CheckedChanged += new System.EventHandler(this.OnControlStatusChanged);
            // 
            // lblKeys
            // 
            resources.ApplyResources(this.lblKeys, "lblKeys");
            this.lblKeys.Name = "lblKeys";
            // 
            // cboxKeys
            // 
            this.cboxKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxKeys.FormattingEnabled = true;
            resources.ApplyResources(this.cboxKeys, "cboxKeys");
            this.cboxKeys.Name = "cboxKeys";
            this.cboxKeys.SelectedIndexChanged += new System.EventHandler(this.OnControlStatusChanged);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblModifiers
            // 
            resources.ApplyResources(this.lblModifiers, "lblModifiers");
            this.lblModifiers.Name = "lblModifiers";
            // 
            // ShortcutKeysEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblModifiers);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.cboxKeys);
            this.Controls.Add(this.lblKeys);
            this.Controls.Add(this.chboxAlt);
            this.Controls.Add(this.chboxShift);
            this.Controls.Add(this.chboxControl);
            this.Name = "ShortcutKeysEditor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chboxControl;
        private System.Windows.Forms.CheckBox chboxShift;
        private System.Windows.Forms.CheckBox chboxAlt;
        private System.Windows.Forms.Label lblKeys;
        private System.Windows.Forms.ComboBox cboxKeys;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblModifiers;
    }
}
