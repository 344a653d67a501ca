/*
 * Drives a status-strip label and progress bar for the IProgressUpdater interface, and may be
 * called from any thread. Every public member goes through a method that checks
 * _strip.InvokeRequired. Off the UI thread, that method calls itself again through Invoke with a
 * delegate of matching signature, so the controls are only touched on the thread that owns the
 * strip, and the caller waits until the update has finished. After each change,
 * Application.DoEvents pumps pending messages so the new state is painted even while the UI thread
 * is busy with long work.
 */
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// 这个类用于更新界面上的进度条
    /// </summary>
    public class UIProgressUpdater : IProgressUpdater
    {
        /// <summary>
        /// Delegate types matching the signatures of the methods below, which is what
        /// Control.Invoke needs to call them.
        /// </summary>
        delegate void DelegateVoid();
        delegate void DelegateSetIntValue(int value);
        delegate int DelegateGetIntValue();
        delegate void DelegateShowStatus(string strInfo);

        /// <summary>
        /// The strip serves only to test InvokeRequired and to marshal calls; the label and the bar
        /// are the controls that actually change.
        /// </summary>
        ToolStripLabel _labelStatus;
        ToolStripProgressBar _prgBar;
        StatusStrip _strip;

        public UIProgressUpdater(
            ToolStripLabel label,
            ToolStripProgressBar prgBar,
            StatusStrip strip
            )
        {
            _labelStatus = label;
            _prgBar = prgBar;
            _strip = strip;
        }

        public int Max
        {
            get
            {
                return GetProgressMaxValue();
            }
            set
            {
                SetProgressMaxValue(value);
            }
        }

        public int Min
        {
            get
            {
                return GetProgressMinValue();
            }
            set
            {
                SetProgressMinValue(value);
            }
        }

        public int CurrentProgress
        {
            get
            {
                return GetProgressCurValue();
            }
            set
            {
                SetProgressCurValue(value);
            }
        }

        /// <summary>
        /// Steps by one only while the value is below Maximum, so calls past the end leave the bar
        /// full instead of throwing.
        /// </summary>
        public void Increase()
        {
            if (!_strip.InvokeRequired)
            {
                if (_prgBar.Value < _prgBar.Maximum)
                {
                    _prgBar.Value += 1;
                }

                //强制绘制这次变化
                if (!_prgBar.Visible)
                {
                    _prgBar.Visible = true;
                }

                Application.DoEvents();
            }
            else
            {
                _strip.Invoke(
                    new DelegateVoid(Increase));
            }
        }

        public void IncreaseBy(int value)
        {
            if (!_strip.InvokeRequired)
            {
                // Overshoot is clamped: at Value 95 of 100, IncreaseBy(10) gives 105, which is not
                // below 100, so Value becomes 100.
                if (_prgBar.Value + value < _prgBar.Maximum)
                {
                    _prgBar.Value += value;
                }
                else
                {
                    _prgBar.Value = _prgBar.Maximum;
                }

                //强制绘制这次变化
                if (!_prgBar.Visible)
                {
                    _prgBar.Visible = true;
                }

                Application.DoEvents();
            }
            else
            {
                // The argument is passed through Invoke, so the call that re-enters on the UI
                // thread receives the same value.
                _strip.Invoke(
                    new DelegateSetIntValue(IncreaseBy),
                    value);
            }
        }
        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            if (!_strip.InvokeRequired)
            {
                // Min is read through the marshalling getter, which returns at once because this
                // already runs on the UI thread. The bar then stays hidden until Increase,
                // IncreaseBy or a CurrentProgress assignment shows it again.
                _prgBar.Value = Min;
                _labelStatus.Text = "";
                _prgBar.Visible = false;
                Application.DoEvents();
            }
            else
            {
                _strip.Invoke(
                    new DelegateVoid(Reset));
            }
        }
        /// <summary>
        /// 展示状态信息
        /// </summary>
        /// <param name="info">需要展示的信息</param>
        public void ShowStatus(string info)
        {
            if (!_strip.InvokeRequired)
            {
                _labelStatus.Text = info;
                _labelStatus.Invalidate();
                Application.DoEvents();
            }
            else
            {
                _strip.Invoke(
                    new DelegateShowStatus(ShowStatus),
                    info);
            }
        }
        #region 进度条的设置原函数

        #region 最小

        // 设置进度条最小值
        private void SetProgressMinValue(int value)
        {
            if (!_strip.InvokeRequired)
            {
                _prgBar.Minimum = value;

                Application.DoEvents();
            }
            else
            {
                _strip.Invoke(
                    new DelegateSetIntValue(SetProgressMinValue),
                    value);
            }
        }
        //获取进度条进度最小值
        private int GetProgressMinValue()
        {
            if (!_strip.InvokeRequired)
            {
                return _prgBar.Minimum;
            }
            else
            {
                // Invoke returns the delegate's result boxed as object, so it is unboxed back to
                // int.
                return (int)_strip.Invoke(
                    new DelegateGetIntValue(GetProgressMinValue));
            }
        }

        #endregion

        #region 最大

        //设置进度条最大值
        private void SetProgressMaxValue(int value)
        {
            if (!_strip.InvokeRequired)
            {
                _prgBar.Maximum = value;
                Application.DoEvents();
            }
            else
            {
                _strip.Invoke(
                    new DelegateSetIntValue(SetProgressMaxValue),
                    value);
            }
        }
        //获取进度条进度最大值
        private int GetProgressMaxValue()
        {
            if (!_strip.InvokeRequired)
            {
                return _prgBar.Maximum;
            }
            else
            {
                return (int)_strip.Invoke(
                    new DelegateGetIntValue(GetProgressMaxValue));
            }
        }

        #endregion

        #region 当前值

        //设置当前的进度条值
        private void SetProgressCurValue(int value)
        {
            if (!_strip.InvokeRequired)
            {
                // Unlike in IncreaseBy, the value is not clamped here, and a ProgressBar throws
                // ArgumentOutOfRangeException for a value outside Minimum..Maximum.
                _prgBar.Value = value;

                //强制绘制这次变化
                if (!_prgBar.Visible)
                {
                    // Each assignment shows the bar, which Reset hides.
                    _prgBar.Visible = true;
                }

                _prgBar.Invalidate();

                Application.DoEvents();
            }
            else
            {
                _strip.Invoke(
                    new DelegateSetIntValue(SetProgressCurValue),
                    value);
            }
        }
        //获取当前的进度条值
        private int GetProgressCurValue()
        {                   
            if (!_strip.InvokeRequired)
            {
                return _prgBar.Value;
            }
            else
            {
                return (int)_strip.Invoke(
                    new DelegateGetIntValue(GetProgressCurValue));
            }
        }

        #endregion
        #endregion
    }
}
