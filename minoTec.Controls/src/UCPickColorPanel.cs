/*
 * Shows the color under the pointer as RGB text, a hex string and a filled preview swatch, next to
 * a magnifier. A host calls Init once to bind the magnifier to a bitmap provider. It then calls
 * SetData on each pointer update, which stores the color, moves the magnifier and rebuilds the
 * labels and swatch through UpdateUI. The color starts as black, so the Load handler's first
 * UpdateUI shows black until SetData runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Controls
{
    /// <summary>
    /// UI control for image color picking. Implemented as `IScreenOperationInfoPanel`.
    /// Shows image RGB colors and a magnifier panel.
    /// </summary>
    public class UCPickColorPanel : UserControl, IScreenOperationInfoPanel
    {
        #region fields and properties

        /// <summary>
        /// Current Color.
        /// </summary>
        private Color _currentColor = Color.Black;

        #endregion fields and properties

        #region Constructor

        /// <summary>
        /// Construction method. Initializes controls.
        /// </summary>
        public UCPickColorPanel()
        {
            // Builds the child controls; Init and SetData use _ucImageMagnifier and the labels, so
            // they rely on this having run.
            InitializeComponent();
        }
        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Binds the magnifier to the image-bitmap provider so it can fetch pixels. 
        /// </summary>
        public void Init(IBitmapProvider bmpProvider)
        {
            _ucImageMagnifier.Init(bmpProvider);
        }

        /// <summary>
        /// Updates color and mouse coordinates and refreshes the magnifier.
        /// </summary>
        /// <param name="currentColor"></param>
        /// <param name="xMouse"></param>
        /// <param name="yMouse"></param>
        public void SetData(Color currentColor, int xMouse, int yMouse)
        {
            _currentColor = currentColor;

            // The pointer coordinates are not kept in a field; only the magnifier receives them,
            // and no label shows them.
            _ucImageMagnifier.SetCurrentCursorPosition(xMouse, yMouse);
            UpdateUI();
        }

        public void SetScreenPixelZoomSize(int size)
        {
            // The value is passed unchecked to the magnifier, whose PixelSize starts at 10 in
            // InitializeComponent.
            _ucImageMagnifier.PixelSize = size;
        }

        #endregion Public methods

        #region Event handlers

        /// <summary>
        /// Updates color panel and labels.
        /// </summary>
        private void UpdateUI()
        {
            Color rgb = _currentColor;
            // Each component is a byte from 0 to 255. For example, a color of (255, 128, 0) gives
            // "R:255  G:128  B:0", with two spaces between the fields.
            _lblRGB.Text = $"R:{rgb.R}  G:{rgb.G}  B:{rgb.B}";

            string strHex = UtilGeneralConversion.ColorToHexString(rgb);
            // The hex text is inserted into a format string from the resources, so the label's
            // wording can be localized.
            _lblHex.Text = string.Format(Properties.Resources.UCPickColorPanel_Hex, strHex);

            // The designer's ActiveCaption swatch color is replaced here, already at the first
            // UpdateUI on Load.
            _pnlPreviewColor.BackColor = rgb;
        }

        private void UCPickColorPanel_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
            }
            catch (Exception ex)
            {
                // Any exception is shown through LogHelper.ShowError and does not escape the Load
                // event.
                LogHelper.ShowError(ex);
            }
        }

        #endregion Event handlers

        #region Control

        private IContainer components = null;
        private UCImageMagnifier _ucImageMagnifier;
        private Panel _pnlBottom;
        private Panel _pnlBottomColor;
        private BorderPanel _pnlPreviewColor;
        private Label _lblHex;
        private Label _lblRGB;
        private Panel _pnlMain;
        private Panel _pnlImagePixels;
        private Panel _pnlTitle;
        private Label _lblTitle;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPickColorPanel));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._pnlBottomColor = new System.Windows.Forms.Panel();
            this._pnlPreviewColor = new minoTec.Utility.BorderPanel();
            this._lblHex = new System.Windows.Forms.Label();
            this._lblRGB = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlImagePixels = new System.Windows.Forms.Panel();
            this._ucImageMagnifier = new minoTec.Controls.UCImageMagnifier();
            this._pnlTitle = new System.Windows.Forms.Panel();
            this._lblTitle = new System.Windows.Forms.Label();
            this._pnlBottom.SuspendLayout();
            this._pnlBottomColor.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlImagePixels.SuspendLayout();
            this._pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._pnlBottomColor);
            this._pnlBottom.Controls.Add(this._lblHex);
            this._pnlBottom.Controls.Add(this._lblRGB);
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _pnlBottomColor
            // 
            resources.ApplyResources(this._pnlBottomColor, "_pnlBottomColor");
            this._pnlBottomColor.Controls.Add(this._pnlPreviewColor);
            this._pnlBottomColor.Name = "_pnlBottomColor";
            // 
            // _pnlPreviewColor
            // 
            resources.ApplyResources(this._pnlPreviewColor, "_pnlPreviewColor");
            this._pnlPreviewColor.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this._pnlPreviewColor.BorderColor = System.Drawing.Color.DarkGray;
            this._pnlPreviewColor.Name = "_pnlPreviewColor";
            // 
            // _lblHex
            // 
            resources.ApplyResources(this._lblHex, "_lblHex");
            this._lblHex.Name = "_lblHex";
            // 
            // _lblRGB
            // 
            resources.ApplyResources(this._lblRGB, "_lblRGB");
            this._lblRGB.Name = "_lblRGB";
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
            // UCPickColorPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTitle);
            this.Controls.Add(this._pnlBottom);
            this.Name = "UCPickColorPanel";
            this.Load += new System.EventHandler(this.UCPickColorPanel_Load);
            this._pnlBottom.ResumeLayout(false);
            this._pnlBottom.PerformLayout();
            this._pnlBottomColor.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlImagePixels.ResumeLayout(false);
            this._pnlTitle.ResumeLayout(false);
            this._pnlTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Control
    }
}
