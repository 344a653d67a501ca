namespace minoTec.Controls.Common.HintsControl
{
    partial class HintsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HintsControl));
            this._pnlBG = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this._txtBox = new System.Windows.Forms.TextBox();
            this._pnlLeft = new System.Windows.Forms.Panel();
            this._picHint = new System.Windows.Forms.PictureBox();
            this._pnlBG.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this._pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picHint)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlBG
            // 
            this._pnlBG.Controls.Add(this.pnlInfo);
            this._pnlBG.Controls.Add(this._pnlLeft);
            this._pnlBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlBG.Location = new System.Drawing.Point(0, 0);
            this._pnlBG.Name = "_pnlBG";
            this._pnlBG.Size = new System.Drawing.Size(427, 71);
            this._pnlBG.TabIndex = 6;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this._txtBox);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(22, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Padding = new System.Windows.Forms.Padding(4, 2, 2, 4);
            this.pnlInfo.Size = new System.Drawing.Size(405, 71);
            this.pnlInfo.TabIndex = 1;
            // 
            // _txtBox
            // 
            this._txtBox.BackColor = System.Drawing.SystemColors.Control;
            this._txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtBox.Enabled = false;
            this._txtBox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this._txtBox.Location = new System.Drawing.Point(4, 2);
            this._txtBox.Multiline = true;
            this._txtBox.Name = "_txtBox";
            this._txtBox.ReadOnly = true;
            this._txtBox.Size = new System.Drawing.Size(399, 65);
            this._txtBox.TabIndex = 0;
            this._txtBox.TabStop = false;
            // 
            // _pnlLeft
            // 
            this._pnlLeft.Controls.Add(this._picHint);
            this._pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlLeft.Location = new System.Drawing.Point(0, 0);
            this._pnlLeft.Name = "_pnlLeft";
            this._pnlLeft.Padding = new System.Windows.Forms.Padding(2, 4, 0, 0);
            this._pnlLeft.Size = new System.Drawing.Size(22, 71);
            this._pnlLeft.TabIndex = 2;
            // 
            // _picHint
            // 
            this._picHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this._picHint.Image = ((System.Drawing.Image)(resources.GetObject("_picHint.Image")));
            this._picHint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._picHint.Location = new System.Drawing.Point(2, 4);
            this._picHint.Name = "_picHint";
            this._picHint.Size = new System.Drawing.Size(20, 67);
            this._picHint.TabIndex = 0;
            this._picHint.TabStop = false;
            // 
            // HintsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlBG);
            this.Name = "HintsControl";
            this.Size = new System.Drawing.Size(427, 71);
            this._pnlBG.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this._pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._picHint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pnlBG;
        private System.Windows.Forms.PictureBox _picHint;
        private System.Windows.Forms.Panel _pnlLeft;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.TextBox _txtBox;
    }
}
