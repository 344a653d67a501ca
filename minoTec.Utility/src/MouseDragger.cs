/*
 * Turns the raw mouse events of one WinForms control into either drag gestures or plain mouse
 * callbacks on an IDragHost. Init stores the control and host and resets state. Setting Enabled to
 * true subscribes the three handlers, and setting it to false removes them. A left press that the
 * host accepts calls BeforeDragStart and StartDrag; while _isDragging is set, moves go to DragMove
 * and OnDragMove, and the release goes to EndDrag and AfterDragFinish. Without a drag, the same
 * events reach the host's OnMouseDown, OnMouseMove and OnMouseUp.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class MouseDragger : DragFeedBack
    {
        private IDragHost _dragHost;
        private bool _enabled = false;
        private int _xCurMousePosition;
        private int _yCurMousePosition;

        /// <summary>
        /// Only a real change hooks or unhooks, so repeated assignments never subscribe a handler
        /// twice. Call Init first: enabling while no control is stored hooks nothing but still
        /// records true, and a later assignment of true is then ignored.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    if (_enabled)
                        HookupEventHandlers();
                    else
                        UnhookEventHandlers();
                }
            }
        }

        public int CurrentMousePositionX
        {
            get { return _xCurMousePosition; }
        }

        public int CurrentMousePositionY
        {
            get { return _yCurMousePosition; }
        }

        /// <summary>
        /// Sets the last position to -1, -1 until the next mouse event and drops any drag in
        /// progress. Disable before calling Init with another control, because unhooking uses
        /// whichever control is stored at that moment.
        /// </summary>
        public void Init(Control ctrl, IDragHost dragHost)
        {
            _xCurMousePosition = -1;
            _yCurMousePosition = -1;
            _ctrl = ctrl;
            _dragHost = dragHost;
            _isDragging = false;
        }

        /// <summary>
        /// Only clears the flag. The next move and release then reach the host as plain OnMouseMove
        /// and OnMouseUp.
        /// </summary>
        public void CancelDragging()
        {
            _isDragging = false;
        }

        private void HookupEventHandlers()
        {
            if (_ctrl != null)
            {
                _ctrl.MouseDown += OnMouseDown;
                _ctrl.MouseMove += OnMouseMove;
                _ctrl.MouseUp += OnMouseUp;
            }
        }

        private void UnhookEventHandlers()
        {
            if (_ctrl != null)
            {
                _ctrl.MouseDown -= OnMouseDown;
                _ctrl.MouseMove -= OnMouseMove;
                _ctrl.MouseUp -= OnMouseUp;
            }
        }

#region Event handling
        /// <summary>
        /// The position is stored before dispatch, so CurrentMousePositionX/Y stay current even
        /// when there is no host or it throws. Exceptions are logged and swallowed so they never
        /// leave the event handler.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                _xCurMousePosition = e.X;
                _yCurMousePosition = e.Y;

                if (_isDragging)
                {
                    DragMove(e.Button, e.X, e.Y);
                    if (_dragHost != null)
                        _dragHost.OnDragMove(e.X, e.Y);
                }
                else
                {
                    if (_dragHost != null)
                        _dragHost.OnMouseMove(e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                _xCurMousePosition = e.X;
                _yCurMousePosition = e.Y;
                if (_isDragging)
                {
                    // EndDrag's two ref results are not used here; only the release point is
                    // passed to AfterDragFinish.
                    int _x_dragged = 0, _y_dragged = 0;
                    EndDrag(e.Button, e.X, e.Y, ref _x_dragged, ref _y_dragged);
                    _dragHost.AfterDragFinish(e.X, e.Y);
                }
                else
                {
                    _dragHost.OnMouseUp(e.Button, e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                _xCurMousePosition = e.X;
                _yCurMousePosition = e.Y;
                if (_dragHost == null)
                    return;

                // Buttons other than left and right only update the stored position. A right press
                // reaches the host only when CanHandleMouseRightButton returns true.
                switch (e.Button)
                {
                    case MouseButtons.Left:
                        if (!_dragHost.CanDragStart(e.X, e.Y)) 
                        {
                            _dragHost.OnMouseDown(e.X, e.Y);
                        }
                        else
                        {
                            _dragHost.BeforeDragStart(e.X, e.Y);
                            StartDrag(e.Button, e.X, e.Y);
                        }

                        break;

                    case MouseButtons.Right:
                        if (_dragHost.CanHandleMouseRightButton())
                        {
                            _dragHost.OnMouseDown(MouseButtons.Right, e.X, e.Y);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
        #endregion
    }
}
