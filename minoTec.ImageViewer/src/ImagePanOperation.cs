/*
 * Turns a mouse drag on the image canvas into step-by-step pans of the image viewer. The
 * constructor hands this object to its own MouseDragger as the drag host. The dragger then calls
 * CanDragStart when a drag begins and OnDragMove as the mouse moves. Each move pans by the
 * distance from the previous position and then stores the new position. The dragger's Enabled and
 * IsDragging flags serve as this operation's enabled and panning state and also choose the cursor.
 * Cancel disables the operation before stopping any drag in progress.
 */
using System.Windows.Forms;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.ImageViewer
{
    // 图像平移控制器
    public class ImagePanOperation : ICanvasOperation, IDragHost
    {
        #region --- 数据成员 ---
        /// <summary>
        /// Supplies the cursor images chosen in GetSuggestedCursor.
        /// </summary>
        private CursorController _cursorController;

        // 关联控件与对象
        private Control _imgCanvasControl;
        /// <summary>
        /// Receives the pan offsets computed in OnDragMove.
        /// </summary>
        private IImageViewer _imageViewer;

        // 鼠标拖动支持对象
        private MouseDragger _dragger;

        /// <summary>
        /// Last mouse position seen during the drag. CanDragStart and every OnDragMove set it, so
        /// each pan uses only the step since the previous event.
        /// </summary>
        private int _xCurrent;              // 拖动过程中当前鼠标的X方向坐标值
        private int _yCurrent;              // 拖动过程中当前鼠标的Y方向坐标值
        #endregion

        #region --- 公有属性 ---
        public bool Enabled
        {
            // This class keeps no enabled flag of its own; the value lives only in the dragger.
            get { return _dragger.Enabled; }
            set { _dragger.Enabled = value; }
        }

        //正在平移过程中
        public bool IsPanning
        {
            // Panning state is read straight from the dragger, so it is true exactly while the
            // dragger reports a drag.
            get { return _dragger.IsDragging; }
        }

        #endregion

        #region --- 构造、析构函数 ---
        public ImagePanOperation(CursorController cursorController, 
                                 IImageViewer imageViewer, Control imgCanvasControl)
        {
            _cursorController = cursorController;
            _imgCanvasControl = imgCanvasControl;
            _imageViewer = imageViewer;

            _dragger = new MouseDragger();
            // Registers this object as the drag host. The dragger must exist before Enabled,
            // IsPanning, GetSuggestedCursor or Cancel are used, since they all read it.
            _dragger.Init(imgCanvasControl, this);
        }
        #endregion

        //根据当前的操作状态获取预定义光标
        public Cursor GetSuggestedCursor()
        {
            // Shows the "panning" cursor while a drag is in progress and the plain "pan" cursor
            // otherwise.
            CursorType cursorType = _dragger.IsDragging ? CursorType.CursorIDPanning : CursorType.CursorIDPan;
            return _cursorController.GetCursor(cursorType);
        }

        //绘图函数////////////////////////////////////////////////////Draw//Draw//Draw/////////////////
        //在显示图像上绘制所有图元
        public void Draw(Graphics g)
        {
            // 对于平移操作，不需要额外绘制
        }
        ///////绘图函数/////////////////////////////////////Draw//Draw//Draw//////////////////////////


        //取消操作/////////////////////////////////////Cancel//Cancel//Cancel/////////////
        public void Cancel()
        {
            // 取消可用状态
            Enabled = false;

            // 如果正在拖动，则取消状态。
            if (_dragger.IsDragging)
            {
                // Enabled is cleared first, then any drag already under way is cancelled.
                _dragger.CancelDragging();
            }
        }
        ////Cancel///////////////////////////////////Cancel/////Cancel/////Cancel/////////////


        //鼠标事件相关方法////////////////////////////////////////////////Mouse///Mouse///Mouse////////
        // 判断由当前操作对象是否具有处理鼠标右键事件的能力
        // 如果返回为 true，则当前操作对象能够处理鼠标右键事件
        // 否则，不能处理右键事件
        public bool CanHandleMouseRightButton()
        {
            // Right-button events are not claimed by panning.
            return false;
        }

        #region----- IDragHost 成员 ----
        // 当有鼠标按键事件时检查该操作是否能够适应该鼠标事件
        // 如果返回为true, 则代表该事件能够适合该操作，
        // 否则不是同一种操作
        public bool CanDragStart(int x, int y)
        {
            // Negative coordinates refuse the drag. Otherwise the press point becomes the
            // reference for the first OnDragMove.
            if (x < 0 || y < 0)
                return false;
            else
            {
                _xCurrent = x;
                _yCurrent = y;
                return true;
            }

        }

        // 鼠标移动事件
        public void OnMouseMove(int x, int y)
        {
        }

        // 鼠标按键事件
        public void OnMouseDown(int x, int y)
        {
        }
        // 鼠标按键事件
        public void OnMouseDown(MouseButtons button, int x, int y)
        {
        }

        // 鼠标抬起事件
        public void OnMouseUp(MouseButtons button, int x, int y)
        {
        }
        #endregion
        ////Mouse///////////////////////////////////Mouse/////Mouse/////Mouse/////////////


        //平移相关的方法/////////////////////Pan//Pan//Pan/////////////////
        //拖拽移动的过程中平移图像
        public void OnDragMove(int x, int y)
        {
            // 移动图像
            int deltaX = x - _xCurrent;
            // Example: a press at (10, 20) followed by a move to (15, 18) pans by (5, -2).
            int deltaY = y - _yCurrent;
            _imageViewer.Pan(deltaX, deltaY);

            // 当前鼠标位置变为新的鼠标位置
            _xCurrent = x;
            // Moving the reference here keeps the deltas incremental. Without it, each move would
            // re-add the whole distance from the press point.
            _yCurrent = y;
        }
        #region 
        // 拖拽开始前进行的操作
        public void BeforeDragStart(int x, int y)
        {

        }

        // 拖拽鼠标抬起后进行的操作
        public void AfterDragFinish(int x, int y)
        {

        }
        ////平移相关的方法//Pan////Pan///Pan///////////////
        #endregion
    }
}
