namespace minoTec.Controls
{
    partial class UCGradientGallery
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
            this._vScrollBar = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // _vScrollBar
            // 
            this._vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this._vScrollBar.Location = new System.Drawing.Point(280, 0);
            this._vScrollBar.Name = "_vScrollBar";
            this._vScrollBar.Size = new System.Drawing.Size(17, 234);
            this._vScrollBar.TabIndex = 0;
            this._vScrollBar.Visible = false;
            this._vScrollBar.ValueChanged += new System.EventHandler(this._vScrollBar_ValueChanged);
            // 
            // UCGradientGallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._vScrollBar);
            this.DoubleBuffered = true;
            this.Name = "UCGradientGallery";
            this.Size = new System.Drawing.Size(297, 234);
            this.Load += new System.EventHandler(this.UCGradientGallery_Load);
            this.SizeChanged += new System.EventHandler(this.UCGradientGallery_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCGradientGallery_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UCGradientGallery_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UCGradientGallery_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UCGradientGallery_MouseDoubleClick);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.VScrollBar _vScrollBar;
    }
}
