namespace minoTec.ImageViewer
{
	partial class PicBoxControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this._imgDisp != null)
				{
					this._imgDisp.Dispose();
					this._imgDisp = null;
				}
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PicBoxControl));
			this._panelBase = new System.Windows.Forms.Panel();
			this._imageControl = new ImageControl();
			this._vScrollBar = new System.Windows.Forms.VScrollBar();
			this._hScrollBarImageCtrl = new HScrollBarImageControl();
			this._panelBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panelBase
			// 
			this._panelBase.Controls.Add(this._imageControl);
			this._panelBase.Controls.Add(this._vScrollBar);
			this._panelBase.Controls.Add(this._hScrollBarImageCtrl);
			resources.ApplyResources(this._panelBase, "_panelBase");
			this._panelBase.Name = "_panelBase";
			// 
			// _imageControl
			// 
			this._imageControl.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this._imageControl, "_imageControl");
			this._imageControl.Name = "_imageControl";
			this._imageControl.Paint += new System.Windows.Forms.PaintEventHandler(this.OnImageControl_Paint);
			this._imageControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnImageControl_MouseDoubleClick);
			this._imageControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnImageControl_MouseDown);
			this._imageControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnImageControl_MouseMove);
			this._imageControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnImageControl_MouseUp);
			// 
			// _vScrollBar
			// 
			resources.ApplyResources(this._vScrollBar, "_vScrollBar");
			this._vScrollBar.Name = "_vScrollBar";
			// 
			// _hScrollBarImageCtrl
			// 
			resources.ApplyResources(this._hScrollBarImageCtrl, "_hScrollBarImageCtrl");
			this._hScrollBarImageCtrl.LargeChange = 10;
			this._hScrollBarImageCtrl.Maximum = 100;
			this._hScrollBarImageCtrl.Minimum = 0;
			this._hScrollBarImageCtrl.Name = "_hScrollBarImageCtrl";
			this._hScrollBarImageCtrl.Value = 0;
			// 
			// PicBoxControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Controls.Add(this._panelBase);
			this.Name = "PicBoxControl";
			this.Resize += new System.EventHandler(this.PicBoxControl_Resize);
			this._panelBase.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel _panelBase;
		private ImageControl _imageControl;
		private System.Windows.Forms.VScrollBar _vScrollBar;
		private HScrollBarImageControl _hScrollBarImageCtrl;
	}
}
