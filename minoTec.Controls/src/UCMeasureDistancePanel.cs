/*
 * Shows a pixel measurement in a user control, with a magnifier beside the labels. The host pushes
 * the measured horizontal and vertical distances through SetData and the pointer position through
 * SetMousePosition. Both methods store the values in fields and rebuild the two bottom labels
 * through UpdateUI. Init must first bind the embedded magnifier to a bitmap provider so it can
 * fetch pixels. SetScreenPixelZoomSize changes the magnifier's zoom. The Load handler fills the
 * labels once, so before any data arrives the size label is empty and the position shows zero
 * coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// UI control for displaying image measured distance values. Implemented as `IScreenOperationInfoPanel`.
    /// Shows horizontal and vertical distances, current mouse position, and a magnifier panel.
    /// </summary>
    public class UCMeasureDistancePanel : UserControl, IScreenOperationInfoPanel
    {
        #region fields and properties

        /// <summary>
        /// Horizontal distance in pixels.
        /// </summary>
        private int _horizontalDistance;

        /// <summary>
        /// Vertical distance in pixels.
        /// </summary>
        private int _verticalDistance;

        /// <summary>
        /// Current mouse X coordinate.
        /// </summary>
        private int _xMouse;

        /// <summary>
        /// Current mouse Y coordinate.
        /// </summary>
        private int _yMouse;

        #endregion fields and properties

        #region Constructor

        /// <summary>
        /// Construction method. Initializes controls.
        /// </summary>
        public UCMeasureDistancePanel()
        {
            // Creates the panels, labels and magnifier; it must run before Init or any setter,
            // because they all use _ucImageMagnifier and the labels.
            InitializeComponent();
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Binds the magnifier to the image-bitmap provider so it can fetch pixels. 
        /// </summary>
        /// <param name="bmpProvider"></param>
        public void Init(IBitmapProvider bmpProvider)
        {
            _ucImageMagnifier.Init(bmpProvider);
        }

        /// <summary>
        /// Updates current mouse coordinates and refreshes the magnifier.
        /// </summary>
        /// <param name="xMouse"></param>
        /// <param name="yMouse"></param>
        public void SetMousePosition(int xMouse, int yMouse)
        {
            _xMouse = xMouse;
            _yMouse = yMouse;

            // The magnifier gets the same coordinates as the position label, so the magnified area
            // and the shown position stay in step.
            _ucImageMagnifier.SetCurrentCursorPosition(xMouse, yMouse);
            UpdateUI();
        }

        /// <summary>
        /// Sets the horizontal and vertical distances to display.
        /// </summary>
        /// <param name="horizontalDistance"></param>
        /// <param name="verticalDistance"></param>
        public void SetData(int horizontalDistance, int verticalDistance)
        {
            _horizontalDistance = horizontalDistance;
            _verticalDistance = verticalDistance;

            UpdateUI();
        }

        public void SetScreenPixelZoomSize(int size)
        {
            // The size goes to the magnifier's PixelSize unchecked; InitializeComponent starts it
            // at 10.
            _ucImageMagnifier.PixelSize = size;
        }

        #endregion Public methods

        #region Event handlers

        /// <summary>
        /// Updates distance and position labels.
        /// </summary>
        private void UpdateUI()
        {
            const string unit = " px";

            // The size label is blanked only when both distances are zero or negative. For example
            // (0, 0) gives an empty label, while (0, 15) is still formatted, so a purely vertical
            // measurement is shown.
            if (_horizontalDistance <= 0 && _verticalDistance <= 0)
            {
                _lblSize.Text = string.Empty;
            }
            else
            {
                _lblSize.Text = UtilFormatedText.SizeToString(_horizontalDistance, _verticalDistance) + unit;
            }

            // The position label is rewritten on every call, whatever the distance check chose.
            _lblPosition.Text = UtilFormatedText.CoordToString(_xMouse, _yMouse) + unit;
        }

        /// <summary>
        /// On load, set UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCMeasureDistancePanel_Load(object sender, EventArgs e)
        {
            // An exception from the first UpdateUI is shown through LogHelper.ShowError instead of
            // leaving the Load event.
            try
            {
                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion Event handlers

        #region Control

        private IContainer components = null;
        private Panel _pnlBottom;
        private Panel _pnlTitle;
        private Label _lblTitle;
        private Panel _pnlMain;
        private Panel _pnlImagePixels;
        private UCImageMagnifier _ucImageMagnifier;
        private Label _lblPosition;
        private Label _lblSize;
        private PictureBox _picSize;
        private PictureBox _picPosition;

        /// <summary>
        /// Only the components container is disposed here; the child controls sit in Controls and
        /// are disposed by the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout values such as position, size and docking come from the resource file through
        /// ApplyResources. The code itself sets only colors, icons, names and the magnifier's
        /// starting PixelSize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMeasureDistancePanel));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._lblPosition = new System.Windows.Forms.Label();
            this._lblSize = new System.Windows.Forms.Label();
            this._picSize = new System.Windows.Forms.PictureBox();
            this._picPosition = new System.Windows.Forms.PictureBox();
            this._pnlTitle = new System.Windows.Forms.Panel();
            this._lblTitle = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlImagePixels = new System.Windows.Forms.Panel();
            this._ucImageMagnifier = new minoTec.Controls.UCImageMagnifier();
            this._pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picPosition)).BeginInit();
            this._pnlTitle.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlImagePixels.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._lblPosition);
            this._pnlBottom.Controls.Add(this._lblSize);
            this._pnlBottom.Controls.Add(this._picSize);
            this._pnlBottom.Controls.Add(this._picPosition);
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _lblPosition
            // 
            resources.ApplyResources(this._lblPosition, "_lblPosition");
            this._lblPosition.Name = "_lblPosition";
            // 
            // _lblSize
            // 
            resources.ApplyResources(this._lblSize, "_lblSize");
            this._lblSize.Name = "_lblSize";
            // 
            // _picSize
            // 
            resources.ApplyResources(this._picSize, "_picSize");
            this._picSize.Image = global::minoTec.Controls.Properties.Resources.ImageSize;
            this._picSize.Name = "_picSize";
            this._picSize.TabStop = false;
            // 
            // _picPosition
            // 
            resources.ApplyResources(this._picPosition, "_picPosition");
            this._picPosition.Image = global::minoTec.Controls.Properties.Resources.Position;
            this._picPosition.Name = "_picPosition";
            this._picPosition.TabStop = false;
            // 
            // _pnlTitle
            // 
            resources.ApplyResources(this._pnlTitle, "_pnlTitle");
            this._pnlTitle.Controls.Add(this._lblTitle);
            this._pnlTitle.Name = "_pnlTitle";
            // 
            // _lblTitle
            // 
            resources.ApplyResources(this._lblTitle, "_lblTitle");
            this._lblTitle.Name = "_lblTitle";
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._pnlImagePixels);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlImagePixels
            // 
            resources.ApplyResources(this._pnlImagePixels, "_pnlImagePixels");
            this._pnlImagePixels.BackColor = System.Drawing.Color.DarkGray;
            this._pnlImagePixels.Controls.Add(this._ucImageMagnifier);
            this._pnlImagePixels.Name = "_pnlImagePixels";
            // 
            // _ucImageMagnifier
            // 
            resources.ApplyResources(this._ucImageMagnifier, "_ucImageMagnifier");
            this._ucImageMagnifier.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this._ucImageMagnifier.Name = "_ucImageMagnifier";
            this._ucImageMagnifier.PixelSize = 10;
            // 
            // UCMeasureDistancePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTitle);
            this.Controls.Add(this._pnlBottom);
            this.Name = "UCMeasureDistancePanel";
            this.Load += new System.EventHandler(this.UCMeasureDistancePanel_Load);
            this._pnlBottom.ResumeLayout(false);
            this._pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picPosition)).EndInit();
            this._pnlTitle.ResumeLayout(false);
            this._pnlTitle.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this._pnlImagePixels.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Control
    }
}
