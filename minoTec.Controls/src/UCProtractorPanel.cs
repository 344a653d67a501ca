/*
 * Shows a magnified view of the image around the cursor together with a formatted angle value.
 * Init hands the bitmap provider to the embedded magnifier, and SetMousePosition and
 * SetScreenPixelZoomSize pass cursor and zoom changes straight to it. SetData stores the angle and
 * rewrites the angle label. The Load handler rewrites the label as well.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
	public class UCProtractorPanel : System.Windows.Forms.UserControl, IScreenOperationInfoPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel _pnlBottom;
		private System.Windows.Forms.Label _lblAngleValue;
		private System.Windows.Forms.Label _lblAngle;
		private System.Windows.Forms.Panel _pnlTitle;
		private System.Windows.Forms.Label _lblTitle;
		private System.Windows.Forms.Panel _pnlMain;
		private System.Windows.Forms.Panel _pnlImagePixels;
		private UCImageMagnifier _ucImageMagnifier;
		/// <summary>
		/// Last angle given to SetData. It stays 0 until then, so on Load the label shows the
		/// formatted zero angle.
		/// </summary>
		private double _angle;
		
		public UCProtractorPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Init(IBitmapProvider bmpProvider)
		{
			_ucImageMagnifier.Init(bmpProvider);
		}

		public void SetMousePosition(int xMouse, int yMouse)
		{
			_ucImageMagnifier.SetCurrentCursorPosition(xMouse, yMouse);
		}

		public void SetData(double angle)
		{
			_angle = angle;

			UpdateUI();
		}

		public void SetScreenPixelZoomSize(int size)
		{
			// Overrides the PixelSize of 10 that InitializeComponent gives the magnifier.
			_ucImageMagnifier.PixelSize = size;
		}

		private void UpdateUI()
		{
			_lblAngleValue.Text = UnitValueDisplayer.ConstructAngleText(_angle);
		}

		private void UCProtractorPanel_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Errors while formatting are shown through LogHelper instead of escaping the Load
				// event.
				UpdateUI();
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCProtractorPanel));
			this._pnlBottom = new System.Windows.Forms.Panel();
			this._lblAngleValue = new System.Windows.Forms.Label();
			this._lblAngle = new System.Windows.Forms.Label();
			this._pnlTitle = new System.Windows.Forms.Panel();
			this._lblTitle = new System.Windows.Forms.Label();
			this._pnlMain = new System.Windows.Forms.Panel();
			this._pnlImagePixels = new System.Windows.Forms.Panel();
			this._ucImageMagnifier = new UCImageMagnifier();
			this._pnlBottom.SuspendLayout();
			this._pnlTitle.SuspendLayout();
			this._pnlMain.SuspendLayout();
			this._pnlImagePixels.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlBottom
			// 
			this._pnlBottom.Controls.Add(this._lblAngleValue);
			this._pnlBottom.Controls.Add(this._lblAngle);
			resources.ApplyResources(this._pnlBottom, "_pnlBottom");
			this._pnlBottom.Name = "_pnlBottom";
			// 
			// _lblAngleValue
			// 
			resources.ApplyResources(this._lblAngleValue, "_lblAngleValue");
			this._lblAngleValue.Name = "_lblAngleValue";
			// 
			// _lblAngle
			// 
			resources.ApplyResources(this._lblAngle, "_lblAngle");
			this._lblAngle.Name = "_lblAngle";
			// 
			// _pnlTitle
			// 
			this._pnlTitle.Controls.Add(this._lblTitle);
			resources.ApplyResources(this._pnlTitle, "_pnlTitle");
			this._pnlTitle.Name = "_pnlTitle";
			// 
			// _lblTitle
			// 
			resources.ApplyResources(this._lblTitle, "_lblTitle");
			this._lblTitle.Name = "_lblTitle";
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this._pnlImagePixels);
			resources.ApplyResources(this._pnlMain, "_pnlMain");
			this._pnlMain.Name = "_pnlMain";
			// 
			// _pnlImagePixels
			// 
			this._pnlImagePixels.BackColor = System.Drawing.Color.DarkGray;
			this._pnlImagePixels.Controls.Add(this._ucImageMagnifier);
			resources.ApplyResources(this._pnlImagePixels, "_pnlImagePixels");
			this._pnlImagePixels.Name = "_pnlImagePixels";
			// 
			// _ucImageMagnifier
			// 
			this._ucImageMagnifier.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			resources.ApplyResources(this._ucImageMagnifier, "_ucImageMagnifier");
			this._ucImageMagnifier.Name = "_ucImageMagnifier";
			this._ucImageMagnifier.PixelSize = 10;
			// 
			// UCProtractorPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this._pnlMain);
			this.Controls.Add(this._pnlTitle);
			this.Controls.Add(this._pnlBottom);
			this.Name = "UCProtractorPanel";
			this.Load += new System.EventHandler(this.UCProtractorPanel_Load);
			this._pnlBottom.ResumeLayout(false);
			this._pnlBottom.PerformLayout();
			this._pnlTitle.ResumeLayout(false);
			this._pnlTitle.PerformLayout();
			this._pnlMain.ResumeLayout(false);
			this._pnlImagePixels.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
