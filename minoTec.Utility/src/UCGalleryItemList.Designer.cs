namespace minoTec.Utility {
    partial class UCGalleryItemList {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this._vScrollBar = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // _vScrollBar
            // 
            this._vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this._vScrollBar.Location = new System.Drawing.Point(313, 0);
            this._vScrollBar.Name = "_vScrollBar";
            this._vScrollBar.Size = new System.Drawing.Size(17, 273);
            this._vScrollBar.TabIndex = 2;
            this._vScrollBar.ValueChanged += new System.EventHandler(this._vScrollBar_ValueChanged);
            // 
            // UCGalleryItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._vScrollBar);
            this.DoubleBuffered = true;
            this.Name = "UCGalleryItemList";
            this.Size = new System.Drawing.Size(330, 273);
            this.Load += new System.EventHandler(this.UCGalleryItemList_Load);
            this.SizeChanged += new System.EventHandler(this.UCGalleryItemList_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCGalleryItemList_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UCGalleryItemList_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UCGalleryItemList_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UCGalleryItemList_MouseDoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCGalleryItemList_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.VScrollBar _vScrollBar;
    }
}
