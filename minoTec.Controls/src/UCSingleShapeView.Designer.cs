namespace minoTec.Controls
{
    partial class UCSingleShapeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // UCSingleShapeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "UCSingleShapeView";
            this.Size = new System.Drawing.Size(194, 215);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCSingleShapeView_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
