/*
 * A small toggle control: a centered flat button flips a linked state, swaps its image between
 * link and unlink, updates its tooltip and raises DataChanged, while the control's own surface is
 * painted with an optional bracket-shaped line behind the button. Load, Resize and the button
 * click share UpdateUI, AdjustLayout and SetControlStatus. The image is only set once a window
 * handle exists, which is why Load runs UpdateUI again. Setting IsLinked from code refreshes the
 * image and tooltip but raises no DataChanged; only a click does. The line's visibility, color,
 * margins and direction each request a repaint when the handle exists.
 */
using minoTec.Controls.Properties;
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Controls
{
    public partial class LinkControl : UserControl
    {
        #region Member Fields

        /// <summary>
        /// Current toggle state, false until a click or IsLinked changes it.
        /// </summary>
        private bool _linked;
        private bool _linkLineVisible = true;
        private int _horizontalMargin;
        /// <summary>
        /// Gap in pixels between the line's horizontal segments and the control's top and bottom
        /// edges; the setter stores negatives as 0.
        /// </summary>
        private int _verticalMargin = 3;
        private Color _linkLineColor = Color.FromArgb(51, 122, 183);
        private LinkLineDirection _lineDirection;

        #endregion

        #region .ctor

        public LinkControl()
        {
            InitializeComponent();
            InitMembers();
        }

        #endregion

        #region Private Methods

        private void InitMembers()
        {
        }

        private void UpdateUI()
        {
            // Before the handle exists the image is left as it is; LinkControl_Load calls this
            // again so the image then matches any state set earlier.
            if (this.IsHandleCreated)
            {
                _btnLink.Image = _linked ? Resources.link : Resources.unlink;
            }
        }

        private void SetControlStatus()
        {
            // When linked, the tooltip gets the Unlink string; when not linked, the Link string.
            string msgInfo = _linked ? Resources.LinkControl_Unlink : Resources.LinkControl_Link;
            _toolTip.SetToolTip(_btnLink, msgInfo);
        }

        private void AdjustLayout()
        {
            UtilUI.CenterControlIn(this, _btnLink);
        }

        private void FireEvent_DataChanged()
        {
            DataChanged?.Invoke(this, new EventArgs());
        }

        #endregion

        #region Event handlers

        private void LinkControl_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                AdjustLayout();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The state flips first so the image, the tooltip and the DataChanged listeners
                // all see the new value.
                _linked = !_linked;
                UpdateUI();
                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void LinkControl_Resize(object sender, EventArgs e)
        {
            try
            {
                AdjustLayout();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void LinkControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (!_linkLineVisible)
                {
                    return;
                }

                // Example: a 20x30 control with margins 0 and 3 gives middleX 10, middleY 15, upY
                // 3, downY 27, leftX 0 and rightX 20; ToLeft draws (0,3)-(10,3)-(10,27)-(0,27), a
                // bracket open to the left, and any other direction draws the same shape out to x
                // 20.
                int middleX = this.Width / 2;
                int middleY = this.Height / 2;

                // A margin at or beyond the middle collapses that pair of coordinates onto the
                // middle, so the segments shrink to the center instead of crossing over.
                int verticalMargin = _verticalMargin < middleY ? _verticalMargin : middleY;
                int upY = verticalMargin;
                int downY = _verticalMargin < middleY ? this.Height - _verticalMargin : middleY;

                int leftX = _horizontalMargin < middleX ? _horizontalMargin : middleX;
                int rightX = _horizontalMargin < middleX ? this.Width - _horizontalMargin : middleX;
                int extremeX = _lineDirection == LinkLineDirection.ToLeft ? leftX : rightX;

                List<PointF> pts = new List<PointF>();
                pts.Add(new PointF(extremeX, upY));
                pts.Add(new PointF(middleX, upY));
                pts.Add(new PointF(middleX, downY));
                pts.Add(new PointF(extremeX, downY));

                UtilDrawing.DrawLines(e.Graphics, pts.ToArray(), _linkLineColor, 1);
            }
            catch (Exception ex)
            {
                // Paint failures go to LogError rather than the ShowError used by the other
                // handlers.
                LogHelper.LogError(ex);
            }
        }

        #endregion

        #region Properties

        public event EventHandler DataChanged;

        /// <summary>
        /// Unlike a click, setting this raises no DataChanged.
        /// </summary>
        public bool IsLinked
        {
            get { return _linked; }
            set
            {
                _linked = value;

                UpdateUI();
                SetControlStatus();
            }
        }

        public bool LinkLineVisible
        {
            get { return _linkLineVisible; }
            set
            {
                _linkLineVisible = value;

                if (this.IsHandleCreated)
                {
                    this.Invalidate();
                }
            }
        }

        public Color LineColor
        {
            get { return _linkLineColor; }
            set
            {
                _linkLineColor = value;

                if (this.IsHandleCreated)
                {
                    this.Invalidate();
                }
            }
        }

        public int LineHorizontalMargin
        {
            get { return _horizontalMargin; }
            set
            {
                _horizontalMargin = value;
                if (_horizontalMargin < 0)
                {
                    _horizontalMargin = 0;
                }

                if (this.IsHandleCreated)
                {
                    this.Invalidate();
                }
            }
        }

        public int LineVerticalMargin
        {
            get { return _verticalMargin; }
            set
            {
                _verticalMargin = value;
                if (_verticalMargin < 0)
                {
                    _verticalMargin = 0;
                }

                if (this.IsHandleCreated)
                {
                    this.Invalidate();
                }
            }
        }

        public LinkLineDirection LinkLineDirection
        {
            get { return _lineDirection; }
            set
            {
                _lineDirection = value;
                if (this.IsHandleCreated)
                {
                    this.Invalidate();
                }
            }
        }
        #endregion
    }
}
