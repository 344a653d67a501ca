namespace minoTec.Utility
{
    partial class FirstLineIndentControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstLineIndentControl));
            this._lblIndent = new System.Windows.Forms.Label();
            this._spinIndent = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this._cboxIncludeFirstParagraph = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._spinIndent)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblIndent
            // 
            resources.ApplyResources(this._lblIndent, "_lblIndent");
            this._lblIndent.Name = "_lblIndent";
            // 
            // _spinIndent
            // 
            resources.ApplyResources(this._spinIndent, "_spinIndent");
            this._spinIndent.DecimalPlaces = 2;
            this._spinIndent.Name = "_spinIndent";
            this._spinIndent.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _cboxIncludeFirstParagraph
            // 
            resources.ApplyResources(this._cboxIncludeFirstParagraph, "_cboxIncludeFirstParagraph");
            this._cboxIncludeFirstParagraph.Name = "_cboxIncludeFirstParagraph";
            this._cboxIncludeFirstParagraph.UseVisualStyleBackColor = true;
            this._cboxIncludeFirstParagraph.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // FirstLineIndentControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cboxIncludeFirstParagraph);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._spinIndent);
            this.Controls.Add(this._lblIndent);
            this.Name = "FirstLineIndentControl";
            this.Load += new System.EventHandler(this.FirstLineIndentControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._spinIndent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _lblIndent;
        private System.Windows.Forms.NumericUpDown _spinIndent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _cboxIncludeFirstParagraph;
    }
}
