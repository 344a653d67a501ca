using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class LineDashEditor
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineDashEditor));
            this.sbarDashPattern = new System.Windows.Forms.HScrollBar();
            this._comboBoxIntervals = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDashOffset = new System.Windows.Forms.Label();
            this._spinDashOffset = new System.Windows.Forms.NumericUpDown();
            this.labelPx = new System.Windows.Forms.Label();
            this._pnlLegendItemSolid = new System.Windows.Forms.Panel();
            this._pnlLegendItemEmpty = new System.Windows.Forms.Panel();
            this._lblLegendItemSolid = new System.Windows.Forms.Label();
            this._lblLegendItemEmpty = new System.Windows.Forms.Label();
            this._ucLineDash = new minoTec.Controls.UCLineDash();
            ((System.ComponentModel.ISupportInitialize)(this._spinDashOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // sbarDashPattern
            // 
            resources.ApplyResources(this.sbarDashPattern, "sbarDashPattern");
            this.sbarDashPattern.Name = "sbarDashPattern";
            // 
            // _comboBoxIntervals
            // 
            resources.ApplyResources(this._comboBoxIntervals, "_comboBoxIntervals");
            this._comboBoxIntervals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxIntervals.Name = "_comboBoxIntervals";
            this._comboBoxIntervals.SelectedIndexChanged += new System.EventHandler(this.comboBoxIntervals_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelDashOffset
            // 
            resources.ApplyResources(this.labelDashOffset, "labelDashOffset");
            this.labelDashOffset.Name = "labelDashOffset";
            // 
            // _spinDashOffset
            // 
            resources.ApplyResources(this._spinDashOffset, "_spinDashOffset");
            this._spinDashOffset.Name = "_spinDashOffset";
            this._spinDashOffset.ValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelPx
            // 
            resources.ApplyResources(this.labelPx, "labelPx");
            this.labelPx.Name = "labelPx";
            // 
            // _pnlLegendItemSolid
            // 
            resources.ApplyResources(this._pnlLegendItemSolid, "_pnlLegendItemSolid");
            this._pnlLegendItemSolid.BackColor = System.Drawing.Color.Black;
            this._pnlLegendItemSolid.Name = "_pnlLegendItemSolid";
            // 
            // _pnlLegendItemEmpty
            // 
            resources.ApplyResources(this._pnlLegendItemEmpty, "_pnlLegendItemEmpty");
            this._pnlLegendItemEmpty.BackColor = System.Drawing.Color.LightGray;
            this._pnlLegendItemEmpty.Name = "_pnlLegendItemEmpty";
            // 
            // _lblLegendItemSolid
            // 
            resources.ApplyResources(this._lblLegendItemSolid, "_lblLegendItemSolid");
            this._lblLegendItemSolid.ForeColor = System.Drawing.SystemColors.GrayText;
            this._lblLegendItemSolid.Name = "_lblLegendItemSolid";
            // 
            // _lblLegendItemEmpty
            // 
            resources.ApplyResources(this._lblLegendItemEmpty, "_lblLegendItemEmpty");
            this._lblLegendItemEmpty.ForeColor = System.Drawing.SystemColors.GrayText;
            this._lblLegendItemEmpty.Name = "_lblLegendItemEmpty";
            // 
            // _ucLineDash
            // 
            resources.ApplyResources(this._ucLineDash, "_ucLineDash");
            this._ucLineDash.IntervalNum = 0;
            this._ucLineDash.IsEnabled = false;
            this._ucLineDash.Name = "_ucLineDash";
            this._ucLineDash.Pattern = "";
            this._ucLineDash.SolidColor = System.Drawing.Color.Black;
            this._ucLineDash.StartBoxIndex = 0;
            this._ucLineDash.VoidColor = System.Drawing.Color.White;
            // 
            // LineDashEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblLegendItemEmpty);
            this.Controls.Add(this._lblLegendItemSolid);
            this.Controls.Add(this._pnlLegendItemEmpty);
            this.Controls.Add(this._pnlLegendItemSolid);
            this.Controls.Add(this.labelPx);
            this.Controls.Add(this._spinDashOffset);
            this.Controls.Add(this.labelDashOffset);
            this.Controls.Add(this._ucLineDash);
            this.Controls.Add(this._comboBoxIntervals);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sbarDashPattern);
            this.Name = "LineDashEditor";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this._spinDashOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.HScrollBar sbarDashPattern;
        private System.Windows.Forms.ComboBox _comboBoxIntervals;
        private System.Windows.Forms.Label label3;
        private UCLineDash _ucLineDash;
        private System.Windows.Forms.Label labelDashOffset;
        private System.Windows.Forms.NumericUpDown _spinDashOffset;
        private DashPtnCtrl _dashCtrl;
        private ComboDropList _comboIntervals;
        private double _dashOffset;
        private System.Windows.Forms.Label labelPx;
        private System.Windows.Forms.Panel _pnlLegendItemSolid;
        private System.Windows.Forms.Panel _pnlLegendItemEmpty;
        private System.Windows.Forms.Label _lblLegendItemSolid;
        private System.Windows.Forms.Label _lblLegendItemEmpty;
    }
}
