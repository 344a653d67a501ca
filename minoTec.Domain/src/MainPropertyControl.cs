/*
 * A WinForms user control that stacks text, fill, line and font settings panels under a title bar
 * and an overview panel, with a splitter between the settings and the overview. The constructor
 * builds the layout and attaches the close-button helper and its tooltip. Init must run before
 * UpdateControlStatus, because it creates the PropertyController that works on the four settings
 * controls and the file service. Requests to close leave the control as events: AskToClose always
 * carries DialogResult.OK, and the overview's context menu raises AskToCloseOverview only while
 * the overview panel is visible.
 */
namespace minoTec.Domain
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using minoTec.Controls;
    using minoTec.Editor;
    using minoTec.Interface;
    using minoTec.Utility;

    public class MainPropertyControl : UserControl, IMainProperty
    {

        // ============================================================================
        
        #region Members 


        //# 关闭 按钮组合
        private CloseButton _closeButton;
 
        //# 属性控制器        
        private PropertyController _controller; 

        private IFileService _service;

        #endregion 

        // ============================================================================

        #region Ctors

         


        public MainPropertyControl()
		{
			InitializeComponent();
         
			// This must come after InitializeComponent, because the picture box handed to the
			// helper is created there.
			_closeButton = new CloseButton(this, pictureBoxButtonClose);
			
			// With UserPaint set, the control paints itself; DoubleBuffered is already turned on
			// in InitializeComponent.
			this.SetStyle(ControlStyles.UserPaint, true);
             _toolTip.SetToolTip(this.pictureBoxButtonClose, Properties.Resources.PropertyControl_Close );                
		}
      
        #endregion

        // ============================================================================

        #region Public Interfaces 

        /// <summary>
        /// 在初始化实例时调用. 初始化所有组件,
        /// 订阅事件.
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="picDoc"></param>
        /// <param name="dialogFactory"></param>
        /// <param name="edtController"></param>
        /// <param name="service"></param>
        public void Init(IPicBox picBox, IPicDocument picDoc, IDialogFactory dialogFactory, IEditController edtController, 
            IFileService service, IDashCollections dashCollections, ISpecialCharSymbolSettings specialCharSymbols,
            IStyleItemCollection lineArrowHeads, ILineStyleCollection lineStyles )
		{
            // The service is stored first because the controller constructor below reads it from
            // this field.
            _service = service;

            overviewControl.Init(picBox, picDoc, edtController);

            //控制器
            _controller = new PropertyController(_service, fontSettingsControl, lineSettingsControl, fillSettingsControl, textSettingsControl);
            // _controller is only assigned in Init, so UpdateControlStatus depends on Init having
            // run first.
            _controller.Init(edtController);
         
           
            // The message center comes from the SystemEnv singleton rather than from a parameter.
            lineSettingsControl.Init(SystemEnv.GetInstance().MessageCenter, dialogFactory, picDoc, dashCollections, lineArrowHeads, lineStyles);
            textSettingsControl.Init(specialCharSymbols);
            fontSettingsControl.RefreshFontItems();
		}

        /// <summary>
        /// Repeats the text-settings call made in Init, so the symbol set can be replaced after
        /// start-up.
        /// </summary>
        public void UpdateControlWithSpecialChars(ISpecialCharSymbolSettings specialCharSymbols)
        {
            textSettingsControl.Init(specialCharSymbols);
        }


        public void UpdateControlWithCurrentOptions()
        {
            lineSettingsControl.UpdateWithCurrentSettings();
        }

        /// <summary>
        /// Updates the controls status.
        /// Note:在属性框显示时调用
        /// </summary>
        public void UpdateControlStatus()
        {
            _controller.UpdateControlStatus();
        }
        

       #region IOverview interface

        /// <summary>
        /// Negative heights are dropped silently: setting -5 while the panel is 120 high leaves it
        /// at 120, while 0 is accepted.
        /// </summary>
        public int OverviewBoxHeight //overviewbox height
        {
            get { return panelOverview.Height; }
            set
            {
                //-- validate.
                if (value < 0)
                    return;

                panelOverview.Height = value;
            }
        }
        public bool OverviewVisible
        {
            get { return panelOverview.Visible; }
            set
            {
                panelOverview.Visible = value;
            }
        }
       

        #endregion 

        public event AskToCloseEventHandler AskToClose;

        /// <summary>
        /// The event is raised only when there are subscribers.
        /// </summary>
        public void FireEvent_AskToClose()
        {
            if (this.AskToClose != null)
            {
                this.AskToClose(this, new AskToCloseEventArgs(DialogResult.OK));
            }
        }


        #endregion

        // ============================================================================
 
        #region Message handler

        private void _menuItemClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The close item does nothing while the overview is hidden; any exception from the
                // handlers is reported through LogHelper instead of leaving the click handler.
                if( panelOverview.Visible ) 
                    FireEvent_AskToCloseOverview();
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex) ;
            }
        }

      #endregion

		
		#region Paint
		private Color _crBorder = Color.FromArgb(176, 176, 176);

		#endregion 

        // ============================================================================

        #region Text Params 



        public event EventHandler AskToCloseOverview; 
        /// <summary>
        /// Raised by the overview context menu's close item; subscribers decide what closing the
        /// overview does.
        /// </summary>
        public void FireEvent_AskToCloseOverview()
        {
            if (this.AskToCloseOverview != null)
            {
                this.AskToCloseOverview(this, new EventArgs());
            }
        }



        /// <summary>
        /// Only forwards to the overview control's Redraw; no other state changes.
        /// </summary>
        public void RefreshOverviewImage()
        {
            overviewControl.Redraw(false); 
        }

        #endregion

		// ============================================================================
        #region Windows 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip and the context menu, because both were created with
            // this.components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most positions, sizes and docking come from the resource file through ApplyResources, so
        /// layout changes belong there rather than in this method.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPropertyControl));
            this._panelMain = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            this.textSettingsControl = new minoTec.Controls.TextSettingsControl();
            this.fillSettingsControl = new minoTec.Controls.FillSettingsControl();
            this.lineSettingsControl = new minoTec.Controls.LineSettingsControl();
            this.fontSettingsControl = new minoTec.Controls.FontSettingsControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelOverview = new System.Windows.Forms.Panel();
            this.overviewControl = new minoTec.Controls.OverviewControl();
            this._menuOverview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this._panelTitle = new System.Windows.Forms.Panel();
            this._labelName = new System.Windows.Forms.Label();
            this.panelButtonClose = new System.Windows.Forms.Panel();
            this.pictureBoxButtonClose = new System.Windows.Forms.PictureBox();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._panelMain.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panelOverview.SuspendLayout();
            this._menuOverview.SuspendLayout();
            this._panelTitle.SuspendLayout();
            this.panelButtonClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonClose)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelMain
            // 
            this._panelMain.BackColor = System.Drawing.Color.Transparent;
            this._panelMain.Controls.Add(this.panelBody);
            this._panelMain.Controls.Add(this.splitter1);
            this._panelMain.Controls.Add(this.panelOverview);
            this._panelMain.Controls.Add(this._panelTitle);
            resources.ApplyResources(this._panelMain, "_panelMain");
            this._panelMain.Name = "_panelMain";
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.Color.White;
            this.panelBody.Controls.Add(this.textSettingsControl);
            this.panelBody.Controls.Add(this.fillSettingsControl);
            this.panelBody.Controls.Add(this.lineSettingsControl);
            this.panelBody.Controls.Add(this.fontSettingsControl);
            resources.ApplyResources(this.panelBody, "panelBody");
            this.panelBody.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelBody.Name = "panelBody";
            // 
            // textSettingsControl
            // 
            resources.ApplyResources(this.textSettingsControl, "textSettingsControl");
            this.textSettingsControl.IsDirty = false;
            this.textSettingsControl.Name = "textSettingsControl";
            // 
            // fillSettingsControl
            // 
            resources.ApplyResources(this.fillSettingsControl, "fillSettingsControl");
            this.fillSettingsControl.IsDirty = false;
            this.fillSettingsControl.Name = "fillSettingsControl";
            // 
            // lineSettingsControl
            // 
            resources.ApplyResources(this.lineSettingsControl, "lineSettingsControl");
            this.lineSettingsControl.IsDirty = false;
            this.lineSettingsControl.Name = "lineSettingsControl";
            // 
            // fontSettingsControl
            // 
            this.fontSettingsControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.fontSettingsControl, "fontSettingsControl");
            this.fontSettingsControl.IsDirty = false;
            this.fontSettingsControl.Name = "fontSettingsControl";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panelOverview
            // 
            this.panelOverview.BackColor = System.Drawing.SystemColors.Control;
            this.panelOverview.Controls.Add(this.overviewControl);
            resources.ApplyResources(this.panelOverview, "panelOverview");
            this.panelOverview.Name = "panelOverview";
            // 
            // overviewControl
            // 
            this.overviewControl.BackColor = System.Drawing.SystemColors.Window;
            this.overviewControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.overviewControl.ContextMenuStrip = this._menuOverview;
            resources.ApplyResources(this.overviewControl, "overviewControl");
            this.overviewControl.Name = "overviewControl";
            // 
            // _menuOverview
            // 
            this._menuOverview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemClose});
            this._menuOverview.Name = "_menuOverview";
            resources.ApplyResources(this._menuOverview, "_menuOverview");
            // 
            // _menuItemClose
            // 
            this._menuItemClose.Image = global::minoTec.Domain.Properties.Resources.CloseHighLight;
            resources.ApplyResources(this._menuItemClose, "_menuItemClose");
            this._menuItemClose.Name = "_menuItemClose";
            this._menuItemClose.Click += new System.EventHandler(this._menuItemClose_Click);
            // 
            // _panelTitle
            // 
            this._panelTitle.BackColor = System.Drawing.Color.DarkGray;
            this._panelTitle.Controls.Add(this._labelName);
            this._panelTitle.Controls.Add(this.panelButtonClose);
            resources.ApplyResources(this._panelTitle, "_panelTitle");
            this._panelTitle.ForeColor = System.Drawing.Color.White;
            this._panelTitle.Name = "_panelTitle";
            // 
            // _labelName
            // 
            resources.ApplyResources(this._labelName, "_labelName");
            this._labelName.ForeColor = System.Drawing.Color.White;
            this._labelName.Name = "_labelName";
            // 
            // panelButtonClose
            // 
            this.panelButtonClose.Controls.Add(this.pictureBoxButtonClose);
            resources.ApplyResources(this.panelButtonClose, "panelButtonClose");
            this.panelButtonClose.Name = "panelButtonClose";
            // 
            // pictureBoxButtonClose
            // 
            this.pictureBoxButtonClose.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxButtonClose, "pictureBoxButtonClose");
            this.pictureBoxButtonClose.Name = "pictureBoxButtonClose";
            this.pictureBoxButtonClose.TabStop = false;
            // 
            // MainPropertyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this._panelMain);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Name = "MainPropertyControl";
            this._panelMain.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panelOverview.ResumeLayout(false);
            this._menuOverview.ResumeLayout(false);
            this._panelTitle.ResumeLayout(false);
            this._panelTitle.PerformLayout();
            this.panelButtonClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxButtonClose)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Panel _panelMain;
        private System.ComponentModel.IContainer components;
        private Panel panelBody;
        private Splitter splitter1;
        private Panel panelOverview; 
        private LineSettingsControl lineSettingsControl;
        private FillSettingsControl fillSettingsControl; 
        private FontSettingsControl fontSettingsControl; 
        private OverviewControl overviewControl;
        private ToolTip _toolTip; 
        private Panel _panelTitle;
        private Label _labelName; 
        private Panel panelButtonClose;
        private PictureBox pictureBoxButtonClose;
        private TextSettingsControl textSettingsControl;
        private ContextMenuStrip _menuOverview;
        private ToolStripMenuItem _menuItemClose;
    }

}
