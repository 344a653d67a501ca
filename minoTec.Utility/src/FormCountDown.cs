/*
 * Borderless, topmost countdown overlay that ShowCountDown opens modally near the top-right corner
 * of the screen under the cursor. Load starts a WinForms timer. Each tick recomputes the remaining
 * whole seconds from elapsed UTC time, repaints when that number drops, and hides and closes the
 * form at zero, which ends the modal ShowDialog. Silver is both the back colour and the
 * transparency key, so only the outlined digits are visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public partial class FormCountDown : Form
    {
        /// <summary>
        /// Gap in pixels between the overlay and the screen's top and right edges.
        /// </summary>
        private const int ContentMargin = 20;

        private int _countDownSeconds = 6;
        private DateTime _timeStart;
        private int _remainingSeconds;
        private bool _isCounting;
        private Color _crText = Color.White;
        private Color _crTextOutline = Color.Black;
        private float _textOutlineThickness = 4.0f;

        public FormCountDown(int countDownSeconds)
        {
            this._countDownSeconds = countDownSeconds;
            if (_countDownSeconds <= 0)
            {
                // Zero or negative input is clamped to one second, so the overlay always appears
                // and counts at least once.
                _countDownSeconds = 1;
            }

            // this statement make the form display anti-aliasing.
            // http://stackoverflow.com/questions/1401562/why-does-my-transparent-form-not-display-anti-aliasing
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();
        }

        private void StartTimer()
        {
            this._remainingSeconds = this._countDownSeconds;
            this._timeStart = DateTime.UtcNow;
            // _isCounting gates painting; the first paint after Load draws the full count, e.g.
            // 06.
            this._isCounting = true;
            this._timer.Start();
        }

        private void CompleteTimer()
        {
            // Clearing _isCounting first makes any later paint draw nothing.
            this._isCounting = false;
            _timer.Stop();
            this.Visible = false;// hide this window first.
            this.Close();
        }

        private void DrawTime(Graphics g)
        {
            UtilDrawing.SetHighQualityForGraphics(g);

            // Two-digit and zero-padded: 6 prints as 06, 0 as 00.
            string str = string.Format("{0:00}", _remainingSeconds);
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            UtilDrawing.DrawTextWithOutline(g, rect, this.Font, str, this._crText, this._crTextOutline, this._textOutlineThickness);
        }

        private void FormCountDown_Load(object sender, EventArgs e)
        {
            try
            {
                StartTimer();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // we are not using _remainingSeconds--, since it may not reflect the accurate time.
                TimeSpan ts = DateTime.UtcNow.Subtract(this._timeStart);
                // Elapsed seconds are truncated, so with 6 seconds and 2.7 elapsed this gives 6 -
                // 2 = 4. The designer sets no Interval, so ticks come at the default 100 ms and
                // the number shown lags real time by at most about one tick.
                int remainingSec = _countDownSeconds - (int)ts.TotalSeconds;
                // Repaint only when the number falls, not on every tick.
                if (remainingSec < _remainingSeconds)
                {
                    _remainingSeconds = remainingSec;
                    this.Invalidate();//redraw
                }

                // check if time is up.
                if (_remainingSeconds <= 0)
                {
                    // time is up
                    CompleteTimer();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public static void ShowCountDown(IWin32Window frmOwner, int countDownSeconds)
        {
            // determine the position of Count Down window.
            Screen screen = UtilScreen.GetScreenUnderCursor();

            using (FormCountDown frmCountDown = new FormCountDown(countDownSeconds))
            {
                frmCountDown.StartPosition = FormStartPosition.Manual;

                // put the panel on the top-right of current screen
                int x = screen.Bounds.Right - frmCountDown.Width - FormCountDown.ContentMargin;
                int y = screen.Bounds.Top + ContentMargin;
                // For a 162-pixel-wide form on a screen whose right edge is 1920, x is 1920 - 162
                // - 20 = 1738, and y is 20 below the screen's top.
                frmCountDown.Location = new Point(x, y);

                frmCountDown.TopMost = true;

                // Blocks until CompleteTimer closes the form; the using block then disposes it.
                frmCountDown.ShowDialog(frmOwner);
            }

        }

        private void FormCountDown_Paint(object sender, PaintEventArgs e)
        {
            if (!this._isCounting)
            {
                return;
            }
            
            try
            {
                DrawTime(e.Graphics);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            
        }
    }
}
