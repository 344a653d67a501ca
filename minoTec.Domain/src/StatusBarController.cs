/*
 * Drives the main window's status strip: three labels for file size, canvas size and cursor
 * position, plus a progress bar. Init must run before any other member, because it binds the
 * strip's first four items and subscribes to the picture box's cursor moves. Update refreshes
 * size, position and file size together. Cursor events refresh only the position label. Sizes and
 * positions show as whole pixels, or are converted through the picture box's DPI to the ruler's
 * unit. Through IProgressUpdater, long tasks drive the progress bar and pump UI messages after
 * each change.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// Every label is blank while no image is open.
    /// </summary>
    internal class StatusBarController : IProgressUpdater
    {
        private IPicBox _picBox;

        private RulerSettings _rulerSettings;

        /// <summary>
        /// Item order is fixed: index 0 file size, 1 canvas size, 2 cursor position, 3 progress
        /// bar.
        /// </summary>
        private StatusStrip _toolStripStatus;

        private ToolStripStatusLabel _toolStripStatusLabelFileSize;

        private ToolStripStatusLabel _toolStripStatusLabelSize;

        private ToolStripStatusLabel _toolStripStatusLabelPos;
        private ToolStripProgressBar _toolStripProgressBar;


        /// <summary>
        /// Supplies the byte count shown in the file size label.
        /// </summary>
        private IImageProjectManager _projectManager;

        #region IProgressUpdater 成员

        /// <summary>
        /// 设置或获取进度条的最大值。
        /// </summary>
        public int Max
        {
            get
            {
                return _toolStripProgressBar.Maximum;
            }
            set
            {
                _toolStripProgressBar.Maximum = value;
            }
        }


        /// <summary>
        /// 设置或获取进度条的最小值。
        /// </summary>
        public int Min
        {
            get
            {
                return _toolStripProgressBar.Minimum;
            }
            set
            {
                _toolStripProgressBar.Minimum = value;
            }
        }

        /// <summary>
        /// 设置或获取进度条的当前进度。
        /// </summary>
        public int CurrentProgress
        {
            get
            {
                return _toolStripProgressBar.Value;
            }
            set
            {
                // The setter throws if the value lies outside Minimum..Maximum, so set Min and Max
                // first; the bar is shown on the first progress report.
                _toolStripProgressBar.Value = value;
                _toolStripProgressBar.Invalidate();
                _toolStripProgressBar.Visible = true;
                // Pumps pending window messages so the bar repaints while work runs on the UI
                // thread; other UI events can run here too.
                Application.DoEvents();
            }
        }


        #endregion

        /// <summary>
        /// 初始化进度处理器
        /// </summary>
        public void Init(StatusStrip toolStripStatus,
                        IPicBox pixBox,
                        IImageProjectManager projectManager,
            RulerSettings rulerSettings)
        {
            _toolStripStatus = toolStripStatus;

            // With fewer than four items the fields stay null, and a wrong item type also gives
            // null through the as cast, so every later label or progress access would throw.
            if (_toolStripStatus.Items.Count >= 4)
            {
                _toolStripStatusLabelFileSize = _toolStripStatus.Items[0] as ToolStripStatusLabel;
                _toolStripStatusLabelSize = _toolStripStatus.Items[1] as ToolStripStatusLabel;
                _toolStripStatusLabelPos = _toolStripStatus.Items[2] as ToolStripStatusLabel;
                _toolStripProgressBar = _toolStripStatus.Items[3] as ToolStripProgressBar;
            }

            _picBox = pixBox;

            // From now on every cursor move over the canvas rewrites the position label.
            _picBox.ImageCursorMove += new ImageCursorMoveEventHandler(OnPicBoxImageCursorPosition);
            _rulerSettings = rulerSettings;

            _projectManager = projectManager;
        }

        /// <summary>
        /// 更新状态栏显示信息
        /// </summary>
        public void Update()
        {
            // Position is refreshed here only for the no-image case; its text otherwise comes from
            // cursor events.
            UpdateStatusSize();
            UpdataStatusPosition();
            UpdateStatusFileSize();
        }

        /// <summary>
        /// 更新图片大小状态信息
        /// </summary>
        private void UpdateStatusSize()
        {
            string strSize = string.Empty;

            if (_picBox.HasImageOpened)
            {
                Size size = _picBox.CanvasSize;

                string strWidth, strHeight, strUnit;

                // In pixel mode the integer is shown as it is; other units are converted with the
                // current DPI and formatted with a precision argument of 4.
                if (_rulerSettings.DisplayUnit == DisplayUnit.Pixel)
                {
                    strWidth = UtilConverter.ToString(size.Width);
                    strHeight = UtilConverter.ToString(size.Height);
                }
                else
                {
                    double width = UnitConverter.PixelToDisplayUnit(_rulerSettings.DisplayUnit, _picBox.CurrentDPI, size.Width);
                    double height = UnitConverter.PixelToDisplayUnit(_rulerSettings.DisplayUnit, _picBox.CurrentDPI, size.Height);

                    strWidth = UtilConverter.ToString(width, 4);
                    strHeight = UtilConverter.ToString(height, 4);
                }

                strUnit = UnitHelper.GetPageUnitShortName(_rulerSettings.DisplayUnit);

                // The resource format string receives width, height and the unit's short name as
                // placeholders 0, 1 and 2.
                strSize = string.Format(Properties.Resources.StatusBarController_Pixels, strWidth, strHeight, strUnit);
            }

            _toolStripStatusLabelSize.Text = strSize;
        }

        /// <summary>
        /// 更新状态中“位置”信息
        /// </summary>
        private void UpdataStatusPosition()
        {
            // The coordinates are known only inside cursor events, so this overload just clears
            // the label when no image is open and otherwise keeps the last shown position.
            if (!_picBox.HasImageOpened)
            {
                _toolStripStatusLabelPos.Text = string.Empty;
            }
        }

        /// <summary>
        /// 坐标发生变化
        /// </summary>
        private void UpdataStatusPosition(int x, int y, bool isOutOfBoundary)
        {
            // Converts canvas coordinates the same way UpdateStatusSize converts the canvas size,
            // and fills the Position resource format with X, Y and unit.
            string strPos = string.Empty;

            if (_picBox.HasImageOpened)
            {
                string strX, strY, unit;

                if (_rulerSettings.DisplayUnit == DisplayUnit.Pixel)
                {
                    strX = UtilConverter.ToString(x);
                    strY = UtilConverter.ToString(y);
                }
                else
                {
                    double dX = UnitConverter.PixelToDisplayUnit(_rulerSettings.DisplayUnit, _picBox.CurrentDPI, x);
                    double dY = UnitConverter.PixelToDisplayUnit(_rulerSettings.DisplayUnit, _picBox.CurrentDPI, y);

                    strX = UtilConverter.ToString(dX, 4);
                    strY = UtilConverter.ToString(dY, 4);
                }

                unit = UnitHelper.GetPageUnitShortName(_rulerSettings.DisplayUnit);

                strPos = string.Format(Properties.Resources.StatusBarController_Position, strX, strY, unit);
            }

            _toolStripStatusLabelPos.Text = strPos;
        }

        /// <summary>
        /// 处理“文件大小”状态更新
        /// </summary>
        private void UpdateStatusFileSize()
        {
            // Reads the size from the project manager on each refresh.
            UpdateStatusFileSize(_projectManager.FileSize);

        }


        /// <summary>
        /// 处理“文件大小”状态更新
        /// </summary>
        private void UpdateStatusFileSize(long size)
        {
            string strFileSize = string.Empty;

            if (_picBox.HasImageOpened)
            {
                // The byte count is formatted by UtilByteConvert with an argument of 1; with no
                // image the label is cleared.
                strFileSize = UtilByteConvert.ToString(size, 1);
            }

            _toolStripStatusLabelFileSize.Text = strFileSize;
        }

        /// <summary>
        /// 接收图片区坐标变化通知，以更新状态栏中图片相对坐标
        /// </summary>
        private void OnPicBoxImageCursorPosition(object sender, ImageCursorMoveEventArgs e)
        {
            // Errors are logged instead of rethrown, so a failed label update does not escape the
            // picture box's event.
            try
            {
                UpdataStatusPosition(e.XCanvas, e.YCanvas, e.IsOutOfBoundary);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// 进度加1
        /// </summary>
        public void Increase()
        {
            // Throws if the new value passes Maximum, so callers must set Max to at least the
            // number of steps they report.
            _toolStripProgressBar.Value += 1;
            _toolStripProgressBar.Invalidate();
            _toolStripProgressBar.Visible = true;
            Application.DoEvents();
        }

        public void IncreaseBy(int value)
        {
            // Same range rule as Increase; a negative value moves the bar back and throws if it
            // drops below Minimum.
            _toolStripProgressBar.Value += value;
            _toolStripProgressBar.Invalidate();
            _toolStripProgressBar.Visible = true;
            Application.DoEvents();
        }

        /// <summary>
        /// 复位进度条
        /// </summary>
        public void Reset()
        {
            try
            {
                // Minimum is lowered to 0 before Value is set to 0, so 0 is always in range when
                // Value is assigned; the bar stays hidden until the next progress report.
                _toolStripProgressBar.Minimum = 0;
                _toolStripProgressBar.Value = 0;
                _toolStripProgressBar.Maximum = 0;
                _toolStripProgressBar.Visible = false;

            }
            catch (Exception ex)
            {
                // Unlike the cursor handler, a failure here is shown to the user, not only logged.
                LogHelper.ShowError(ex);
            }
        }

        #region IProgressUpdater 成员


        /// <summary>
        /// 显示一条状态。
        /// </summary>
        /// <param name="info">要显示的字符串。</param>
        public void ShowStatus(string info)
        {

        }



        #endregion
    }
}
