using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// Borderless start-up window showing the splash image with the product information, the
    /// copyright and a status line painted on it. It lives on the splash thread, so other threads
    /// reach it only through the Async methods.
    /// </summary>
    public class FormSplashScreen : Form
    {
        private delegate void DelegateVoid();
        private delegate void DelegateString(string text);

        private Image _imgSplash;
        private string _copyright = "";
        private string _productInfo = "";
        private string _status = "";
        private Point _copyrightLocation;
        private Point _productInfoLocation;
        /// <summary>
        /// Volatile because other threads read it in the Async methods while the form's thread
        /// writes it.
        /// </summary>
        private volatile bool _isFormHandleCreated;

        public FormSplashScreen(Image imgSplash)
        {
            _imgSplash = imgSplash;

            // All painting happens in OnPaint into a back buffer, with no separate background
            // erase, so repeated status repaints do not flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackColor = Color.White;
            // Uses 400 by 250 pixels when no image is given.
            this.ClientSize = (_imgSplash != null) ? _imgSplash.Size : new Size(400, 250);
        }

        #region Properties

        public string Copyright
        {
            get { return _copyright; }
            set { _copyright = value ?? ""; Invalidate(); }
        }

        public Point CopyrightLocation
        {
            get { return _copyrightLocation; }
            set { _copyrightLocation = value; Invalidate(); }
        }

        public string ProductInfo
        {
            get { return _productInfo; }
            set { _productInfo = value ?? ""; Invalidate(); }
        }

        public Point ProductInfoLocation
        {
            get { return _productInfoLocation; }
            set { _productInfoLocation = value; Invalidate(); }
        }

        /// <summary>
        /// Whether the window handle exists, so Async calls can be marshalled to the form.
        /// </summary>
        public bool IsFormHandleCreated
        {
            get { return _isFormHandleCreated; }
        }

        #endregion

        #region Cross-thread calls

        /// <summary>
        /// Shows a status line; may be called from any thread.
        /// </summary>
        public void AsyncUpdateStatus(string status)
        {
            // BeginInvoke needs a window handle and throws without one, so calls made before the
            // handle exists or after disposal are dropped.
            if (!_isFormHandleCreated || this.IsDisposed)
            {
                return;
            }
            // Queues the update and returns at once; UpdateStatus then runs on the form's thread.
            this.BeginInvoke(new DelegateString(UpdateStatus), status);
        }

        /// <summary>
        /// Closes the form on its own thread, which ends the splash thread's message loop.
        /// </summary>
        public void AsyncCloseForm()
        {
            if (!_isFormHandleCreated || this.IsDisposed)
            {
                return;
            }
            this.BeginInvoke(new DelegateVoid(this.Close));
        }

        private void UpdateStatus(string status)
        {
            _status = status ?? "";
            Invalidate();
        }

        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _isFormHandleCreated = true;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Cleared before the base class destroys the handle, so Async calls that arrive
            // meanwhile stop queuing work.
            _isFormHandleCreated = false;
            base.OnHandleDestroyed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // An exception while painting is logged rather than thrown out of the paint handler.
            try
            {
                Graphics g = e.Graphics;
                if (_imgSplash != null)
                {
                    g.DrawImage(_imgSplash, 0, 0, _imgSplash.Width, _imgSplash.Height);
                }

                if (!String.IsNullOrEmpty(_productInfo))
                {
                    TextRenderer.DrawText(g, _productInfo, this.Font, _productInfoLocation, Color.Black);
                }
                if (!String.IsNullOrEmpty(_copyright))
                {
                    TextRenderer.DrawText(g, _copyright, this.Font, _copyrightLocation, Color.Black);
                }
                if (!String.IsNullOrEmpty(_status))
                {
                    // Inset 8 pixels from the left, right and bottom. A 400x250 client with a
                    // 13-pixel font gives a 384x17 rectangle at (8, 229), and EndEllipsis cuts off
                    // longer text.
                    Rectangle r = new Rectangle(8, this.ClientSize.Height - this.Font.Height - 8,
                        this.ClientSize.Width - 16, this.Font.Height + 4);
                    TextRenderer.DrawText(g, _status, this.Font, r, Color.DimGray,
                        TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
    }
}
