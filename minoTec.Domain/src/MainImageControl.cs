using System;
using minoTec.ImageViewer;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
	#region class MainImageControl
	/// <summary>
	/// Hosts the image view with rulers and a small corner panel showing the current unit.
	/// </summary>
	public class MainImageControl : UserControl
	{
		#region Components-------
		/// <summary>
		/// Gets the pic box control.
		/// </summary>
		/// <value>The pic box control.</value>
		public PicBoxControl PicBoxControl
		{
			get
			{
				return _picBoxControl;
			}
		}
		/// <summary>
		/// Gets the ruler.
		/// </summary>
		/// <value>The ruler.</value>
		public Ruler Ruler
		{
			get
			{
				return _ruler;
			}
		}
		#endregion
		//--------------
		RulerController _rulerController;
		#region -----------properties------
		/// <summary>
		/// Gets or sets a value indicating whether [ruler visible].
		/// </summary>
		/// <value><c>true</c> if [ruler visible]; otherwise, <c>false</c>.</value>
		public bool RulerVisible
		{
			get
			{
				return _rulerController.RulerVisible;
			}
			set
			{
				_rulerController.RulerVisible = value;
				// The unit panel's width follows the ruler, so it must be resized whenever
				// visibility changes.
				UpdateRulerUnitPanelSize();
			}
		}
		/// <summary>
		/// Whether an image is opened in this control.
		/// </summary>
		public bool HasImageOpened
		{
			get
			{
				return _picBoxControl.HasImageOpened;
			}
		}
		#endregion
		#region ---------ctor---------
		public MainImageControl()
		{
			this.InitializeComponent();

			this.InitMembers();
		}
		private void InitMembers()
		{
			// Needs the designer-created ruler and picture box, so it must run after
			// InitializeComponent.
			_rulerController = new RulerController(_ruler, _picBoxControl);
		}
		/// <summary>
		/// Init this instance.
		/// </summary>
		public void Init(VisibilitySettings visibilitySettings)
		{
			_picBoxControl.Init(visibilitySettings);
		}

		#endregion
		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			// don't release pic box resource here
			_picBoxControl.Clear();
			// relase ruler resource here
			_rulerController.Clear();
		}
		#region Event Handlers---------
		/// <summary>
		/// Refreshes the ruler.
		/// </summary>
		public void RefreshRuler()
		{
			_rulerController.RefreshRuler();
		}
		/// <summary>
		/// Updates the picture box position.
		/// </summary>
		public void UpdatePictureBoxPosition()
		{
			_rulerController.UpdatePictureBoxPosition();
			this.UpdateRulerUnitPanelSize();
		}
		#endregion
		//-------------------
		/// <summary>
		/// Applies the layout settings.
		/// </summary>
		/// <param name="data">The data.</param>
		public void ApplyLayoutSettings(Layout data)
		{
			// image viewer
			_picBoxControl.BackGroundColor
				= SimpleColor.ToDotNetColor(data.ImageViewerBGColor);
		}

		/// <summary>
		/// Sets the display unit.
		/// </summary>
		/// <param name="unit">The unit.</param>
		public void SetDisplayUnit(DisplayUnit unit)
		{
			_rulerController.DisplayUnit = unit;
			// Before the handle exists only the unit is stored; the Load handler lays things out
			// later.
			if (this.IsHandleCreated)
			{
				// refresh ruler unit panel
				_pnlRulerUnit.Refresh();
				// refresh ruler
				_rulerController.RefreshRuler();
			}
		}
		/// <summary>
		/// Updates the size of the ruler unit panel.
		/// </summary>
		private void UpdateRulerUnitPanelSize()
		{
			if (this.IsHandleCreated)
			{
				if (_rulerController.RulerVisible)
				{
					// The panel fills the corner to the left of the picture box, whose Left is the
					// vertical ruler's width.
					_pnlRulerUnit.Width = _picBoxControl.Left;
					_pnlRulerUnit.Visible = true;
				}
				else
				{
					_pnlRulerUnit.Visible = false;
				}
			}
		}

		//-------------outter event handlers-------------
		private void MainImageControl_Load(object sender, EventArgs e)
		{
			try
			{
				// The first layout pass runs here because size updates are skipped until the
				// handle exists.
				this.UpdatePictureBoxPosition();
			}
			catch (Exception ex)
			{
				// should never occur
				LogHelper.ShowError(ex);
			}
		}
		/// <summary>
		/// Handles the Paint event of the _pnlRulerUnit control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
		private void _pnlRulerUnit_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// Any drawing error is swallowed so that painting the unit label never brings down
				// the form.
				if (this.IsHandleCreated)
				{
					string unitName = UnitHelper.GetPageUnitShortName(_rulerController.DisplayUnit);
					Rectangle rect = new Rectangle(0, 0, _pnlRulerUnit.Width, _pnlRulerUnit.Height);

					UtilDrawing.DrawTextAtCenter(e.Graphics, rect, _pnlRulerUnit.Font, unitName
						, _ruler.RulerForeColor);

				}
			}
			catch (System.Exception)
			{
				// Never mind
			}
		}
		#region -----Designer Code-----------
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainImageControl));
			this._picBoxControl = new minoTec.ImageViewer.PicBoxControl();
			this._ruler = new minoTec.Controls.Ruler();
			this._panelMain = new System.Windows.Forms.Panel();
			this._pnlRulerUnit = new System.Windows.Forms.Panel();
			this._panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// _picBoxControl
			// 
			resources.ApplyResources(this._picBoxControl, "_picBoxControl");
			this._picBoxControl.BackColor = System.Drawing.Color.White;
			this._picBoxControl.BackGroundColor = System.Drawing.Color.White;
			this._picBoxControl.CurrentCursor = System.Windows.Forms.Cursors.Default;
			this._picBoxControl.CurrentExtent = ((System.Drawing.RectangleF)(resources.GetObject("_picBoxControl.CurrentExtent")));
			this._picBoxControl.FinalImageModifier = null;
			this._picBoxControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this._picBoxControl.Name = "_picBoxControl";
			// 
			// _ruler
			// 
			resources.ApplyResources(this._ruler, "_ruler");
			this._ruler.HasDataSource = false;
			this._ruler.HighLightColor = System.Drawing.Color.Red;
			this._ruler.HorinzontalRulerHeight = 20;
			this._ruler.Name = "_ruler";
			this._ruler.RulerBackColor = System.Drawing.SystemColors.Control;
			this._ruler.RulerForeColor = System.Drawing.Color.DarkGray;
			this._ruler.VerticalRulerWidth = 20;
			// 
			// _panelMain
			// 
			this._panelMain.BackColor = System.Drawing.SystemColors.Control;
			this._panelMain.Controls.Add(this._pnlRulerUnit);
			this._panelMain.Controls.Add(this._picBoxControl);
			this._panelMain.Controls.Add(this._ruler);
			resources.ApplyResources(this._panelMain, "_panelMain");
			this._panelMain.Name = "_panelMain";
			// 
			// _pnlRulerUnit
			// 
			this._pnlRulerUnit.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this._pnlRulerUnit, "_pnlRulerUnit");
			this._pnlRulerUnit.Name = "_pnlRulerUnit";
			this._pnlRulerUnit.Paint += new System.Windows.Forms.PaintEventHandler(this._pnlRulerUnit_Paint);
			// 
			// MainImageControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.Controls.Add(this._panelMain);
			this.Name = "MainImageControl";
			this.Load += new System.EventHandler(this.MainImageControl_Load);
			this._panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private PicBoxControl _picBoxControl;
		private Ruler _ruler;
		private System.Windows.Forms.Panel _panelMain;
		#endregion

		private System.Windows.Forms.Panel _pnlRulerUnit; // ruler unit, for short
	}
	#endregion

}
