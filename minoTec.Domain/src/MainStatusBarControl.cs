/*
 * A status-bar user control whose StatusStrip holds three fixed-width labels and a progress bar
 * that starts hidden, all driven by a StatusBarController. The constructor builds the strip and
 * creates the controller. Init then gives that controller the strip, picture box, image project
 * and ruler settings, and after that UpdateStatusBar refreshes it. ProgressUpdater hands out the
 * same controller object as the progress interface.
 */
namespace minoTec.Domain
{
    using System.Windows.Forms;
    using minoTec.Interface;

    public class MainStatusBarControl : UserControl, IMainStatusBar
    {
        #region Members 
        private StatusBarController _statusBarController; // 状态栏控制
         

        #endregion 

        #region Ctor

        public MainStatusBarControl()
        {
            InitializeComponent();
            // InitMembers is public and creates a new controller each time, so calling it after
            // Init replaces the wired controller with an unwired one.
            InitMembers();
        }

        /// <summary>
        /// ProgressUpdater returns the current controller, so the object it hands out changes if
        /// InitMembers is called again.
        /// </summary>
        public IProgressUpdater ProgressUpdater
        {
            get { return _statusBarController; }
        }

        #endregion

        #region Public Interfaces 

        //--初始化成员变量 
        public void InitMembers()
        {
            _statusBarController = new StatusBarController();
        }
        //--初始化公共接口 
        public void Init(IPicBox picBox, IImageProjectManager imgProject, RulerSettings rulerSettings)
        {
            _statusBarController.Init(
                this._statusStrip,
                picBox, 
                imgProject, 
                rulerSettings);
        }


        public void UpdateStatusBar()
        {
            _statusBarController.Update(); 
        }
        #endregion 

        #region windows 设计器生成代码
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
      

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainStatusBarControl));
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this._statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _statusStrip
            // 
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripProgressBar1});
            this._statusStrip.Location = new System.Drawing.Point(0, 0);
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this._statusStrip.Size = new System.Drawing.Size(694, 25);
            this._statusStrip.TabIndex = 2;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel1.Image")));
            this.toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(120, 20);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel2.Image = global::minoTec.Domain.Properties.Resources.ImageSize;
            this.toolStripStatusLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel2.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(140, 20);
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.Image = global::minoTec.Domain.Properties.Resources.Position;
            this.toolStripStatusLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabel3.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.toolStripStatusLabel3.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(160, 20);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // MainStatusBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._statusStrip);
            this.Name = "MainStatusBarControl";
            this.Size = new System.Drawing.Size(694, 25);
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private StatusStrip _statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripProgressBar toolStripProgressBar1;

        #endregion 
    }
     
}
