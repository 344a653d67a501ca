/*
 * Drives the slider's pointer: it converts SliderEnv.CurrentValue to an x pixel and draws the
 * SliderPointer pointing up with its tip at YTip. It hit-tests mouse positions against the
 * pointer's bitmap box plus a small margin. It also turns a mouse x back into a value. Selection
 * lives in _isPointerSelected, which SelectSlidePointer updates and Draw reads to pick the
 * highlighted image. Both conversions read the env's value range and bar pixels, so positions
 * follow whatever rectangle the env currently holds.
 */
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;


namespace minoTec.Utility
{
    /// <summary>
    /// 滑动游标控制器.
    /// 只处理跟游标相关的过程.
    /// </summary>
    internal class SlidePointerController
    {
        private SliderEnv _env;

        /// <summary>
        /// 游标是否被选中.
        /// </summary>
        private bool _isPointerSelected;
        public bool IsSelected
        {
            get {  return _isPointerSelected; }
            set {  _isPointerSelected = value; }
        }

        // 游标对象.
        private SliderPointer _sliderPointer;
        /// <summary>
        /// This is the number of extra pixels accepted on every side of the pointer box during hit
        /// testing.
        /// </summary>
        private int _hitTestBuffer = 3;
     
        /// <summary>
        /// 默认构造.
        /// </summary>
        /// <param name="env"></param>
        public SlidePointerController(SliderEnv env)
        {
            _env = env;
            _sliderPointer = new SliderPointer();
        }

        /// <summary>
        /// 绘制滑块游标.
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            int xPointer = FromValueToPosition(_env.CurrentValue);
            _sliderPointer.DrawAt(g, xPointer, _env.YTip, FourWayDirection.Up, _isPointerSelected);
        }

        /// <summary>
        /// 进行命中测试.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool HitTest(int x, int y)
        {
            int xPointer = FromValueToPosition(_env.CurrentValue);
            int yPointer = _env.YTip;
            int w = _sliderPointer.Width;
            int h = _sliderPointer.Height;

            // The box is centred horizontally on the pointer tip and extends downward from YTip,
            // because the pointer is drawn Up with its bitmap below the tip. Example: with
            // xPointer 50, width 11 and buffer 3, x values 42 through 57 hit. The right edge is
            // exclusive, while the bottom edge is inclusive.
            if (x < xPointer - w / 2 - _hitTestBuffer) return false;
            if (x >= xPointer + w / 2 + _hitTestBuffer) return false;
            if (y < yPointer - _hitTestBuffer) return false;
            if (y > yPointer + h + _hitTestBuffer) return false;

            return true;
        }

        /// <summary>
        /// 根据鼠标的当前坐标设置指针是否 selected
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SelectSlidePointer(int x, int y, out bool bSelectStatusChanged)
        {
            bool isNowSelected = HitTest(x, y);
            // The out flag is true only when the hit result differs from the previous state, so
            // the caller can repaint only when the highlight actually changes.
            if (isNowSelected != _isPointerSelected)
            {
                bSelectStatusChanged = true;
            }
            else
            {
                bSelectStatusChanged = false;
            }
            _isPointerSelected = isNowSelected;
        }

        /// <summary>
        /// 将滑块游标移动到指定的位置
        /// </summary>
        /// <param name="x"></param>
        public void MoveSlidePointTo(int x)
        {
            // The computed value may lie outside the range. The CurrentValue setter clamps it
            // through NormalizeValue.
            int value = FromPositionToValue(x);
            _env.CurrentValue = value;          // 确保归一化了.
        }

        #region 坐标计算 （controller应该负责位置计算）

        /// <summary>
        /// 从数值变换到位置的关系.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int FromValueToPosition(int value)
        {
            int minValue = _env.MinValue;
            int maxValue = _env.MaxValue;
            int minX = _env.MinX;
            int maxX = _env.MaxX;
            // fac is pixels per value step, with both ranges counted inclusively. Example: values
            // 0 to 100 (101 steps) over x 0 to 201 (202 pixels) give fac=2. Then value 50 maps to
            // (51*2 - 1 + 0.5), which truncates to 101. SliderEnv keeps MaxValue above MinValue,
            // so the denominator is at least 2.
            double fac = (double)(maxX - minX + 1) / (double)(maxValue - minValue + 1);
            int ret = (int)((value - minValue + 1) * fac + minX - 1 + 0.5);

            return ret;
        }
        /// <summary>
        /// 从位置变换到数值的关系.
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private int FromPositionToValue(int pos)
        {
            int minValue = _env.MinValue;
            int maxValue = _env.MaxValue;
            int minX = _env.MinX;
            int maxX = _env.MaxX;
            double fac = (double)(maxX - minX + 1) / (double)(maxValue - minValue + 1);
            // This is the inverse of FromValueToPosition. With the same numbers, pos 101 gives
            // (102/2 - 1 + 0.5) = 50.5, which truncates to 50, so the round trip returns the
            // original value. Adding 0.5 before the int cast rounds non-negative results.
            int ret = (int)((pos - minX + 1) / fac + minValue - 1 + 0.5);


            return ret;
        }
      
        #endregion

    }
}
