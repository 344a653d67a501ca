using System;
using System.Windows.Forms;

namespace minoTec.ImageViewer
{
    /// <summary>
    /// Horizontal scroll bar of the picture box. It spans the whole bottom edge and leaves
    /// RightPaddings pixels free at its right end, so the corner under the vertical bar stays
    /// empty while that bar is shown.
    /// </summary>
    public class HScrollBarImageControl : UserControl
    {
        #region Members
        private HScrollBar _hScrollBar;
        #endregion

        #region Construction
        public HScrollBarImageControl()
        {
            this._hScrollBar = new HScrollBar();
            this._hScrollBar.Dock = DockStyle.Fill;
            this._hScrollBar.ValueChanged += new EventHandler(this.OnScrollBarValueChanged);
            this.Controls.Add(this._hScrollBar);
            this.Height = SystemInformation.HorizontalScrollBarHeight;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Free space at the right end of the bar, in pixels.
        /// </summary>
        public int RightPaddings
        {
            get { return this.Padding.Right; }
            set { this.Padding = new Padding(0, 0, Math.Max(value, 0), 0); }
        }

        public int Value
        {
            get { return this._hScrollBar.Value; }
            set { this._hScrollBar.Value = value; }
        }

        public int Minimum
        {
            get { return this._hScrollBar.Minimum; }
            set { this._hScrollBar.Minimum = value; }
        }

        public int Maximum
        {
            get { return this._hScrollBar.Maximum; }
            set { this._hScrollBar.Maximum = value; }
        }

        public int LargeChange
        {
            get { return this._hScrollBar.LargeChange; }
            set { this._hScrollBar.LargeChange = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised whenever the bar's value changes, by the user or by code.
        /// </summary>
        public event ValueChangedEvent ValueChanged = null;

        private void OnScrollBarValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
        #endregion
    }
}
