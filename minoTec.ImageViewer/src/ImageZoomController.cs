/*
 * Handles zooming with the mouse on the canvas, acting as drag host for its own MouseDragger.
 * During a drag it tracks a rectangle from the press point, which Draw paints as a dashed box.
 * When the drag finishes it zooms to that rectangle, or zooms in one step if the rectangle is
 * empty. A right press followed by a right release zooms out. _zoomType carries the mode between
 * callbacks, chooses the cursor and gates the drawing. It returns to Invalid when a drag or right
 * click ends or Cancel runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.ImageViewer
{
    //内部类,鼠标放大缩小处理.
    internal class ImageZoomController : IDragHost, ICanvasOperation
    {
        private MouseDragger _dragger;
        private IPicBox _picBox;
        private CursorController _cursorController;
        /// <summary>
        /// Starts as Invalid, which GetSuggestedCursor shows with the zoom-in cursor.
        /// </summary>
        private ZoomOperationType _zoomType = ZoomOperationType.Invalid;

        //起始点
        private int _xStart;
        /// <summary>
        /// Press point stored by CanDragStart. It is the fixed corner of the zoom rectangle.
        /// </summary>
        private int _yStart;

        // 缩放区
        private Rectangle _rZoomBox;
        // 用于绘制缩放区的虚框
        private DashBoxDrawer _boxDrawer;

        //放大缩小的状态
        public ZoomOperationType ZoomType
        {
            get { return _zoomType; }
            set { _zoomType = value; }
        }

        public bool Enabled
        {
            get { return _dragger.Enabled; }
            set { _dragger.Enabled = value; }
        }

        public ImageZoomController(CursorController cursorController, IPicBox picBox, Control imgCanvasControl)
        {
            _rZoomBox = new Rectangle();
            _boxDrawer = new DashBoxDrawer();
            _dragger = new MouseDragger();
            // Registers this object as the drag host. The dragger must exist before Enabled, Draw
            // or Cancel read it.
            _dragger.Init(imgCanvasControl, this);
            _cursorController = cursorController;
            _picBox = picBox;
        }

        #region ------ IDragHost成员 -------------
        //判断该对象是否可以处理鼠标右键
        public bool CanHandleMouseRightButton()
        {
            // Unlike panning, this operation claims right-button events, which it needs for
            // zoom-out.
            return true;
        }

        //判断是否可以开始拖拽操作
        public bool CanDragStart(int x, int y)
        {
            // A press at negative coordinates refuses the drag. Otherwise the press point becomes
            // the rectangle's anchor.
            if (x < 0 || y < 0)
                return false;
            _xStart = x;
            _yStart = y;
            return true;
        }

        //鼠标移到事件
        public void OnMouseMove(int x, int y)
        {
        }

        //鼠标按键按下事件
        public void OnMouseDown(int x, int y)
        {
        }

        ////鼠标按键按下事件
        public void OnMouseDown(MouseButtons button, int x, int y)
        {
            // Left selects zoom-in and right selects zoom-out. Any other button keeps the current
            // mode, and the cursor is refreshed in every case.
            switch (button)
            {
                case MouseButtons.Left:
                    _zoomType = ZoomOperationType.ZoomIn;
                    break;
                case MouseButtons.Right:
                    _zoomType = ZoomOperationType.ZoomOut;
                    break;
                default:
                    break;
            }

            _picBox.UpdateCursor();
        }

        //鼠标抬起事件
        public void OnMouseUp(MouseButtons button, int x, int y)
        {
            // Only right-button releases act here; zoom-in completes through AfterDragFinish
            // instead.
            if (button != MouseButtons.Right)
                return;

            try
            {
                switch (_zoomType)
                {
                    // Zooms out only if the matching press set ZoomOut. The finally block resets
                    // the mode and cursor even if ZoomOut throws.
                    case ZoomOperationType.ZoomOut:
                        _picBox.ZoomOut();
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                _zoomType = ZoomOperationType.Invalid;
                _picBox.UpdateCursor();
            }
        }

        //拖拽过程中的事件
        public void OnDragMove(int x, int y)
        {
            // Only zoom-in mode tracks a rectangle. The refresh makes Draw repaint the box at its
            // new size.
            switch (_zoomType)
            {
                case ZoomOperationType.ZoomIn:
                    //显示放大矩形虚框.
                    UpdateZoomBox(x, y);
                    //调用刷新,使绘制虚框起到作用.
                    _picBox.RefreshImage();
                    break;
                default:
                    break;
            }

        }

        //拖拽开始前的操作
        public void BeforeDragStart(int x, int y)
        {
            // Clears the previous rectangle. A drag with no OnDragMove therefore ends with an
            // empty rectangle and falls back to a single zoom-in step.
            _rZoomBox = Rectangle.Empty;
            _zoomType = ZoomOperationType.ZoomIn;
            _picBox.UpdateCursor();
        }

        //拖拽结束后的操作
        public void AfterDragFinish(int x, int y)
        {
            // A rectangle with zero width or height, such as a drag along a straight horizontal
            // line, counts as a click and zooms in one step.
            if (_rZoomBox.Width > 0 && _rZoomBox.Height > 0)
            {
                _picBox.ZoomToRectangle(_rZoomBox);
            }
            else
            {
                _picBox.ZoomIn();
            }
            _zoomType = ZoomOperationType.Invalid;
        }
        #endregion ///////IDragHost 成员

        #region---- 绘图和画图的函数 -----
        //绘制拖动时显示的矩形虚框.
        private void DrawZoomBox(Graphics g)
        {
            //放大状态,则显示该虚框.//
            switch (_zoomType)
            {
                case ZoomOperationType.ZoomIn:
                    _boxDrawer.DrawBox(g, _rZoomBox);
                    break;
                default:
                    break;
            }
        }

        //更新放大矩形虚框.
        private void UpdateZoomBox(int xCurrent, int yCurrent)
        {
            // Normalises the corners so a drag up or to the left still gives a positive size. For
            // example, a start of (100, 80) and a current point of (40, 120) give X 40, Y 80,
            // width 60 and height 40.
            _rZoomBox.X = Math.Min(xCurrent, _xStart);
            _rZoomBox.Y = Math.Min(yCurrent, _yStart);
            _rZoomBox.Width = Math.Abs(xCurrent - _xStart);
            _rZoomBox.Height = Math.Abs(yCurrent - _yStart);
        }
        #endregion //////////绘图和画图的函数 -----
        #region---- ICanvasOperation成员 -----

        //根据当前的操作状态获取预定义光标
        public Cursor GetSuggestedCursor()
        {
            // Falls back to the default cursor when no cursor controller was supplied.
            Cursor cursor = Cursors.Default;

            if (_cursorController != null)
            {
                switch (_zoomType)
                {
                    case ZoomOperationType.ZoomIn:
                        cursor = _cursorController.GetCursor(CursorType.CursorIDZoomIn);
                        break;
                    case ZoomOperationType.ZoomOut:
                        cursor = _cursorController.GetCursor(CursorType.CursorIDZoomOut);
                        break;
                    case ZoomOperationType.Invalid:
                        cursor = _cursorController.GetCursor(CursorType.CursorIDZoomIn);
                        break;
                    default:
                        break;
                }
            }

            return cursor;
        }

        //在画布上进行绘图
        public void Draw(Graphics g)
        {
            // 在处理图像放大时的相关绘制
            if (_dragger.IsDragging && _zoomType == ZoomOperationType.ZoomIn)
            {
                // The box is painted only while a drag is active in zoom-in mode.
                DrawZoomBox(g);
            }
        }

        //取消操作
        public void Cancel()
        {
            // 取消可用状态
            Enabled = false;

            // The mode is reset before any drag is cancelled, so the box is no longer drawn.
            ZoomType = ZoomOperationType.Invalid;

            // 如果正在拖动，则取消状态。
            if (_dragger.IsDragging)
            {
                _dragger.CancelDragging();
            }
        }
        #endregion
    }
}//end of namespace
