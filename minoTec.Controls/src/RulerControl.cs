/*
 * Draws a single ruler bar (left, right, top or bottom) inside a rectangle given by the caller.
 * Draw works in a fixed order: SetBaseLine fixes the base-line end points, Calc derives units per
 * pixel and the major-mark spacing from the value range and the pixel length, and then the base
 * line and the ticks are drawn. Each tick position maps a value to a screen coordinate through an
 * IRulerSpaceConverter when one is set, and through a linear mapping over the base line otherwise.
 * Because those fields are filled during Draw, DrawHighlightValue places its line correctly only
 * after Draw has run for the current rectangle.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// 标尺控件子类_表现层
    /// </summary>
    internal class RulerControl
    {
        private RulerConfiguration _config;   //标尺的各种设置(颜色，大小等)
        private Placement _placement;  //放置位置
        /// <summary>
        /// RulerToScreen reads this together with the order of the range ends to decide which end
        /// of the base line the smaller value sits at.
        /// </summary>
        private Direction _direction;
        private double _valueFrom;     //标尺的起始值
        /// <summary>
        /// With the default start of 0, an unset ruler covers 0 to 100.
        /// </summary>
        private double _valueTo = 100;       //标尺的终了值
        /// <summary>
        /// Starting at 1 keeps it a positive divisor, and Calc resets any non-positive length to 1
        /// again.
        /// </summary>
        private int _screen_width_for_ruler = 1;  //标尺绘制区域(用来保持标刻度)的宽度(像素)

        /// <summary>
        /// Calc sets this value and the local mapping in RulerToScreen divides by it. It stays 0
        /// until the first Draw.
        /// </summary>
        private double _unitsPerPixel;      //每个像素代表标尺的质量
        /// <summary>
        /// This is the value distance between two major marks, rounded by NiceNumber in Calc.
        /// DrawTics divides it by TicNum to get the minor step.
        /// </summary>
        private double _unitsPerMark;       //两个大刻度线之间的间隔
        private int _precision;             //保持精度到哪一位小数

        /// <summary>
        /// The converter is used only for tick positions. When it is null, the linear mapping over
        /// the base-line fields is used.
        /// </summary>
        private IRulerSpaceConverter _rulerSpaceConverter;               //标尺空间转换器，设为空表示不用转换器，使用本地转换。
        
        /// <summary>
        /// These four fields are filled by SetBaseLine on each Draw and read by CalcMarkPosition
        /// and RulerToScreen.
        /// </summary>
        private int _baseX0;   //线对应的起点X坐标
        private int _baseX1;   //线对应的终点X坐标
        private int _baseY0;   //线对应的起点Y坐标
        private int _baseY1;   //线对应的终点Y坐标

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="config">标尺的配置类</param>
        /// <param name="placement">标尺占的层次</param>
        public RulerControl(RulerConfiguration config, Placement placement)
        {
            _config = config;
            _placement = placement;
        }

        /// <summary>
        /// 设置标尺的区间
        /// </summary>
        /// <param name="valueFrom">标尺起始点值</param>
        /// <param name="valueTo">标尺终了点值</param>
        public void SetRange(double valueFrom, double valueTo)
        {
            // The ends may be given in either order, and a reversed range is handled later by
            // NormalizeStartEnd and RulerToScreen. Nothing is redrawn here.
            this._valueFrom = valueFrom;
            this._valueTo = valueTo;
        }

        /// <summary>
        /// 绘制标尺
        /// </summary>
        /// <param name="g">绘制图像的必要资源</param>
        /// <param name="r">绘制的起始地点和范围</param>
        /// <param name="ft">标尺的字体</param>
        public void Draw(Graphics g, Rectangle r, Font ft)
        {
            //设置标尺的线的起始位置和终了位置的坐标
            SetBaseLine(r);
            //绘制标尺之前进行一些必要计算
            Calc(r);
            //绘制标尺的线
            DrawBaseLine(g);
            //绘制标尺刻度
            DrawTics(g, ft);
        }

        /// <summary>
        /// 绘制标尺上的高亮的当前值
        /// </summary>
        /// <param name="g">绘制图像的必要资源</param>
        /// <param name="value">当前值</param>
        public void DrawHighlightValue(Graphics g, double value)
        {
            int x0, y0, x1, y1;
            // The highlight line is drawn at major-tick length and in the highlight colour.
            CalcMarkPosition(true, value, out x0, out y0, out x1, out y1);
            using (Pen penHighlight = new Pen(_config.HighLightColor))
            {
                g.DrawLine(penHighlight, x0, y0, x1, y1);
            }
        }

        /// <summary>
        /// 设置鼠标坐标转换器
        /// </summary>
        /// <param name="rulerSpaceConverter">转换器</param>
        public void SetRulerSpaceConverter(IRulerSpaceConverter rulerSpaceConverter)
        {
            _rulerSpaceConverter = rulerSpaceConverter;
        }

        /// <summary>
        /// 设置标尺的线的起始位置和终了位置的坐标
        /// </summary>
        /// <param name="r">起始位置和终了位置的矩形范围</param>
        private void SetBaseLine(Rectangle r)
        {
            switch (_placement)
            {
                case Placement.Left:
                    _baseX0 = r.Left;
                    _baseX1 = _baseX0;
                    _baseY0 = r.Top;
                    // Rectangle.Bottom and Right are one past the last pixel, so 1 is subtracted:
                    // a rectangle with Top 0 and Height 20 has Bottom 20 and a last row of 19.
                    _baseY1 = r.Bottom - 1;
                    break;
                case Placement.Right:
                    _baseX0 = r.Right - 1;
                    _baseX1 = _baseX0;
                    _baseY0 = r.Top;
                    _baseY1 = r.Bottom - 1;
                    break;
                case Placement.Top:
                    _baseX0 = r.Left;
                    _baseX1 = r.Right - 1;
                    _baseY0 = r.Top;
                    _baseY1 = _baseY0;
                    break;
                case Placement.Bottom:
                    _baseX0 = r.Left;
                    _baseX1 = r.Right - 1;
                    _baseY0 = r.Bottom - 1;
                    _baseY1 = _baseY0;
                    break;
            }
        }

        /// <summary>
        /// 绘制标尺之前进行一些必要计算
        /// </summary>
        /// <param name="r">起始位置和终了位置的矩形范围</param>
        private void Calc(Rectangle r)
        {
            // An empty range is forced to 1 so that _unitsPerPixel, and with it the tick spacing
            // and the local mapping, stay non-zero.
            double range = Math.Abs(_valueTo - _valueFrom); //标尺上的总的值
            if (range <= 0.0)
            {
                range = 1.0;
            }

            switch (_placement)
            {
                case Placement.Left:
                case Placement.Right:
                    // The ruler's pixel length is measured along the bar: the height for side
                    // rulers and the width for top and bottom rulers.
                    _screen_width_for_ruler = r.Height;
                    break;
                case Placement.Top:
                case Placement.Bottom:
                    _screen_width_for_ruler = r.Width;
                    break;
            }

            // A collapsed rectangle is treated as 1 pixel long so the division below stays finite.
            if (_screen_width_for_ruler <= 0)
            {
                _screen_width_for_ruler = 1;
            }
            _unitsPerPixel = range / _screen_width_for_ruler;
            // This is the value span that covers the minimum major-mark spacing in pixels. For
            // example, a range of 0 to 1000 over 500 pixels gives 2 units per pixel, and 10 × 10 ×
            // 2 = 200 units, which GetRoundIncrement turns into the major spacing.
            double fAvailableRange = _config.MinTicPixels * _config.TicNum * _unitsPerPixel;
            _unitsPerMark = NiceNumber.GetRoundIncrement(fAvailableRange);
            _precision = NiceNumber.PrecisionNumber(_unitsPerMark);
        }

        /// <summary>
        /// 绘制标尺的线
        /// </summary>
        /// <param name="g">绘制图像的必要资源</param>
        private void DrawBaseLine(Graphics g)
        {
            int x0 = _baseX0;
            int y0 = _baseY0;
            int x1 = _baseX1;
            int y1 = _baseY1;
            switch (_placement)
            {
                case Placement.Left:
                case Placement.Right:
                    // The far end is moved one pixel along the bar, back out to r.Bottom or
                    // r.Right.
                    y1++;
                    break;
                default:
                    x1++;
                    break;
            }

            // The try/finally releases the pen even if DrawLine throws.
            Pen pen = new Pen(_config.RulerForeColor);
            try
            {
                g.DrawLine(pen, x0, y0, x1, y1);
            }
            finally
            {
                if (pen != null)
                    pen.Dispose();
            }
        }

        /// <summary>
        /// 绘制标尺的刻度
        /// </summary>
        /// <param name="g">绘制图像的必要资源</param>
        /// <param name="ft">标尺的字体大小</param>
        private void DrawTics(Graphics g, Font ft)
        {
            double fStart, fEnd;
            NormalizeStartEnd(out fStart, out fEnd);

            //找到标刻度线的第一个大刻度线的位置
            double fMark = fStart / _unitsPerMark;
            // This rounds up to the first major mark at or above the start. For example, with
            // fStart 37 and a spacing of 20, 37 / 20 = 1.85, which rounds up to 2, so the mark is
            // 40.
            fMark = Math.Ceiling(fMark) * _unitsPerMark;

            //每个大刻度线的间隔里面会有一些小刻度线
            double fTicUnit = _unitsPerMark / _config.TicNum;        //两个小刻度线之间的间隔(这里是保持浮点数的状态)

            int i = 1;      //计算小格是第几个刻度绘制的那个
            // The first loop steps down from one minor step below fMark and draws the minor ticks
            // that lie strictly above fStart. With fMark 40 and a step of 2, it draws 38, and 36
            // ends the loop. Because fMark is less than one spacing above fStart, the loop
            // normally stops before i reaches TicNum.
            double fTic = fMark - fTicUnit;    //计算小格对应的值

            using (Pen p = new Pen(_config.RulerForeColor))
            {
                int x0, y0, x1, y1;  //刻度线的起始位置和终了位置

                // 刻度线,这里绘制小刻度线
                while (fTic > fStart)
                {
                    //计算要绘制的线(Major or Minor)
                    bool isMajorMark = (i % _config.TicNum == 0);
                    //计算这条线的起始位置和终了位置的坐标
                    CalcMarkPosition(isMajorMark, fTic, out x0, out y0, out x1, out y1);
                    g.DrawLine(p, x0, y0, x1, y1);
                    i++;
                    // Each position is recomputed from fMark by multiplication, not by repeated
                    // subtraction, so rounding error does not build up over the steps.
                    fTic = fMark - fTicUnit * i;
                }

                //绘制标刻度线
                fTic = fMark;
                // The second loop restarts at i = 0, so fMark and every TicNum-th tick after it
                // are major ticks and get a label. With a step of 2 it draws 40 (labelled), 42 to
                // 58 short, then 60 (labelled), and continues up to fEnd inclusive.
                i = 0;
                while (fTic <= fEnd)
                {
                    bool isMajorMark = (i % _config.TicNum == 0);
                    CalcMarkPosition(isMajorMark, fTic, out x0, out y0, out x1, out y1);
                    g.DrawLine(p, x0, y0, x1, y1);
                    if (isMajorMark)
                    {
                        // The label is anchored at the major tick's base-line end, (x0, y0).
                        DrawMarkNum(g, fTic, x0, y0, ft);
                    }
                    i++;
                    fTic = fMark + fTicUnit * i;
                }
            }
        }

        /// <summary>
        /// 整理一下标刻度线之间的起始点和终了点的大小关系，设置起始值和终了值
        /// </summary>
        /// <param name="fStart">整理之后大的起始值</param>
        /// <param name="fEnd">整理之后的终了值</param>
        private void NormalizeStartEnd(out double fStart, out double fEnd)
        {
            // The ticks are always generated from the lower value to the higher one. Which screen
            // end the lower value lands on is decided in RulerToScreen.
            if (_valueFrom <= _valueTo)
            {
                fStart = _valueFrom;
                fEnd = _valueTo;
            }
            else
            {
                fStart = _valueTo;
                fEnd = _valueFrom;
            }
        }

        /// <summary>
        /// 计算标刻度线的位置(起点和终了点的坐标)
        /// </summary>
        /// <param name="isMajorTic">标刻度线是否是大刻度线？</param>
        /// <param name="fMark">标刻度线对应的值</param>
        /// <param name="x0">标刻度线的起始位置的X坐标</param>
        /// <param name="y0">标刻度线的起始位置的Y坐标</param>
        /// <param name="x1">标刻度线的终了位置的X坐标</param>
        /// <param name="y1">标刻度线的终了位置的Y坐标</param>
        private void CalcMarkPosition(bool isMajorTic, double fMark, out int x0, out int y0, out int x1, out int y1)
        {
            int nTicWidth = isMajorTic ? _config.MajorTicWidth : _config.MinorTicWidth;
            int x_y = RulerToScreen(fMark);
            switch (_placement)
            {
                case Placement.Left:
                    x0 = _baseX0;
                    // Left-ruler ticks grow rightward from the left edge, and right-ruler ticks
                    // grow leftward from the right edge. Top and bottom ticks grow down and up in
                    // the same way.
                    x1 = x0 + nTicWidth;
                    y0 = x_y;
                    y1 = y0;
                    break;
                case Placement.Right:
                    x0 = _baseX1;
                    x1 = x0 - nTicWidth;
                    y0 = x_y;
                    y1 = y0;
                    break;
                case Placement.Top:
                    x0 = x_y;
                    x1 = x0;
                    y0 = _baseY0;
                    y1 = y0 + nTicWidth;
                    break;
                default:
                    x0 = x_y;
                    x1 = x0;
                    y0 = _baseY1;
                    y1 = y0 - nTicWidth;
                    break;
            }
        }

        /// <summary>
        /// 将标尺上的值转换成屏幕坐标(转换公式)
        /// </summary>
        /// <param name="d">标尺上的值</param>
        /// <returns>屏幕上的坐标(X或者Y)</returns>
        private int RulerToScreen(double d)
        {
            int x = 0;
            if (_rulerSpaceConverter != null)
            {//如果设置了转换器，使用它来转换
                return RulerToScreenByConverter(d);
            }
            else
            {//用本地的转换器来转换
                double fMin = Math.Min(_valueFrom, _valueTo);
                // This is the pixel offset from the smaller range end, truncated by the cast. For
                // example, a range of 0 to 100 over 200 pixels gives 0.5 units per pixel, so the
                // value 30 maps to 60 pixels.
                x = (int)(Math.Abs(d - fMin) / _unitsPerPixel);
                switch (_placement)
                {
                    case Placement.Left:
                    case Placement.Right:
                        // The smaller value sits at the base line's start when the direction is
                        // Forward with an ascending range, or Backward with a descending one. In
                        // every other case, the offset is counted back from the far end.
                        x = ((_direction == Direction.Forward && _valueTo >= _valueFrom) ||
                                (_direction == Direction.Backward && _valueTo <= _valueFrom)) ?
                                _baseY0 + x : _baseY1 - x;
                        break;
                    case Placement.Top:
                    case Placement.Bottom:
                        x = ((_direction == Direction.Forward && _valueTo >= _valueFrom) ||
                                (_direction == Direction.Backward && _valueTo <= _valueFrom)) ?
                                _baseX0 + x : _baseX1 - x;
                        break;
                }

                return x;
            }
        }

        /// <summary>
        /// 将标尺上的值转换成屏幕坐标(转换公式)，转换的结果是一个整数
        /// </summary>
        /// <param name="d">标尺上的值</param>
        /// <returns>屏幕上的坐标(X或者Y)</returns>
        private int RulerToScreenByConverter(double d)
        {
            double x = 0;
            switch (_placement)
            {
                case Placement.Left:
                case Placement.Right:
                    x = _rulerSpaceConverter.FromRulerToScreenY(d);
                    break;
                case Placement.Top:
                case Placement.Bottom:
                    x = _rulerSpaceConverter.FromRulerToScreenX(d);
                    break;
            }

            // Adding 0.5 before the cast rounds non-negative results to the nearest pixel. A
            // negative result is truncated toward zero instead, so -1.7 gives -1.
            return (int)(x + 0.5);
        }

        /// <summary>
        /// 绘制标刻度线上的数字
        /// </summary>
        /// <param name="g">绘制图像的必要资源</param>
        /// <param name="fMark">标刻度上的一个值</param>
        /// <param name="x">标刻度线的起始点X坐标(文本框绘制的一个参照点)</param>
        /// <param name="y">标刻度线的起始点Y坐标(文本框绘制的一个参照点)</param>
        /// <param name="ft">标尺的字体大小</param>
        private void DrawMarkNum(Graphics g, double fMark, int x, int y, Font ft)
        {
            // The label uses the default double format of the current culture.
            string sMark = fMark.ToString();
            int tx, ty;

            GetTextPos(g, sMark, ft, x, y, out tx, out ty);
            DrawTicText(g, ft, sMark, tx, ty);
        }

        /// <summary>
        /// 获取文本框左上角的点的坐标
        /// </summary>
        /// <param name="g">绘制图像的必要资源</param>
        /// <param name="str">要显示的文本对象</param>
        /// <param name="ft">文本的字体</param>
        /// <param name="x_mark">标刻度线的起始点X坐标(文本框绘制的一个参照点)</param>
        /// <param name="y_mark">标刻度线的起始点Y坐标(文本框绘制的一个参照点)</param>
        /// <param name="x">绘制文本框左上角的点的X坐标</param>
        /// <param name="y">绘制文本框左上角的点的Y坐标</param>
        private void GetTextPos(Graphics g, string str, Font ft, int x_mark, int y_mark, out int x, out int y)
        {
            SizeF fSizeText = g.MeasureString(str, ft);
            int nTextWidth = (int)fSizeText.Width;
            // The text size is truncated to whole pixels.
            int nTextHeight = (int)fSizeText.Height;

            int nOffset = _config.TextOffsetBaseline;
            int nGap = _config.TextGap;
            switch (_placement)
            {
                case Placement.Left:
                    x = x_mark + nOffset;
                    // For side rulers, the measured width is added along y and, for the Right
                    // placement, the height is subtracted along x, so width and height are used
                    // the other way round from the top and bottom cases.
                    y = y_mark + nTextWidth + nGap;
                    break;
                case Placement.Right:
                    x = x_mark - nTextHeight - nOffset;
                    y = y_mark + nTextWidth + nGap;
                    break;
                case Placement.Top:
                    // On a top ruler, the label starts TextGap pixels to the right of the tick and
                    // TextOffsetBaseline pixels below the base line. On a bottom ruler, it sits
                    // above the base line by its height plus that offset.
                    x = x_mark + nGap;
                    y = y_mark + nOffset;
                    break;
                default:
                    x = x_mark + nGap;
                    y = y_mark - nTextHeight - nOffset;
                    break;
            }
        }
        
        /// <summary>
        /// 绘制矩形框中的这一部分
        /// </summary>
        /// <param name="g">绘制图像的必要资源</param>
        /// <param name="ft">标尺的字体</param>
        /// <param name="text">要显示的数字</param>
        /// <param name="x">绘制文本框左上角的点的X坐标</param>
        /// <param name="y">绘制文本框左上角的点的Y坐标</param>
        private void DrawTicText(Graphics g, Font ft, string text, int x, int y)
        {
            switch (_placement)
            {
                case Placement.Left:
                case Placement.Right:
                    // Side rulers draw their labels through DrawTextBottomUp, and top and bottom
                    // rulers through DrawText. Both use the foreground colour.
                    UtilDrawing.DrawTextBottomUp(g, text, x, y, _config.RulerForeColor, ft);
                    break;
                default:
                    UtilDrawing.DrawText(g, text, x, y, _config.RulerForeColor, ft);
                    break;
            }
        }
    }
}
