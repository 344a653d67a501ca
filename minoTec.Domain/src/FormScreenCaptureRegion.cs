/*
 * Shows a borderless, topmost full-form view of a screenshot and lets the user pick a part of it
 * in one of three modes: a fixed-size box that follows the mouse, a box dragged out with the
 * mouse, or the window under the mouse. The load handler prepares the chosen mode. Mouse, wheel
 * and key handlers then update the selection and call Invalidate. Paint dims the whole image and
 * redraws the selection undimmed, plus the magnifier and the region info. A left click, Enter or
 * the end of a drag sets DialogResult to OK and closes the form, after which the caller reads the
 * result through GetCapturedImage or GetCaptureRegion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    public partial class FormScreenCaptureRegion : Form, IDragHost
    {
        #region 字段
        /// <summary>
        /// Semi-transparent colour painted over the whole form so that everything outside the
        /// selection looks dimmed.
        /// </summary>
        private Color _crFilter;
        /// <summary>
        /// Drives Variable mode: it reports start and current points and calls back into the
        /// IDragHost members below.
        /// </summary>
        private MouseDragger _dragger;
        private DashBoxDrawer _dashBoxDrawer;
        /// <summary>
        /// Fixed-mode selection in form coordinates; its size comes from SetFixedSize and
        /// ResizeFixedRegion, and its location from the mouse and the clamping in
        /// InvalidateFixedRegion.
        /// </summary>
        private Rectangle _fixedRegion;
        /// <summary>
        /// Gates both the mouse-wheel zoom and magnifier drawing; the magnifier is drawn only when
        /// this and _magnifierVisibe are both true.
        /// </summary>
        private bool _hasMagnifier;
        /// <summary>
        /// Toggled by Ctrl while the form has focus.
        /// </summary>
        private bool _magnifierVisibe;
        private ImageMagnifierController _magnifier;
        /// <summary>
        /// Owned by the form and disposed in Dispose, together with _bmpPaint.
        /// </summary>
        private BitmapProvider _bmpProvider;
        private Bitmap _bmpPaint;
        private ScreenOperationSettings _operationSettings;
        private ScreenCaptureInfoDrawer _screenInfoDrawer;
        /// <summary>
        /// Fixed at construction; nearly every handler switches on it.
        /// </summary>
        private ScreenCaptureMode _mode;
        private AllWindows _windows;
        /// <summary>
        /// Window-mode selection; it stays null until the first mouse move or click finds a window,
        /// so the capture region is empty until then.
        /// </summary>
        private WindowInfo _currentWindow;
        #endregion

        #region 设置字段
        /// <summary>
        /// Hot-spot circle colour and diameter, used only in Variable mode before a drag starts.
        /// </summary>
        private Color _crHotSpot = Color.Red;
        private int _sizeHotSpot = 16;
        #endregion

        #region 构造和初始化
        public FormScreenCaptureRegion(ScreenOperationSettings operationSettings, ScreenCaptureMode mode)
        {
            _operationSettings = operationSettings;
            _mode = mode;
            // InitializeComponent must run first, because InitMembers passes the designer-created
            // magnifier control to the bitmap provider and the controller.
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            // Alpha 160 of 255 lets the screenshot show faintly through the white overlay.
            _crFilter = Color.FromArgb(160, Color.White);
            _dragger = new MouseDragger();
            // The form acts as both the mouse source and the IDragHost that receives the drag
            // callbacks.
            _dragger.Init(this, this);
            _dashBoxDrawer = new DashBoxDrawer();
            _fixedRegion = new Rectangle();
            // MouseWheel is wired here by hand; the designer does not subscribe it.
            MouseWheel += new MouseEventHandler(FormScreenCaptureRegion_MouseWheel);
            _bmpProvider = new BitmapProvider();
            // The magnifier control reads pixels from the same provider that SetScreenImage fills
            // later.
            _ucImageMagnifier.Init(_bmpProvider);
            _magnifier = new ImageMagnifierController(_ucImageMagnifier, 
                _operationSettings, false);
            _screenInfoDrawer = new ScreenCaptureInfoDrawer();
        }
        #endregion

        #region 外部接口

        public bool HasMagnifier
        {
            get
            {
                return _hasMagnifier;
            }
            set
            {
                _hasMagnifier = value;
            }
        }

        public bool MagnifierVisible
        {
            get
            {
                return _magnifierVisibe;
            }
            set
            {
                _magnifierVisibe = value;
            }
        }

        /// <summary>
        /// Must be called before the form shows. The magnifier and GetCapturedImage read this
        /// bitmap, Paint a copy of it.
        /// </summary>
        public void SetScreenImage(Bitmap bmp)
        {
            _bmpProvider.SetBitmap(bmp);
            // The copy is 32bpp: a double-buffered form under Mono shows nothing once a 24bpp
            // bitmap is drawn on it. The captured image is still cut from bmp, in its format.
            _bmpPaint = new Bitmap(bmp);
        }

        /// <summary>
        /// Only the size is stored. The location is chosen on Load, so this must be called before
        /// the form is shown for the initial trimming and centring to apply.
        /// </summary>
        public void SetFixedSize(Size sz)
        {
            _fixedRegion.Width = sz.Width;
            _fixedRegion.Height = sz.Height;
        }

        public Bitmap GetCapturedImage()
        {
            Bitmap bmp = null;
            Rectangle rcCut = GetCaptureRegion();
            // Regions of 1 pixel or less in either dimension give null. For example, a clamped
            // 1×50 rectangle returns null, while 2×2 is cloned.
            if (rcCut.Width > 1 && rcCut.Height > 1)
            {
                // The cut comes from the provider's bitmap, not the painted copy, so the caller
                // gets the original pixel format.
                bmp = _bmpProvider.Bitmap.Clone(rcCut, _bmpProvider.Bitmap.PixelFormat);
            }
            return bmp;
        }

        public Rectangle GetCaptureRegion()
        {
            Rectangle r = new Rectangle();
            // Each mode keeps its selection in a different place. Any unmatched mode, or Window
            // mode with no window found, leaves the empty rectangle.
            switch (_mode)
            {
                case ScreenCaptureMode.Fixed:
                    r = _fixedRegion;
                    break;
                case ScreenCaptureMode.Variable:
                    r = GetDragRegion();
                    break;
                case ScreenCaptureMode.Window:
                    if (_currentWindow != null)
                    {
                        r = _currentWindow.Extent;
                    }
                    break;
            }
            // Every mode's result is clipped to the form, so a window partly off the form yields
            // only its visible part.
            ConstrainCaptureRectangle(ref r);
            return r;
        }

        /// <summary>
        /// Needed before Window mode is used, because SearchWindowUnderMouse calls into this object
        /// without a null check.
        /// </summary>
        public void SetWindows(AllWindows windows)
        {
            _windows = windows;
        }
        #endregion

        #region 事件处理
        private void FormScreenCaptureRegion_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                if (_bmpProvider.Bitmap != null)
                {
                    g.DrawImage(_bmpPaint, new Point(0, 0));
                }
                Rectangle r = new Rectangle(0, 0, Width, Height);
                // The dim layer covers everything. DrawSelectedRegion then redraws the selection
                // from the unfiltered copy so that it stands out.
                UtilDrawing.FillRectangle(g, r, _crFilter);
                DrawSelectedRegion(g);

                if (_hasMagnifier && _magnifierVisibe)
                {
                    _magnifier.DrawContent(g, Width, Height,
                        _dragger.CurrentMousePositionX, _dragger.CurrentMousePositionY);
                }
                // The info text is computed from the same clamped region that GetCaptureRegion
                // returns to the caller.
                Rectangle rcScreenShot = GetCaptureRegion();
                _screenInfoDrawer.DrawRegionInfo(g, AppResources.GetInstance().DefaultFont,
                    rcScreenShot, Width, Height);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
                Close();
            }
        }

        private void FormScreenCaptureRegion_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Keys key = e.KeyCode;
                // Keys outside the reserved set (Enter, Shift, Ctrl, arrows) cancel the capture
                // unless Alt is held. Escape or any letter closes the form with Cancel, while a
                // lone Shift does nothing.
                if (IsReservedKey(key) || e.Alt)
                {
                    // Ctrl takes priority, so Ctrl+arrow or Ctrl+Enter only toggles the magnifier;
                    // pressing Ctrl alone toggles it too, since the key code is then ControlKey.
                    if (e.Control)
                    {
                        MagnifierVisible = !MagnifierVisible;
                        Invalidate();
                    }
                    else if (UtilKeyboard.IsArrowKey(key))
                    {
                        // Alt+arrow resizes only in Fixed mode; in Variable mode Alt+arrow falls
                        // through and moves the cursor.
                        if (e.Alt && _mode == ScreenCaptureMode.Fixed)
                        {//调整固定尺寸的截图区域大小
                            ResizeFixedRegion(key);
                        }
                        else if (_mode == ScreenCaptureMode.Fixed || _mode == ScreenCaptureMode.Variable)
                        {//移动光标，确定截图起始点
                            MoveCursor(key);
                        }
                    }
                    else if (key == Keys.Return)
                    {
                        // Enter completes the capture at the cursor; in Variable mode it does
                        // nothing, because that mode finishes through the drag.
                        CompleteCaptureAt(Cursor.Position.X, Cursor.Position.Y);
                    }
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
                Close();
            }
        }

        /// <summary>
        /// 窗体载入时，对截图起始点初始化，并对光标位置进行强制设置
        /// </summary>
        private void FormScreenCaptureRegion_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = SystemEnv.GetInstance().ApplicationIcon;
                Activate();
                switch (_mode)
                {
                    case ScreenCaptureMode.Fixed:
                        // The region is first trimmed to the form, so the centring and clamping
                        // below cannot push X or Y negative.
                        if (_fixedRegion.Width > Width)
                        {
                            _fixedRegion.Width = Width;
                        }
                        if (_fixedRegion.Height > Height)
                        {
                            _fixedRegion.Height = Height;
                        }
                        Point pt = DetermineInitialPosition(_fixedRegion.Width, _fixedRegion.Height);
                        // Moving the cursor to the region's corner keeps the box in place when the
                        // first MouseMove sets its location from the mouse.
                        Cursor.Position = pt;
                        _fixedRegion.Location = pt;
                        InvalidateFixedRegion();
                        break;

                    case ScreenCaptureMode.Variable:
                        // Variable mode listens for drags only once the form is loaded; FormClosed
                        // turns the dragger off again.
                        _dragger.Enabled = true;
                        break;

                    case ScreenCaptureMode.Window:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }
        private void FormScreenCaptureRegion_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The dragger is disabled on close so that it stops calling back into a closed
                // form.
                if (_dragger.Enabled)
                {
                    _dragger.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 处理鼠标移动事件
        /// </summary>
        private void FormScreenCaptureRegion_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                switch (_mode)
                {
                    case ScreenCaptureMode.Fixed:
                        // The box's top-left corner follows the mouse and is then clamped.
                        // Repainting happens only when the clamped position really changed, so
                        // moving along a clamped edge causes no redraw.
                        Rectangle rPrev = _fixedRegion;
                        _fixedRegion.X = e.X;
                        _fixedRegion.Y = e.Y;
                        InvalidateFixedRegion();
                        Rectangle rNow = _fixedRegion;
                        if (!rNow.Equals(rPrev))
                        {
                            this.Invalidate();
                        }
                        break;
                    case ScreenCaptureMode.Window:
                        {
                            WindowInfo wndPrev = _currentWindow;
                            SearchWindowUnderMouse(e.X, e.Y);
                            // Repaints only when the lookup returns a different window, judged by
                            // object.Equals on the two results.
                            if (!object.Equals(wndPrev, _currentWindow))
                            {
                                this.Invalidate();
                            }
                        }
                        break;
                    case ScreenCaptureMode.Variable:
                        // Variable mode is updated through the IDragHost callbacks instead of
                        // here.
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }

        private void FormScreenCaptureRegion_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (_hasMagnifier)
                {
                    // The controller handles the zoom itself; the form only repaints to show the
                    // new level.
                    _magnifier.OnMouseWheel(sender, e);
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }

        private void FormScreenCaptureRegion_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left click completes the capture, and only in Fixed or Window mode; see
                // CompleteCaptureAt.
                if (e.Button == MouseButtons.Left)
                {
                    CompleteCaptureAt(e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }
        #endregion

        #region IDragHost成员
        public bool CanHandleMouseRightButton()
        {
            return false;
        }
        public bool CanDragStart(int x, int y)
        {
            // A drag may start only at a non-negative form position.
            return (x >= 0 && y >= 0);
        }
        public void OnMouseMove(int x, int y)
        {
            // Between drags the hot-spot circle follows the mouse, so every move needs a repaint.
            if (!_dragger.IsDragging)
            {
                Invalidate();
            }
        }
        public void OnMouseDown(int x, int y) { }
        public void OnMouseDown(MouseButtons button, int x, int y) { }
        public void OnMouseUp(MouseButtons button, int x, int y) { }
        public void OnDragMove(int x, int y)
        {
            Invalidate();
        }
        public void BeforeDragStart(int x, int y)
        {
        }
        public void AfterDragFinish(int x, int y)
        {
            // Uses the clipped drag rectangle. A warning is shown only when both width and height
            // are at most 1; anything larger closes the form with OK.
            Rectangle rcBlock = GetCaptureRegion();
            if (rcBlock.Width <= 1 && rcBlock.Height <= 1)
            {//矩形区域过小，提示警告信息
                UtilMsgBox.ShowWarningMsg(Properties.Resources.FormScreenCaptureRegion_WarningInvalidRegion);
                Invalidate();
            }
            else
            {
                Invalidate();
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region 截图矩形确定和画图
        /// <summary>
        /// 计算鼠标拖动(drag)过程中截图矩形的大小。
        /// 截图矩形的宽度或高度至少为1。
        /// </summary>
        private Rectangle GetDragRegion()
        {
            Rectangle r = new Rectangle();
            int xStart = _dragger.XStart;
            int yStart = _dragger.YStart;
            int xEnd = _dragger.XCurrent;
            int yEnd = _dragger.YCurrent;
            // Start and current points are ordered so that the width and height are never
            // negative. For example, start (10,20) and current (4,25) give X=4, Width=6, Y=20,
            // Height=5 before the final adjustment.
            if (xEnd > xStart)
            {
                r.X = xStart;
                r.Width = xEnd - xStart;
            }
            else
            {
                r.X = xEnd;
                r.Width = xStart - xEnd;
            }
            if (yEnd > yStart)
            {
                r.Y = yStart;
                r.Height = yEnd - yStart;
            }
            else
            {
                r.Y = yEnd;
                r.Height = yStart - yEnd;
            }
            UtilGraphic.IncreaseRectangleByOne(ref r);

            return r;
        }

        private void DrawCurrentCursorPosition(Graphics g)
        {
            // A 16×16 square is centred one pixel up and to the left of the mouse, and the circle
            // is drawn inside it.
            Rectangle rBlock = UtilGraphic.CreateRectangleAtCenter(
                _dragger.CurrentMousePositionX - 1, _dragger.CurrentMousePositionY - 1,
                _sizeHotSpot, _sizeHotSpot);
            UtilDrawing.DrawCircle(g, _crHotSpot, 1.0f, rBlock);
        }

        private void DrawSelectedRegion(Graphics g, Rectangle r)
        {
            if (r.Width > 0 && r.Height > 0)
            {
                // The same rectangle serves as both source and destination, which relies on form
                // pixels lining up with bitmap pixels, so the selection appears undimmed in place.
                g.DrawImage(_bmpPaint, r, r, GraphicsUnit.Pixel);
                // The dashed outline is drawn on the adjusted rectangle, not on the image
                // rectangle.
                UtilGraphic.DecreaseRectangleByOne(ref r);
                _dashBoxDrawer.DrawBox(g, r);
            }
        }

        private void DrawSelectedWindow(Graphics g, WindowInfo window)
        {
            if (g != null && window != null)
            {
                DrawSelectedRegion(g, window.Extent);
            }
        }

        private void InvalidateFixedRegion()
        {
            InvalidateFixedRegion(ref _fixedRegion);
        }
        /// <summary>
        /// Shifts the rectangle back inside the form without changing its size. For example, with a
        /// form 800 wide, X=700 and Width=200 give X=600. Right and bottom are corrected before
        /// left and top, so a rectangle larger than the form ends up at 0.
        /// </summary>
        private void InvalidateFixedRegion(ref Rectangle r)
        {
            if ((r.X + r.Width) > Width)
            {
                r.X = Width - r.Width;
            }
            if (r.X < 0)
            {
                r.X = 0;
            }
            if ((r.Y + r.Height) > Height)
            {
                r.Y = Height - r.Height;
            }
            if (r.Y < 0)
            {
                r.Y = 0;
            }
        }

        private void DrawFixedRegion(Graphics g)
        {
            DrawSelectedRegion(g, _fixedRegion);
        }
        private void DrawVariableRegion(Graphics g)
        {
            if (_dragger.IsDragging)
            {//绘制选区
                Rectangle rBlock = GetDragRegion();
                DrawSelectedRegion(g, rBlock);
            }
            else
            {//绘制鼠标光标当前位置的热点
                DrawCurrentCursorPosition(g);
            }
        }

        private Point DetermineInitialPosition(int width, int height)
        {
            // Centres the requested size on the form, then clamps it. For example, an 800×600 form
            // and a 200×100 region give (300,250).
            Rectangle rSreenShot = UtilGraphic.CreateRectangleAtCenter(
                new Rectangle(0, 0, Width, Height), width, height);
            InvalidateFixedRegion(ref rSreenShot);
            return new Point(rSreenShot.X, rSreenShot.Y);
        }
        #endregion

        #region 键盘处理
        private bool IsReservedKey(Keys key)
        {
            bool r = false;
            // The Keys range Left..Down covers the four arrow keys, whose enum values are
            // consecutive.
            if (key == Keys.Return || key == Keys.ShiftKey || key == Keys.ControlKey ||
                (key >= Keys.Left && key <= Keys.Down))
            {
                r = true;
            }
            return r;
        }

        private void MoveCursor(Keys key)
        {
            switch (key)
            {
                case Keys.Left:
                    SetCursorPosition(Cursor.Position.X - 1, Cursor.Position.Y);
                    break;
                case Keys.Right:
                    SetCursorPosition(Cursor.Position.X + 1, Cursor.Position.Y);
                    break;
                case Keys.Up:
                    SetCursorPosition(Cursor.Position.X, Cursor.Position.Y - 1);
                    break;
                case Keys.Down:
                    SetCursorPosition(Cursor.Position.X, Cursor.Position.Y + 1);
                    break;
            }
        }
        #endregion

        #region 设置截图矩形
        /// <summary>
        /// 设置光标位置，位置为this窗体的坐标
        /// </summary>
        private void SetCursorPosition(int x, int y)
        {
            // Positions outside 0..Width-1 or 0..Height-1 are ignored, so the arrow keys cannot
            // walk the cursor past the form's edge.
            if (x >= 0 && x < Width && y >= 0 && y < Height)
            {
                Cursor.Position = new Point(x, y);
            }
        }
        /// <summary>
        /// 完成指定模式下的截屏操作(mode相关）
        /// </summary>
        private void CompleteCaptureAt(int xMouse, int yMouse)
        {
            switch (_mode)
            {
                case ScreenCaptureMode.Fixed:
                    CompleteFixedRegionCapture(xMouse, yMouse);
                    break;
                case ScreenCaptureMode.Window:
                    CompleteWindowCapture(xMouse, yMouse);
                    break;
                case ScreenCaptureMode.Variable:
                    //该模式下，截图需要鼠标拖动，因而不在这里处理
                    break;
            }
        }

        private void CompleteFixedRegionCapture(int xMouse, int yMouse)
        {
            // The clicked point becomes the top-left corner and is clamped, so a click near the
            // bottom-right still yields a full-size box.
            _fixedRegion.X = xMouse;
            _fixedRegion.Y = yMouse;
            InvalidateFixedRegion();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CompleteWindowCapture(int xMouse, int yMouse)
        {
            // The window is looked up again at the click point, in case no mouse move has updated
            // it; the result may still be null.
            SearchWindowUnderMouse(xMouse, yMouse);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 方向键控制的左右键－增加或减小宽度，上下键－增加或减小高度;
        /// 仅在固定大小的模式下可以使用
        /// </summary>
        private void ResizeFixedRegion(Keys key)
        {
            bool hasChanged = false;
            switch (key)
            {
                case Keys.Left:
                    // Left and Up shrink the box one pixel at a time, down to zero; Right and Down
                    // grow it while its edge stays below the form's Right or Bottom.
                    if (_fixedRegion.Width > 0)
                    {
                        _fixedRegion.Width -= 1;
                        hasChanged = true;
                    }
                    break;
                case Keys.Right:
                    if (_fixedRegion.Right < this.Right)
                    {
                        _fixedRegion.Width += 1;
                        hasChanged = true;
                    }
                    break;
                case Keys.Up:
                    if (_fixedRegion.Height > 0)
                    {
                        _fixedRegion.Height -= 1;
                        hasChanged = true;
                    }
                    break;
                case Keys.Down:
                    if (_fixedRegion.Bottom < this.Bottom)
                    {
                        _fixedRegion.Height += 1;
                        hasChanged = true;
                    }
                    break;
            }
            // Repaints only when a step actually changed the size.
            if (hasChanged)
            {
                this.Invalidate();
            }
        }
        #endregion

        #region 绘制截图矩形和右上角信息
        private void DrawSelectedRegion(Graphics g)
        {
            switch (_mode)
            {
                case ScreenCaptureMode.Fixed:
                    DrawFixedRegion(g);
                    break;
                case ScreenCaptureMode.Variable:
                    DrawVariableRegion(g);
                    break;
                case ScreenCaptureMode.Window:
                    DrawSelectedWindow(g, _currentWindow);
                    break;
            }
        }

        private void SearchWindowUnderMouse(int x, int y)
        {
            // Replaces the current selection, with whatever the lookup returns for this point, on
            // every call.
            _currentWindow = _windows.FindWindowUnderPoint(x, y);
        }

        /// <summary>
        /// 限制截图区域，使得截图区域不超越屏幕区域
        /// </summary>
        private void ConstrainCaptureRectangle(ref Rectangle r)
        {
            Size sz = Size;
            Rectangle rScreen = new Rectangle(0, 0, sz.Width, sz.Height);
            // Rectangle.Intersect keeps only the overlap. For example, (-10,5,50,50) on an 800×600
            // form becomes (0,5,40,50); with no overlap the result is empty.
            r.Intersect(rScreen);
        }
        #endregion
    }
}
