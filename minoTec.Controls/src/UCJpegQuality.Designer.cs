using minoTec.Interface;
using minoTec.Utility;
namespace minoTec.Controls {
    partial class UCJpegQuality {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 滑动条
        /// </summary>
        private minoTec.Utility.CustomSlider _sliderJpegQuality;
        /// <summary>
        /// 标签
        /// </summary>
        private System.Windows.Forms.Label _lblQuality;
        /// <summary>
        /// 左边较低值的标签
        /// </summary>
        private System.Windows.Forms.Label _lblLow;
        /// <summary>
        /// 右边较高值标签
        /// </summary>
        private System.Windows.Forms.Label _lblHigh;
        /// <summary>
        /// 用来存放文本的面板
        /// </summary>
        private System.Windows.Forms.Panel _pnlText;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCJpegQuality));
            this._lblQuality = new System.Windows.Forms.Label();
            this._lblLow = new System.Windows.Forms.Label();
            this._lblHigh = new System.Windows.Forms.Label();
            this._pnlText = new System.Windows.Forms.Panel();
            this._sliderJpegQuality = new minoTec.Utility.CustomSlider();
            this._pnlText.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblQuality
            // 
            resources.ApplyResources(this._lblQuality, "_lblQuality");
            this._lblQuality.Name = "_lblQuality";
            // 
            // _lblLow
            // 
            resources.ApplyResources(this._lblLow, "_lblLow");
            this._lblLow.Name = "_lblLow";
            // 
            // _lblHigh
            // 
            resources.ApplyResources(this._lblHigh, "_lblHigh");
            this._lblHigh.Name = "_lblHigh";
            // 
            // _pnlText
            // 
            this._pnlText.Controls.Add(this._lblHigh);
            this._pnlText.Controls.Add(this._lblQuality);
            this._pnlText.Controls.Add(this._lblLow);
            resources.ApplyResources(this._pnlText, "_pnlText");
            this._pnlText.Name = "_pnlText";
            // 
            // _sliderJpegQuality
            // 
            this._sliderJpegQuality.AdjustPointerPosition = -8;
            this._sliderJpegQuality.ContentPainter = null;
            this._sliderJpegQuality.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this._sliderJpegQuality, "_sliderJpegQuality");
            this._sliderJpegQuality.MaxValue = 100;
            this._sliderJpegQuality.MinValue = 0;
            this._sliderJpegQuality.Name = "_sliderJpegQuality";
            this._sliderJpegQuality.SlideBarPadding = new System.Windows.Forms.Padding(6, -6, 6, 14);
            this._sliderJpegQuality.Value = 0;
            this._sliderJpegQuality.DataChanged += new System.EventHandler(this._sliderJpegQuality_DataChanged);
            // 
            // UCJpegQuality
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._sliderJpegQuality);
            this.Controls.Add(this._pnlText);
            this.Name = "UCJpegQuality";
            this.Load += new System.EventHandler(this.UCJpegQuality_Load);
            this.PaddingChanged += new System.EventHandler(this.UCJpegQuality_PaddingChanged);
            this.Resize += new System.EventHandler(this.UCJpegQuality_Resize);
            this._pnlText.ResumeLayout(false);
            this._pnlText.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
