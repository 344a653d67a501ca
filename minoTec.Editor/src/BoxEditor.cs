/*
 * Provides interactive editing of a single rectangle: hit testing against its handles and frame,
 * drawing it, and computing the rectangle produced by a drag. Setting BoxRectangle stores both the
 * current and the original rectangle and places the frame control points. StartEditAt hit-tests
 * the press point and records the grabbed handle or frame in a BoxEditOperation. MoveBy then
 * rebuilds the current rectangle from the original plus the total drag delta and moves the control
 * points with it. GetWouldBeBoxAfterMoveBy computes the same rectangle without changing any state.
 */
using System;
using System.Drawing;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    public class BoxEditor
    {
        #region Public member functions

        public BoxEditor()
        {
            _rectBoxCur = new RectangleF();
            _rectBoxOrg = new RectangleF();

            _drawHelper = new SelectedShapeDrawHelper();
            _controlPointMng = new ControlPointManager();

            _editOperation = new BoxEditOperation();
        }

        /// <summary>
        /// The two results are independent, so a point near a corner can report both a control
        /// point and a frame hit. controlPoint is null when no handle lies within testBuffer.
        /// </summary>
        public void HitTest(float x, float y, float testBuffer, out ControlPoint controlPoint, out bool isOnFrame)
        {
            controlPoint = HitTestControlPoint(x, y, testBuffer);
            isOnFrame = HitTester.HitTestFrame(_rectBoxCur, new PointF(x, y), testBuffer);
        }

        /// <summary>
        /// Draws the rectangle passed in rather than the stored one, so a caller can draw a box
        /// returned by GetWouldBeBoxAfterMoveBy.
        /// </summary>
        public void Draw(Graphics g, RectangleF r)
        {            
            UtilDrawing.DrawRectangleFrame(g, r, _crBox);
            _drawHelper.DrawFrameControlPoints(g, r);
        }

        public void StartEditAt(float x, float y, float testBuffer)
        {
            ControlPoint cp;
            bool isOnFrame;
            HitTest(x, y, testBuffer, out cp, out isOnFrame);

            // A miss on every handle is stored as Unknown, which BoxEditOperation does not count
            // as a handle.
            ControlPointType type = (cp != null) ? cp.Type : ControlPointType.Unknown;
            _editOperation.SetOperation(type, isOnFrame);
        }

        /// <summary>
        /// Control points are repositioned on every move so that later hit tests match the new box.
        /// </summary>
        public void MoveBy(float xDelta, float yDelta)
        {
            _rectBoxCur = GetWouldBeBoxAfterMoveBy(xDelta, yDelta);
            _controlPointMng.SetFrameControlPoints(_rectBoxCur);
        }

        /// <summary>
        /// The deltas are totals measured from the rectangle last assigned through BoxRectangle,
        /// not increments from the previous move. Example with original X=10 and Width=100 on
        /// FrameLeft: xDelta=5 gives X=15 and Width=95, and a later xDelta=8 gives X=18 and
        /// Width=92. Left and top handles move the origin and subtract the delta from the size so
        /// the opposite edge stays put. Right and bottom handles only add to the size.
        /// </summary>
        public RectangleF GetWouldBeBoxAfterMoveBy(float xDelta, float yDelta)
        {
            // Starting from the current rectangle means that, when neither a handle nor the frame
            // was hit, the current box comes back unchanged.
            RectangleF r = _rectBoxCur;

            if (_editOperation.IsOnControlPoint)
            {
                switch (_editOperation.ControlPointType)
                {
                    case ControlPointType.FrameLeft:
                        r.X = _rectBoxOrg.X + xDelta;
                        r.Width = _rectBoxOrg.Width - xDelta;
                        break;

                    case ControlPointType.FrameLeftTop:
                        r.X = _rectBoxOrg.X + xDelta;
                        r.Width = _rectBoxOrg.Width - xDelta;
                        r.Y = _rectBoxOrg.Y + yDelta;
                        r.Height = _rectBoxOrg.Height - yDelta;
                        break;

                    case ControlPointType.FrameTop:
                        r.Y = _rectBoxOrg.Y + yDelta;
                        r.Height = _rectBoxOrg.Height - yDelta;
                        break;

                    case ControlPointType.FrameRightTop:
                        r.Width = _rectBoxOrg.Width + xDelta;
                        r.Y = _rectBoxOrg.Y + yDelta;
                        r.Height = _rectBoxOrg.Height - yDelta;
                        break;

                    case ControlPointType.FrameRight:
                        r.Width = _rectBoxOrg.Width + xDelta;
                        break;

                    case ControlPointType.FrameRightBottom:
                        r.Width = _rectBoxOrg.Width + xDelta;
                        r.Height = _rectBoxOrg.Height + yDelta;
                        break;

                    case ControlPointType.FrameBottom:
                        r.Height = _rectBoxOrg.Height + yDelta;
                        break;

                    case ControlPointType.FrameLeftBottom:
                        r.X = _rectBoxOrg.X + xDelta;
                        r.Width = _rectBoxOrg.Width - xDelta;
                        r.Height = _rectBoxOrg.Height + yDelta;
                        break;
                }
            }
            else if (_editOperation.IsOnFrame)
            {
                // Dragging the frame translates the box without resizing it. Width and height keep
                // their current values.
                r.X = _rectBoxOrg.X + xDelta;
                r.Y = _rectBoxOrg.Y + yDelta;
            }

            return r;
        }

        #endregion

        #region Private member functions

        /// <summary>
        /// Returns the first control point, in the manager's enumeration order, that lies within
        /// buffer of the point, or null if there is none.
        /// </summary>
        private ControlPoint HitTestControlPoint(float x, float y, float buffer)
        {
            ControlPoint point = null;            
            
            foreach (ControlPoint ptControl in _controlPointMng)
            {
                if (UtilGraphic.IsPointWithinBuffer(ptControl.X, ptControl.Y, buffer, x, y))
                {
                    point = ptControl;
                    break;
                }
            }

            return point;
        }

        /// <summary>
        /// Shifts the edges named by the handle type, then rebuilds r from the four edges through
        /// UtilGraphic.UpdateRectangle.
        /// </summary>
        private void TranslateRectanglePoint(ControlPointType type, float xDelta, float yDelta, ref RectangleF r)
        {
            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;

            switch (type)
            {
                case ControlPointType.FrameLeftTop:
                    left += xDelta;
                    top += yDelta;
                    break;

                case ControlPointType.FrameTop:
                    top += yDelta;
                    break;

                case ControlPointType.FrameRightTop:
                    right += xDelta;
                    top += yDelta;
                    break;

                case ControlPointType.FrameRight:
                    right += xDelta;
                    break;

                case ControlPointType.FrameRightBottom:
                    right += xDelta;
                    bottom += yDelta;
                    break;

                case ControlPointType.FrameBottom:
                    bottom += yDelta;
                    break;

                case ControlPointType.FrameLeftBottom:
                    left += xDelta;
                    bottom += yDelta;
                    break;

                case ControlPointType.FrameLeft:
                    left += xDelta;
                    break;
            }

            UtilGraphic.UpdateRectangle(ref r, left, top, right, bottom, true);
        }

        #endregion

        #region Get/Set

        public RectangleF BoxRectangle
        {
            get
            {
                return _rectBoxCur;
            }
            set
            {
                // Both copies are set so that drag deltas are measured from this rectangle. MoveBy
                // later changes only the current copy.
                _rectBoxCur = value;
                _rectBoxOrg = value;
                _controlPointMng.SetFrameControlPoints(_rectBoxCur);
            }
        }

        public Color Color
        {
            get
            {
                return _crBox;
            }
            set
            {
                _crBox = value;
            }
        }

        #endregion

        #region Private member variables

        private RectangleF _rectBoxCur;
        /// <summary>
        /// This is the fixed reference for drag deltas, and it is reassigned only through the
        /// BoxRectangle setter.
        /// </summary>
        private RectangleF _rectBoxOrg;
        
        private Color _crBox = Color.Orange;

        private SelectedShapeDrawHelper _drawHelper;
        private ControlPointManager _controlPointMng;

        private BoxEditOperation _editOperation;

        #endregion
    }
}
