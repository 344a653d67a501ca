using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls;
using System.ComponentModel;
using System.Resources;

namespace minoTec.Domain
{
    partial class FormScreenCaptureRegion
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_bmpProvider != null)
                {
                    _bmpProvider.Dispose();
                    _bmpProvider = null;
                }
                _bmpPaint?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScreenCaptureRegion));
            this._ucImageMagnifier = new minoTec.Controls.UCImageMagnifier();
            this.SuspendLayout();
            // 
            // _ucImageMagnifier
            // 
            this._ucImageMagnifier.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._ucImageMagnifier, "_ucImageMagnifier");
            this._ucImageMagnifier.Name = "_ucImageMagnifier";
            this._ucImageMagnifier.PixelSize = 10;
            // 
            // FormScreenCaptureRegion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this._ucImageMagnifier);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormScreenCaptureRegion";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormScreenCaptureRegion_FormClosed);
            this.Load += new System.EventHandler(this.FormScreenCaptureRegion_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormScreenCaptureRegion_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormScreenCaptureRegion_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormScreenCaptureRegion_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormScreenCaptureRegion_MouseMove);
            this.ResumeLayout(false);
        }
        #endregion

        UCImageMagnifier _ucImageMagnifier;
    }
}
