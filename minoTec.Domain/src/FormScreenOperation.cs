/*
 * Hosts one screen tool (colour picker, distance measurer, protractor or magnifier) on a
 * borderless form that paints a captured screen image and then lets the ScreenOperator draw its
 * overlay on top. Construction creates a single BitmapProvider shared by all four info controls.
 * It then hands the matching control to the operator according to the operator's concrete type,
 * and shows the matching info panel. On Load the operator receives the form as its
 * IScreenOperationHost and positions its panels. Reserved keys and all mouse events are forwarded
 * to the operator, while any other key cancels and closes the form. Any exception in an event
 * handler is shown, and every handler except FormClosing then closes the form.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using System.Drawing;

namespace minoTec.Domain
{
    /// <summary>
    /// 改表单类实现对屏幕采色器的调用
    /// </summary>
    internal class FormScreenOperation : Form, IScreenOperationHost
    {
        private ScreenOperator _screenOperator; //实际屏幕操作功能的实现类
        private Panel _operatorInfoPanel;       //显示功能信息的控件
        /// <summary>
        /// One provider instance is shared by the four info controls and exposed through
        /// BitmapProvider, so all of them read the same image set by SetScreenImage.
        /// </summary>
        private BitmapProvider _bmpProvider;    //实现屏幕图像的提供和释放
        private Bitmap _bmpPaint;               // the 32bpp copy of the screen image that Paint draws

        /// <summary>
        /// 取得当前屏幕操作的图像提供者
        /// </summary>
        public IBitmapProvider BitmapProvider
        {
            get { return _bmpProvider; }
        }

        /// <summary>
        /// 取得宽度
        /// </summary>
        public int WindowWidth
        {
            get { return this.Width; }
        }

        /// <summary>
        /// 取得高度
        /// </summary>
        public int WindowHeight
        {
            get { return this.Height; }
        }

        /// <summary>
        /// 显示功能信息的控件
        /// </summary>
        public Panel OperatorInfoPanel
        {
            get { return _operatorInfoPanel; }
        }

        /// <summary>
        /// 构造一个表单用于屏幕操作
        /// </summary>
        /// <param name="screenOperator">实际屏幕操作功能的实现类</param>
        public FormScreenOperation(ScreenOperator screenOperator)
        {
            // Stored before InitMembers runs, because InitMembers picks which info control to hand
            // over by testing this operator's type.
            _screenOperator = screenOperator;
            // Must precede InitMembers: the panels and info controls it wires up are created here
            // and are null before this call.
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// 确定显示功能信息的控件
        /// </summary>
        /// <param name="screenOperator"></param>
        private void DeterminePanelControl(ScreenOperator screenOperator)
        {
            // Tested in order against the concrete type. A ScreenMagnifier matches none of these
            // branches, so no info panel is chosen for it.
            if (screenOperator is ScreenColorPicker)
            {
                _operatorInfoPanel = _pnlColorPicker;
            }
            else if (screenOperator is ScreenDistanceMeasurer)
            {
                _operatorInfoPanel = _pnlMeasureDistance;
            }
            else if (screenOperator is ScreenProtractor)
            {
                _operatorInfoPanel = _pnlProtractor;
            }

            // Null when the operator is a ScreenMagnifier or any type not listed above. In that
            // case no panel is made visible here.
            if (_operatorInfoPanel != null)
            {
                _operatorInfoPanel.Visible = true;
            }
        }

        private void InitMembers()
        {
            // Created before the Init calls below so that each control receives the same provider
            // instance.
            _bmpProvider = new BitmapProvider();

            //设置实现实际功能的类
            _ucPickColorPanel.Init(_bmpProvider);
            // Each info control gets the same provider, so the picker, measurer, protractor and
            // magnifier controls all read one shared image.
            _ucMeasureDistancePanel.Init(_bmpProvider);
            _ucProtractorPanel.Init(_bmpProvider);
            _ucImageMagnifier.Init(_bmpProvider);

            //特殊处理：鼠标滚轮事件在form中响应
            MouseWheel += FormScreenOperation_MouseWheel;

            //设置功能界面的显示控件
            if (_screenOperator is ScreenColorPicker)
            {
                (_screenOperator as ScreenColorPicker).PickColorInfoPanel = _ucPickColorPanel;
            }
            else if (_screenOperator is ScreenDistanceMeasurer)
            {
                (_screenOperator as ScreenDistanceMeasurer).MeasureDistancePanel = _ucMeasureDistancePanel;
            }
            else if (_screenOperator is ScreenProtractor)
            {
                (_screenOperator as ScreenProtractor).ProtractorInfoPanel = _ucProtractorPanel;
            }
            else if (_screenOperator is ScreenMagnifier)
            {
                (_screenOperator as ScreenMagnifier).SetImageMagnifierControl(_ucImageMagnifier);
            }

            //确定显示功能信息的控件
            DeterminePanelControl(_screenOperator);
        }

        /// <summary>
        /// 设置屏幕图像（复制）
        /// </summary>
        /// <param name="bmp"></param>
        public void SetScreenImage(Bitmap bmp)
        {
            // The provider receives the bitmap passed in, while _bmpPaint is a separate copy made
            // with new Bitmap(bmp). Paint draws from that copy.
            _bmpProvider.SetBitmap(bmp);
            // A double-buffered form under Mono shows nothing once a 24bpp bitmap is drawn on it.
            _bmpPaint = new Bitmap(bmp);
        }

        /// <summary>
        /// 确定初始位置
        /// </summary>
        /// <returns></returns>
        private Point DetermineInitialPosition()
        {
            // Returns the centre of the form's outer size; for a 1920 x 1080 form this is (960,
            // 540).
            return new Point(this.Width / 2, this.Height / 2);
        }

        /// <summary>
        /// 是否是保留键（按键处理由当前子类完成），其他键会引起表单关闭
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool IsReservedKey(Keys key)
        {
            // Only the pointer-moving and modifier keys are reserved. Keys.Menu is the Alt key, so
            // pressing Shift, Ctrl or Alt alone does not close the form.
            bool yn = false;

            // e.KeyCode is passed in, so a modifier held with a key does not change the match:
            // Ctrl+Left still counts as Left.
            switch (key)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Enter:
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.Menu:
                    yn = true;
                    break;

                default:
                    yn = false;
                    break;
            }

            return yn;
        }

        /// <summary>
        /// 移动鼠标位置
        /// </summary>
        /// <param name="key"></param>
        private void MoveCursor(Keys key)
        {
            // Moves the pointer by exactly one pixel. Any key other than the four arrows leaves it
            // unchanged.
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

        /// <summary>
        /// The arrow keys go on to KeyDown, which moves the pointer, instead of moving the focus
        /// between the tool's controls.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with Keys.KeyCode strips the modifier bits, so Shift+Left or Ctrl+Up are
            // also kept away from dialog-key handling.
            return UtilKeyboard.IsArrowKey(keyData & Keys.KeyCode) ? false : base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 设置鼠标位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void SetCursorPosition(int x, int y)
        {
            // The new screen position is accepted only inside 0..Width-1 and 0..Height-1 of the
            // form's size. For example, on a form 1920 wide, Right from x = 1919 asks for 1920,
            // which is rejected, so the pointer stays put.
            if (x >= 0 && x < Width && y >= 0 && y < Height)
            {
                Cursor.Position = new Point(x, y);
            }
        }

        /// <summary>
        /// 窗口加载完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScreenColorPicker_Load(object sender, EventArgs e)
        {
            // If the icon, cursor or operator setup throws, the error is shown and the form closes
            // before the user can act.
            try
            {
                //设置窗体图标
                Icon = SystemEnv.GetInstance().ApplicationIcon;

                //  根据屏幕操作类型设置鼠标光标
                if (_screenOperator != null)
                {
                    // The operator decides which cursor shape is used while it is active.
                    Cursor = SystemCursorFactory.GetInstance().GetCursor(_screenOperator.CursorType);
                }
     
                //  初始化类
                _screenOperator.Init(this);

                //  初始化界面上面板控件的位置
                _screenOperator.InitPanelControlPosition();
                // Activate brings the form to the front and gives it focus, so KeyDown receives
                // the key presses this form relies on.
                Activate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                // Closing here still runs FormClosing, so ProcessAllDataInput is called even after
                // a failed load.
                Close();
            }
        }

        /// <summary>
        /// 窗口关闭时，处理当前输入的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScreenOperation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs on every close path, including the Cancel from an unreserved key,
                // CloseDialog, and the error handlers. A failure here is only shown; the close is
                // not cancelled.
                _screenOperator.ProcessAllDataInput();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 按键事件处理完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScreenColorPicker_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //保留的按键由类内部处理
                if (IsReservedKey(e.KeyCode))
                {
                    // The pointer moves before the operator is notified, so the operator already
                    // sees the new Cursor.Position when it handles the arrow key.
                    if (UtilKeyboard.IsArrowKey(e.KeyCode))
                    {
                        //按下方向键，移动鼠标
                        MoveCursor(e.KeyCode);
                    }

                    // Every reserved key reaches the operator, including Enter and the modifier
                    // keys, which this form does not handle itself.
                    _screenOperator.OnKeyDowned(sender, e);
                }
                else
                {
                    //其他键取消操作并退出
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    // DialogResult is set before Close so that a caller of ShowDialog receives
                    // Cancel.
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScreenOperation_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Mouse coordinates are passed unchanged in form client coordinates, and the
                // operator interprets them.
                _screenOperator.OnMouseMoved(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }

        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScreenOperation_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                _screenOperator.OnMouseClicked(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }

        /// <summary>
        /// 滚轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScreenOperation_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // This handler is attached in InitMembers rather than in InitializeComponent; it
                // forwards the wheel event unchanged.
                _screenOperator.OnMouseWheel(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }

        /// <summary>
        /// 获取每一帧图像并绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormScreenColorPicker_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics graphics = e.Graphics;
                //绘制屏幕图像
                if (_bmpProvider.Bitmap != null)
                {
                    // The image is drawn at its native size from the top-left corner. The overlay
                    // is drawn afterwards, so it always appears above the screen image.
                    graphics.DrawImage(_bmpPaint, new Point(0, 0));
                }
                //绘制屏幕操作器叠加层（叠加在图像之上）
                _screenOperator.DrawOverlay(graphics);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
                Close();
            }
        }

        /// <summary>
        /// 结束对话框
        /// </summary>
        /// <param name="isOK"></param>
        public void CloseDialog(bool isOK)
        {
            // isOK true gives DialogResult.OK and false gives Cancel. The DialogResult is set
            // before Close, so FormClosing runs with it already in place.
            DialogResult = isOK ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 重新绘制界面
        /// </summary>
        public void RedrawImage()
        {
            //重新绘制Panel
            Invalidate();
        }

       #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when called from Dispose, not from the finaliser
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                //释放图像源
                if (_bmpProvider != null)
                {
                    _bmpProvider.Dispose(); //释放图片对象
                    // Cleared after disposal so that a second Dispose call skips the provider.
                    _bmpProvider = null;
                }
                // The null-conditional call covers the case where SetScreenImage was never called
                // and no paint copy exists.
                _bmpPaint?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each of the three info controls sits inside its own gray panel, which
        /// DeterminePanelControl makes visible. The magnifier control is added directly to the form
        /// instead.
        /// </summary>
        private Panel _pnlColorPicker;
        private minoTec.Controls.UCPickColorPanel _ucPickColorPanel;
        private Panel _pnlMeasureDistance;
        private minoTec.Controls.UCMeasureDistancePanel _ucMeasureDistancePanel;
        private Panel _pnlProtractor;
        private minoTec.Controls.UCProtractorPanel _ucProtractorPanel;
        private minoTec.Controls.UCImageMagnifier _ucImageMagnifier;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScreenOperation));
        this._pnlColorPicker = new System.Windows.Forms.Panel();
        this._ucPickColorPanel = new minoTec.Controls.UCPickColorPanel();
        this._pnlMeasureDistance = new System.Windows.Forms.Panel();
        this._ucMeasureDistancePanel = new minoTec.Controls.UCMeasureDistancePanel();
        this._pnlProtractor = new System.Windows.Forms.Panel();
        this._ucProtractorPanel = new minoTec.Controls.UCProtractorPanel();
        this._ucImageMagnifier = new minoTec.Controls.UCImageMagnifier();
        this._pnlColorPicker.SuspendLayout();
        this._pnlMeasureDistance.SuspendLayout();
        this._pnlProtractor.SuspendLayout();
        this.SuspendLayout();
        // 
        // _pnlColorPicker
        // 
        this._pnlColorPicker.BackColor = System.Drawing.Color.Gray;
        this._pnlColorPicker.Controls.Add(this._ucPickColorPanel);
        resources.ApplyResources(this._pnlColorPicker, "_pnlColorPicker");
        this._pnlColorPicker.Name = "_pnlColorPicker";
        // 
        // _ucPickColorPanel
        // 
        this._ucPickColorPanel.BackColor = System.Drawing.Color.WhiteSmoke;
        resources.ApplyResources(this._ucPickColorPanel, "_ucPickColorPanel");
        this._ucPickColorPanel.Name = "_ucPickColorPanel";
        // 
        // _pnlMeasureDistance
        // 
        this._pnlMeasureDistance.BackColor = System.Drawing.Color.Gray;
        this._pnlMeasureDistance.Controls.Add(this._ucMeasureDistancePanel);
        resources.ApplyResources(this._pnlMeasureDistance, "_pnlMeasureDistance");
        this._pnlMeasureDistance.Name = "_pnlMeasureDistance";
        // 
        // _ucMeasureDistancePanel
        // 
        this._ucMeasureDistancePanel.BackColor = System.Drawing.Color.WhiteSmoke;
        resources.ApplyResources(this._ucMeasureDistancePanel, "_ucMeasureDistancePanel");
        this._ucMeasureDistancePanel.Name = "_ucMeasureDistancePanel";
        // 
        // _pnlProtractor
        // 
        this._pnlProtractor.BackColor = System.Drawing.Color.Gray;
        this._pnlProtractor.Controls.Add(this._ucProtractorPanel);
        resources.ApplyResources(this._pnlProtractor, "_pnlProtractor");
        this._pnlProtractor.Name = "_pnlProtractor";
        // 
        // _ucProtractorPanel
        // 
        this._ucProtractorPanel.BackColor = System.Drawing.Color.WhiteSmoke;
        resources.ApplyResources(this._ucProtractorPanel, "_ucProtractorPanel");
        this._ucProtractorPanel.Name = "_ucProtractorPanel";
        // 
        // _ucImageMagnifier
        // 
        this._ucImageMagnifier.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this._ucImageMagnifier, "_ucImageMagnifier");
        this._ucImageMagnifier.Name = "_ucImageMagnifier";
        this._ucImageMagnifier.PixelSize = 10;
        // 
        // FormScreenOperation
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Black;
        this.Controls.Add(this._ucImageMagnifier);
        this.Controls.Add(this._pnlProtractor);
        this.Controls.Add(this._pnlMeasureDistance);
        this.Controls.Add(this._pnlColorPicker);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.KeyPreview = true;
        this.Name = "FormScreenOperation";
        this.ShowInTaskbar = false;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormScreenOperation_FormClosing);
        this.Load += new System.EventHandler(this.FormScreenColorPicker_Load);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormScreenColorPicker_Paint);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormScreenColorPicker_KeyDown);
        this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormScreenOperation_MouseClick);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormScreenOperation_MouseMove);
        this._pnlColorPicker.ResumeLayout(false);
        this._pnlMeasureDistance.ResumeLayout(false);
        this._pnlProtractor.ResumeLayout(false);
        this.ResumeLayout(false);

        }

        #endregion
    }
}
