namespace minoTec.Controls
{
    partial class UCImageMagnifier
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCImageMagnifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "UCImageMagnifier";
            this.Load += new System.EventHandler(this.UCImageMagnifier_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCImageMagnifier_Paint);
            this.Resize += new System.EventHandler(this.UCImageMagnifier_Resize);
            this.ResumeLayout(false);
        }
    }
}
