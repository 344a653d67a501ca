namespace minoTec.Controls
{
    partial class UCImageResizeOption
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCImageResizeOption));
            this._rbPercentage = new System.Windows.Forms.RadioButton();
            this._rbPixel = new System.Windows.Forms.RadioButton();
            this._txtHeight = new System.Windows.Forms.TextBox();
            this._lblWidth = new System.Windows.Forms.Label();
            this._lblHeight = new System.Windows.Forms.Label();
            this._txtWidth = new System.Windows.Forms.TextBox();
            this._lblOriginalSize = new System.Windows.Forms.Label();
            this._spinPercentage = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._rbKeepOriginalSize = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this._spinPercentage)).BeginInit();
            this.SuspendLayout();
            // 
            // _rbPercentage
            // 
            resources.ApplyResources(this._rbPercentage, "_rbPercentage");
            this._rbPercentage.Name = "_rbPercentage";
            this._rbPercentage.UseVisualStyleBackColor = true;
            this._rbPercentage.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbPixel
            // 
            resources.ApplyResources(this._rbPixel, "_rbPixel");
            this._rbPixel.Name = "_rbPixel";
            this._rbPixel.UseVisualStyleBackColor = true;
            this._rbPixel.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _txtHeight
            // 
            resources.ApplyResources(this._txtHeight, "_txtHeight");
            this._txtHeight.Name = "_txtHeight";
            this._txtHeight.TextChanged += new System.EventHandler(this.OnResizeImageByPixelChanged);
            // 
            // _lblWidth
            // 
            resources.ApplyResources(this._lblWidth, "_lblWidth");
            this._lblWidth.Name = "_lblWidth";
            // 
            // _lblHeight
            // 
            resources.ApplyResources(this._lblHeight, "_lblHeight");
            this._lblHeight.Name = "_lblHeight";
            // 
            // _txtWidth
            // 
            resources.ApplyResources(this._txtWidth, "_txtWidth");
            this._txtWidth.Name = "_txtWidth";
            this._txtWidth.TextChanged += new System.EventHandler(this.OnResizeImageByPixelChanged);
            // 
            // _lblOriginalSize
            // 
            resources.ApplyResources(this._lblOriginalSize, "_lblOriginalSize");
            this._lblOriginalSize.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._lblOriginalSize.Name = "_lblOriginalSize";
            // 
            // _spinPercentage
            // 
            resources.ApplyResources(this._spinPercentage, "_spinPercentage");
            this._spinPercentage.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._spinPercentage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinPercentage.Name = "_spinPercentage";
            this._spinPercentage.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._spinPercentage.ValueChanged += new System.EventHandler(this._spinPercentage_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // _rbKeepOriginalSize
            // 
            resources.ApplyResources(this._rbKeepOriginalSize, "_rbKeepOriginalSize");
            this._rbKeepOriginalSize.Checked = true;
            this._rbKeepOriginalSize.Name = "_rbKeepOriginalSize";
            this._rbKeepOriginalSize.TabStop = true;
            this._rbKeepOriginalSize.UseVisualStyleBackColor = true;
            this._rbKeepOriginalSize.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // UCImageResizeOption
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._rbKeepOriginalSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._spinPercentage);
            this.Controls.Add(this._lblOriginalSize);
            this.Controls.Add(this._txtWidth);
            this.Controls.Add(this._lblWidth);
            this.Controls.Add(this._lblHeight);
            this.Controls.Add(this._txtHeight);
            this.Controls.Add(this._rbPixel);
            this.Controls.Add(this._rbPercentage);
            this.Name = "UCImageResizeOption";
            this.Load += new System.EventHandler(this.UCImageResizeOption_Load);
            ((System.ComponentModel.ISupportInitialize)(this._spinPercentage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton _rbPercentage;
        private System.Windows.Forms.RadioButton _rbPixel;
        private System.Windows.Forms.TextBox _txtHeight;
        private System.Windows.Forms.Label _lblWidth;
        private System.Windows.Forms.Label _lblHeight;
        private System.Windows.Forms.TextBox _txtWidth;
        private System.Windows.Forms.Label _lblOriginalSize;
        private System.Windows.Forms.NumericUpDown _spinPercentage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton _rbKeepOriginalSize;
    }
}
