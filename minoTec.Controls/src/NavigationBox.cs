/*
 * Keeps a rectangle that can be dragged inside a bounded domain. Setting BoxRectangle stores both
 * an anchor and a current copy; TransferBoxWithinDomain moves the current copy by an offset from
 * the anchor and clamps it into the domain, Draw outlines the current copy, and HitTest checks
 * points against the anchor. Draw and HitTest do nothing until HasBox is set to true.
 */
using System.Drawing;

namespace minoTec.Controls
{
    internal class NavigationBox
    {
        #region Member Fields

        private RectangleF _rectBoxCur;
        private RectangleF _rectBoxOrg;
        /// <summary>
        /// Pixels added on every side of the anchor rectangle when hit testing.
        /// </summary>
        private int _testBuffer = 3;
        private bool _bHasBox;
        private Color _crBox = Color.Orange;

        #endregion

        #region .ctor

        public NavigationBox()
        {
            _rectBoxCur = new RectangleF();
            _bHasBox = false;
        }

        #endregion

        #region Public Methods

        public bool HitTest(int x, int y)
        {
            if (!_bHasBox)
            {
                return false;
            }

            // The test uses the anchor, not the moved copy, so a point is checked against where
            // the box was when BoxRectangle was last set; inflating by 3 grows width and height by
            // 6.
            RectangleF test = _rectBoxOrg;
            test.Inflate(_testBuffer, _testBuffer);

            return test.Contains(x, y);
        }

        public void Draw(Graphics g)
        {
            if (_bHasBox)
            {
                using (Pen pen = new Pen(_crBox))
                {
                    g.DrawRectangle(pen, _rectBoxCur.X, _rectBoxCur.Y, _rectBoxCur.Width, _rectBoxCur.Height);
                }
            }
        }

        /// <summary>
        /// Example: anchor X 10 and width 20, domain X 0 and width 50, xDelta 30: current X becomes
        /// 40, its right edge 60 reaches 50, so X is set to 30 and xDelta is written back as 20.
        /// The right and bottom checks run after the left and top ones, so they win when the box is
        /// larger than the domain.
        /// </summary>
        public void TransferBoxWithinDomain(ref int xDelta, ref int yDelta, RectangleF rDomain)
        {
            _rectBoxCur.X = _rectBoxOrg.X + xDelta;
            _rectBoxCur.Y = _rectBoxOrg.Y + yDelta;

            if (_rectBoxCur.X <= rDomain.X)
            {
                _rectBoxCur.X = rDomain.X;
            }

            if (_rectBoxCur.Y <= rDomain.Y)
            {
                _rectBoxCur.Y = rDomain.Y;
            }

            // For non-negative coordinates both edges are rounded to whole pixels first, so a
            // right edge within half a pixel of the domain's counts as touching it.
            if ((int)(_rectBoxCur.Right + 0.5) >= (int)(rDomain.Right + 0.5))
            {
                _rectBoxCur.X = rDomain.Right - _rectBoxCur.Width;
            }

            if ((int)(_rectBoxCur.Bottom + 0.5) >= (int)(rDomain.Bottom + 0.5))
            {
                _rectBoxCur.Y = rDomain.Bottom - _rectBoxCur.Height;
            }

            xDelta = (int)(_rectBoxCur.X - _rectBoxOrg.X);
            yDelta = (int)(_rectBoxCur.Y - _rectBoxOrg.Y);
        }

        #endregion

        #region Properties

        public RectangleF BoxRectangle
        {
            get
            {
                return _rectBoxCur;
            }
            set
            {
                _rectBoxCur = value;
                _rectBoxOrg = value;
            }
        }

        public bool HasBox
        {
            get { return _bHasBox; }
            set { _bHasBox = value; }
        }

        public Color Color
        {
            get { return _crBox; }
            set { _crBox = value; }
        }

        #endregion
    }
}
