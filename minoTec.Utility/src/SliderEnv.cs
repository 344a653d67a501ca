/*
 * Holds the slider's geometry and value range. This covers the bar rectangle built from the
 * container size and padding, the min and max values, the current value clamped into that range,
 * the pixel span MinX..MaxX, and the pointer tip's y. SlidePointerController reads these to map
 * between values and positions. Each range setter adjusts only the value being set. The stored
 * current value is clamped when assigned but is not re-clamped when the range later changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// 滑块的工作环境.
    /// 定义滑块的工作区域, 滑块的值域, 滑块指针和值域之间的坐标变换等.
    /// </summary>
    internal class SliderEnv
    {
        /// <summary>
        /// 值域的最大边界
        /// </summary>
        private int _maxValue = 100;

        /// <summary>
        /// 滑块所在条带的矩形框.
        /// </summary>
        private Rectangle _rSlideBar;

        /// <summary>
        /// 滑块游标指针相对于滑块条的偏移.
        /// </summary>
        private int _pointerAdjustPos;

        /// <summary>
        /// 滑块的位置的边界矩形.
        /// </summary>
        public Rectangle SlideBarRectangle
        {
            get { return _rSlideBar; }
            set { _rSlideBar = value; }
        }

        /// <summary>
        /// 滑块的值域最小值.
        /// </summary>
        private int _minValue;
        public int MinValue
        {
            get { return _minValue; }
            set { 
                _minValue = value;
                // If the new minimum reaches the maximum, the existing maximum wins. For example,
                // with max 100, setting min to 150 stores 99.
                if (_minValue >= _maxValue)
                {
                    _minValue = _maxValue - 1;
                }
            }
        }

        /// <summary>
        /// 滑块值域的上限值.
        /// </summary>
        public int MaxValue
        {
            get { return _maxValue; }
            set { 
                _maxValue = value;
                if (_maxValue <= _minValue)
                {
                    // This is the mirror rule: with min 0, setting max to -5 stores 1. So MaxValue
                    // always exceeds MinValue by at least 1.
                    _maxValue = _minValue + 1;      // 确保值域上下限
                }
            }
        }

        /// <summary>
        /// The current value starts at 0 and is clamped only when assigned through CurrentValue.
        /// </summary>
        private int _curValue;
        /// <summary>
        /// 滑块在当前数值域中的值.
        /// </summary>
        public int CurrentValue
        {
            get { return _curValue; }
            set { 
                _curValue = value;
                // The value is clamped in place to [MinValue, MaxValue]. Example: range 0..100,
                // assigning 130 stores 100.
                NormalizeValue(ref _curValue);
            }
        }

        /// <summary>
        /// 值域范围内的位置区间下限.
        /// </summary>
        public int MinX
        {
            get { return _rSlideBar.X; }
        }

        /// <summary>
        /// 值域范围内的位置区间上限.
        /// </summary>
        public int MaxX 
        {
            // Rectangle.Right is exclusive (X+Width), so MaxX is the last pixel inside the bar.
            // Example: X=10 and Width=200 give a span of 10..209.
            get { return _rSlideBar.Right - 1; }
        }

        /// <summary>
        /// 取得滑块游标指针的位置.
        /// </summary>
        public int YTip
        {
            // Bottom is Y+Height. A positive adjustment moves the tip further below the bar.
            get { return _rSlideBar.Bottom + _pointerAdjustPos; }
        }

        /// <summary>
        /// 取得或者设置滑块滑块游标指针的校正位置.
        /// </summary>
        public int PointerAdjustPosition
        {
            get { return _pointerAdjustPos; }
            set { _pointerAdjustPos = value; }
        }


        /// <summary>
        /// 构造函数.
        /// </summary>
        public SliderEnv()
        {
            // The rectangle stays empty until UpdateSlideBarRect runs. Until then MinX is 0 and
            // MaxX is -1.
            _rSlideBar = new Rectangle();
        }

        /// <summary>
        /// 根据容器的尺寸和边距更新滑块条的矩形区域.
        /// </summary>
        /// <param name="szContainer"></param>
        /// <param name="paddingContainer"></param>
        public void UpdateSlideBarRect(Size szContainer, Padding paddingContainer)
        {
            _rSlideBar.X = paddingContainer.Left;
            _rSlideBar.Y = paddingContainer.Top;
            // Example: a 300x40 container with padding 10 on every side yields a bar of
            // (10,10,280,20).
            _rSlideBar.Width = szContainer.Width - paddingContainer.Left - paddingContainer.Right;
            _rSlideBar.Height = szContainer.Height - paddingContainer.Top - paddingContainer.Bottom;
        }

        /// <summary>
        /// 将数值变换到 value 处于有效的值域范围之内
        /// </summary>
        /// <param name="value"></param>
        public void NormalizeValue(ref int value)
        {
            // Because MaxValue is always greater than MinValue, at most one of the two branches
            // applies.
            if (value < MinValue)
            {
                value = MinValue;
            }
            if (value > MaxValue)
            {
                value = MaxValue;
            }
        }
    }
}
