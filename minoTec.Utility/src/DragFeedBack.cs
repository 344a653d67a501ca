/*
 * Tracks a mouse drag over one control. Init binds the control; StartDrag, called on mouse down,
 * captures the mouse and records the start point. DragMove updates the current point while the
 * left button is held, and EndDrag gives back the earlier capture state and reports the offset.
 * Every point is clamped to the control's size. HasMoved turns true once any recorded point
 * differs from the start, and only StartDrag clears it again.
 */
using System;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class DragFeedBack
    {
        // start operate position
        protected Int32 _xStart;
        protected Int32 _yStart;
        /// <summary>
        /// Last recorded position, updated by DragMove and EndDrag.
        /// </summary>
        protected Int32 _xCur;
        protected Int32 _yCur;

        protected Control _ctrl;
        /// <summary>
        /// Capture state the control had before StartDrag, given back by EndDrag.
        /// </summary>
        protected Boolean _bMouseCapture;

        protected Boolean _isDragging;
        /// <summary>
        /// Once true, it stays true until the next StartDrag, even if the pointer returns to the
        /// start.
        /// </summary>
        protected Boolean _hasMoved;

        public Boolean IsDragging
        {
            get { return _isDragging; }
        }

        public Int32 XStart
        {
            get { return _xStart; }
        }

        public Int32 YStart
        {
            get { return _yStart; }
        }

        public Int32 XCurrent
        {
            get { return _xCur; }
        }

        public Int32 YCurrent
        {
            get { return _yCur; }
        }

        public Boolean HasMoved
        {
            get { return _hasMoved; }
        }

        public DragFeedBack()
        {
            _isDragging = false;
        }
        /// <summary>
        /// Without Init, _ctrl stays null, so StartDrag does nothing and IsDragging never becomes
        /// true.
        /// </summary>
        public void Init(Control ctrl)
        {
            _ctrl = ctrl;
            _isDragging = false;
        }

        /// <summary>
        /// Clamps into 0..width and 0..height inclusive: with width 100, x = 150 becomes 100 and x
        /// = -5 becomes 0. With no control bound, the point is left as given.
        /// </summary>
        private void ConstrainXY(ref Int32 x, ref Int32 y)
        {
            if (_ctrl != null)
            {
                Int32 width = _ctrl.Width;
                Int32 height = _ctrl.Height;

                if (x < 0)
                {
                    x = 0;
                }

                if (x >= width)
                {
                    x = width;
                }

                if (y < 0)
                {
                    y = 0;
                }

                if (y >= height)
                {
                    y = height;
                }
            }
        }

        // called by ctrl is mouse down.
        public virtual void StartDrag(MouseButtons btn, Int32 x, Int32 y)
        {
            if (_ctrl != null)
            {
                // The old value is kept so EndDrag can give it back rather than forcing it to
                // false.
                _bMouseCapture = _ctrl.Capture;
                // With capture on, move and up messages keep arriving after the pointer leaves the
                // control.
                _ctrl.Capture = true;

                ConstrainXY(ref x, ref y);

                _xStart = x;
                _yStart = y;
                _xCur = x;
                _yCur = y;

                _isDragging = true;

                _hasMoved = false;
            }
        }

        public virtual void EndDrag(MouseButtons btn, Int32 x, Int32 y, ref Int32 xDelta, ref Int32 yDelta)
        {
            if (_ctrl != null)
            {
                _ctrl.Capture = _bMouseCapture;
            }

            ConstrainXY(ref x, ref y);

            // Example: start at (10,20) and release at (40,5) give a delta of (30,-15).
            xDelta = x - _xStart;
            yDelta = y - _yStart;

            _xCur = x;
            _yCur = y;
            _isDragging = false;

            // This only ever sets the flag, so a drag that DragMove already marked as moved stays
            // marked even if it is released at the start point.
            if ((xDelta != 0) || (yDelta != 0))
            {
                _hasMoved = true;
            }
        }

        // called by ctrl is mouse move.
        public virtual void DragMove(MouseButtons btn, Int32 x, Int32 y)
        {
            // Moves outside a drag, or with any button other than Left, are ignored.
            if (_isDragging && (btn == MouseButtons.Left))
            {
                ConstrainXY(ref x, ref y);

                _xCur = x;
                _yCur = y;

                if ((_xCur != _xStart) || (_yCur != _yStart))
                {
                    _hasMoved = true;
                }
            }
        }

        // only called by click
        public virtual void ClickMouse(int x, int y)
        {
        }

        /// <summary>
        /// The offset from the start to the last recorded point; during a drag this is the live
        /// offset.
        /// </summary>
        public void GetDelta(out Int32 xDelta, out Int32 yDelta)
        {
            xDelta = (_xCur - _xStart);
            yDelta = (_yCur - _yStart);
        }
    }
}
