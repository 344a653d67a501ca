/*
 * Shows an image full screen in a borderless, topmost black form, while FullScreenImageViewer does
 * the zooming and drawing and ImagePanOperation handles panning. A floating panel with exit, zoom
 * in, zoom out and zoom-to-fit buttons is drawn over the image by ButtonsController in Paint, and
 * MouseClick maps the click point to one of those buttons. A 250 ms timer compares the time since
 * the last activity with a two-second span. Once that span passes, the form goes idle, which hides
 * the panel and the cursor. Mouse movement or the wheel wakes it again. Load sets the viewer's
 * extents from the form bounds and starts the form in the idle state. FormClosed stops the timer
 * and the pan operation and restores the cursor.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.ImageViewer;
using System.Drawing;

namespace minoTec.Domain
{
    /// <summary>
    /// 全屏图像展示窗体。
    /// 
    /// 对外提供ShowDialog()方法来模式对话框的方式展示图像。
    /// 
    /// 借助FullScreenImageViewer完成缩放，漫游等等图像浏览所需的基本功能。
    /// </summary>
    partial class FormFullScreenView : Form
    {
        /// <summary>
        /// The timer ticks every 250 ms, so the panel hides between 2000 and about 2250 ms after
        /// the last activity.
        /// </summary>
        const int IdleDuration = 2000;      // 工具条隐藏前的空置时间。单位为毫秒

        /// <summary>
        /// This is set in Layout and in WakeUpFromIdle, and the timer tick compares it with UtcNow.
        /// </summary>
        private DateTime            _timeActive;    // 最后一次活动的时间
        TimeSpan                    _spanIdle;      // 空置多长时间就进入隐藏状态
        /// <summary>
        /// EnterIdleState and WakeUpFromIdle act only when this flag changes. Because it starts as
        /// false, the EnterIdleState call in Load really hides the panel and the cursor.
        /// </summary>
        private bool                _isIdle;

        private FullScreenImageViewer _viewer;

        private ImagePanOperation   _panOperation;
        /// <summary>
        /// This holds screen coordinates, since it is compared with Cursor.Position and not with
        /// the client point in the event args.
        /// </summary>
        private Point               _ptMousePosition;   // 记录鼠标最近位置

        /// <summary>
        /// Load parks the cursor at (-1,-1), so the first real move recentres it instead of
        /// treating it as a hover.
        /// </summary>
        private bool                _firstMouseMove = true;

        /// <summary>
        /// Paint draws the buttons only when this is true. The idle timer also uses it to keep the
        /// panel visible while the cursor is over it.
        /// </summary>
        private bool _buttonsVisible;
        private ButtonsController _btnController;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="picDoc"></param>
        public FormFullScreenView(IPicBox picBox,
            IPicDocument picDoc)
        {
            // This must run before InitMemebers, which uses the panel, the buttons and BackColor
            // created here.
            InitializeComponent();

            InitMemebers(picBox, picDoc);
        }

        /// <summary>
        /// 成员变量初始化
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="picDoc"></param>
        private void InitMemebers(IPicBox picBox,
            IPicDocument picDoc)
        {
            _spanIdle = TimeSpan.FromMilliseconds(IdleDuration);

            // The designer does not wire MouseWheel, so it is subscribed here.
            MouseWheel += FormFullScreenView_MouseWheel;

            // 创建图像展示控制工具
            _viewer = new FullScreenImageViewer(picBox, picDoc, this.BackColor);
            // The viewer only asks for a redraw, and Invalidate leads to Paint, which calls
            // ShowImage.
            _viewer.AskForRedraw += _viewer_AskForRedraw;

            // 创建漫游功能
            InitPanOperation();

            // 设置工具条颜色
            _panelControl.PanelColor =
                Color.FromArgb(175, Color.DarkGray);

            _btnController = new ButtonsController();
            _btnController.SetPanel(_panelControl);
            // The ButtonsController hit-tests and draws these buttons itself. MouseClick then
            // compares the button it returns against these four fields.
            _btnController.SetButtons(
                new RibbonMenuButton[] { _btnExit, _btnZoomIn, _btnZoomOut, _btnZoomToFit }
                );
            // A change in the controller's selection only triggers a repaint, so the buttons are
            // redrawn in their new state.
            _btnController.SelectedButtonChanged += OnSelectedButtonChanged;
        }

        /// <summary>
        /// 初始化漫游功能
        /// </summary>
        private void InitPanOperation()
        {
            // Panning gets the shared cursor controller, the viewer and this form. It is enabled
            // here and disabled in FormClosed.
            _panOperation = new ImagePanOperation(
            SystemCursorFactory.GetInstance().CursorController,
            _viewer,
            this);

            _panOperation.Enabled = true;
        }

        /// <summary>
        /// ESC键关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FormFullScreenView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so Escape reaches the form even when a child
                // control has focus.
                if (e.KeyData == Keys.Escape) Close();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void FormFullScreenView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // 鼠标并未真正移动时忽略。切换回该应用时会收到多余的MouseMove消息
                if (Cursor.Position == _ptMousePosition) return;

                // 首次移动鼠标，强制将鼠标放置在中央
                if (_firstMouseMove)
                {
                    // Cursor.Position is in screen coordinates, and this uses the form size. For a
                    // 1920x1080 form at the screen origin the cursor goes to (960,540).
                    Cursor.Position = new Point(this.Width / 2, this.Height / 2);
                    _firstMouseMove = false;
                }
                else
                {
                    // After the first move, client coordinates go to the controller to update
                    // which button is under the mouse.
                    _btnController.SetMousePosition(e.X, e.Y);
                }

                // The position is read after any recentring, so the next event compares against
                // where the cursor actually is.
                _ptMousePosition = Cursor.Position;

                WakeUpFromIdle();
                DetermineCursor();
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void FormFullScreenView_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {

                WakeUpFromIdle();

                // A positive delta zooms in. A zero or negative delta zooms out.
                if (e.Delta > 0)
                {
                    _viewer.ZoomIn();
                }
                else
                {
                    _viewer.ZoomOut();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 响应控制面板上按钮的点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FormFullScreenView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks are handled.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            try
            {
                // If the point is over none of the four buttons, no branch matches and nothing
                // happens.
                var btn = _btnController.ButtonContainsMouse(e.X, e.Y);
                if (btn == _btnExit)
                {
                    Close();
                }
                else if (btn == _btnZoomIn)
                {
                    _viewer.ZoomIn();
                }
                else if (btn == _btnZoomOut)
                {
                    _viewer.ZoomOut();
                }
                else if (btn == _btnZoomToFit)
                {
                    _viewer.ZoomToFit();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 窗体初始化
        /// 1. 初始化窗体边界显示范围
        /// 2. 尝试复原鼠标位置
        /// 3. 将控制面板移动到合适的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FormFullScreenView_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = SystemEnv.GetInstance().ApplicationIcon;

                // The panel is centred before the viewer receives the form bounds.
                SetControlPanelPosition();

                // 获取客户区范围
                _viewer.InitClientExtents(
                    this.Left,
                    this.Top,
                    this.Width,
                    this.Height
                    );

                // 强制设置鼠标位置到(-1,-1)
                Cursor.Position = new Point(-1, -1);

                // The position is read back instead of assumed to be (-1,-1), because the system
                // may clamp the cursor to the screen.
                _ptMousePosition = Cursor.Position;

                // The form starts idle, with the panel and the cursor hidden until the mouse moves
                // or the wheel turns.
                EnterIdleState();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void FormFullScreenView_Layout(object sender, LayoutEventArgs e)
        {
            try
            {
                // Layout can fire many times, and each time it resets the activity time. Calling
                // Start on a running timer keeps it running.
                _timeActive = DateTime.UtcNow;
                _timerIdleChecker.Start();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void FormFullScreenView_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                _timerIdleChecker.Stop();

                // Disabling panning here stops it from acting after the form has closed.
                _panOperation.Enabled = false;

                // The cursor may still be the empty one from HideCursor, so it is restored on
                // close.
                ShowCursor();
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void OnTimerIdleChecker_Tick(object sender, EventArgs e)
        {
            try
            {
                // While the visible panel contains the cursor, the idle check is skipped, so the
                // panel stays shown.
                if (_buttonsVisible && IsCursorInControlPanel())
                    return;

                // For example, with the last activity at time t and a tick at t plus 2.1 seconds,
                // 2.1 s is more than 2 s, so the form goes idle.
                if (DateTime.UtcNow - _timeActive > _spanIdle)
                {
                    EnterIdleState();
                }
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 关闭镜像展示窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                _viewer.ZoomIn();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                _viewer.ZoomOut();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnZoomToFit_Click(object sender, EventArgs e)
        {
            try
            {
                _viewer.ZoomToFit();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _viewer_AskForRedraw(object sender, EventArgs e)
        {
            try
            {
                Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormFullScreenView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The image is drawn first so that the buttons are painted on top of it.
                _viewer.ShowImage(e.Graphics);

                if (_buttonsVisible)
                {
                    _btnController.DrawButtons(e.Graphics);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void OnSelectedButtonChanged(object sender, EventArgs args)
        {
            try
            {
                Invalidate();
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void CloseForm()
        {

        }

        /// <summary>
        /// 将控制面板移动版到合适位置。计划是将其水平居中
        /// </summary>
        private void SetControlPanelPosition()
        {
            UtilUI.HCenterControls(this, new Control[] { _panelControl });
        }

        private void SetControlPanalVisible(bool visible)
        {
            // When the visibility is unchanged, the method returns early and skips a needless
            // repaint.
            if (_buttonsVisible == visible) return;

            _buttonsVisible = visible;

            Invalidate();
        }

        /// <summary>
        /// 确定某时刻鼠标形状
        /// </summary>
        private void DetermineCursor()
        {
            Cursor cursor = null;

            // 检查漫游操作
            if (_panOperation.IsPanning)
            {
                // Only a pan in progress suggests a cursor. Otherwise, or when the suggestion is
                // null, the default arrow is used.
                cursor = _panOperation.GetSuggestedCursor();
            }

            // 如果通过所有已知操作都无法确定，则设置为默认箭头
            if(cursor != null)
            {
                Cursor = cursor;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 隐藏鼠标
        /// </summary>
        private void HideCursor()
        {
            // Setting the empty cursor from the factory hides the pointer without changing its
            // position.
            Cursor cursor = SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDEmpty);
            Cursor = cursor;
        }

        /// <summary>
        /// 显示鼠标
        /// </summary>
        private void ShowCursor()
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// 鼠标是否在控制面板内。用于当面板显示出来时，其不被隐藏
        /// </summary>
        /// <returns></returns>
        private bool IsCursorInControlPanel()
        {
            Point pt = Cursor.Position;
            // The panel bounds are in client coordinates, so the screen position is converted
            // first. The Right and Bottom edges count as inside.
            Point ptPanel = PointToClient(pt);
            if (
                ptPanel.X < _panelControl.Left ||
                ptPanel.X > _panelControl.Right ||
                ptPanel.Y < _panelControl.Top ||
                ptPanel.Y > _panelControl.Bottom
                )
                return false;

            return true;
        }

        /// <summary>
        /// 进入活动状态
        /// </summary>
        private void WakeUpFromIdle()
        {
            // Every activity resets the idle clock, even when the form is already awake.
            _timeActive = DateTime.UtcNow;

            if (_isIdle)
            {
                _isIdle = false;

                SetControlPanalVisible(true);
                ShowCursor();
            }
        }

        private void EnterIdleState()
        {
            // This reverses WakeUpFromIdle. The flag makes repeated timer ticks after going idle
            // do nothing.
            if (!_isIdle)
            {
                _isIdle = true;

                SetControlPanalVisible(false);
                HideCursor();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_viewer != null)
                {
                    _viewer.Dispose();
                    // The viewer field is set to null after disposal, so a second Dispose call
                    // skips it.
                    _viewer = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
