/*
 * Holds the drawing settings that the ruler classes share by reference: bar sizes, the three
 * colours, tick spacing and lengths, and label offsets. Every value is a plain get/set with a
 * default from its field initializer, and nothing is checked. For example, RulerControl.Calc
 * multiplies MinTicPixels by TicNum, so with the defaults of 10 and 10 it asks for major marks at
 * least 100 pixels apart.
 */
using System.Drawing;


namespace minoTec.Controls
{
    /// <summary>
    ///标尺的配置(尺寸，颜色，刻度线个数等)的数据
    /// </summary>
    internal class RulerConfiguration
    {
        /// <summary>
        /// With TicNum 10, this gives major marks at least 100 pixels apart.
        /// </summary>
        public const int DefaultMinTicPixels = 10;     //两个小刻度线之间的默认最小的间隔(像素)
        /// <summary>
        /// Halving the minimum minor spacing halves the minimum major spacing too: 5 × 10 = 50
        /// pixels with the default TicNum.
        /// </summary>
        public const int HighDensityMinTicPixels = 5;  //两个小刻度线之间的最小的间隔(像素)--高密度型

        private int _heightHorizontalRuler = 20;       //水平标尺(垂直排列)的高度
        private int _widthVerticalRuler = 20;          //竖直标尺(水平排列)的宽度
        private Color _crRulerForeground = Color.DarkGray;   //标尺前景颜色
        /// <summary>
        /// This is the three-argument FromArgb overload, so it means red 0, green 240, blue 240 at
        /// full opacity, not an alpha of 0.
        /// </summary>
        private Color _crRulerBackground = Color.FromArgb(0, 240, 240);    //标尺背景部分的背景颜色
        private Color _crHighLight = Color.Red;     //当前点标记线的高亮部分的颜色
        private int _minTicPixels = DefaultMinTicPixels;       //两个小刻度线之间的最小的间隔(像素)
        /// <summary>
        /// RulerControl divides by this value and takes i % TicNum, so it must be at least 1. Zero
        /// makes the integer modulo throw DivideByZeroException.
        /// </summary>
        private int _ticNum = 10;                      //一个大刻度线的间隔里面有多少条小刻度线
        private int _widthMinorTic = 4;                //小刻度线的长度
        /// <summary>
        /// The default equals the default bar thickness of 20, so major ticks span the whole bar
        /// while minor ticks cover 4 pixels from the base line.
        /// </summary>
        private int _widthMajorTic = 20;               //大刻度线的长度
        /// <summary>
        /// This is the distance from the tick's base-line end to the label across the bar.
        /// RulerControl.GetTextPos adds it for the left and top placements and subtracts it,
        /// together with the text height, for the right and bottom placements.
        /// </summary>
        private int _textOffsetBaseline = 5;           //数字文本的坐标到把它绘制出来的线的坐标的偏移量，单位像素
        /// <summary>
        /// This is the shift of the label along the bar away from its tick, used by
        /// RulerControl.GetTextPos.
        /// </summary>
        private int _textGap = 3;	                  // 单位像素

        /// <summary>
        /// 构造方法
        /// </summary>
        public RulerConfiguration()
        {
        }

        /// <summary>
        /// 水平标尺(垂直排列)的高度
        /// </summary>
        public int HorizontalRulerHeight
        {
            get { return _heightHorizontalRuler; }
            set { _heightHorizontalRuler = value; }
        }

        /// <summary>
        /// 竖直标尺(水平排列)的宽度
        /// </summary>
        public int VerticalRulerWidth
        {
            get { return _widthVerticalRuler; }
            set { _widthVerticalRuler = value; }
        }

        /// <summary>
        /// 标尺前景颜色
        /// </summary>
        public Color RulerForeColor
        {
            get { return _crRulerForeground; }
            set { _crRulerForeground = value; }
        }

        /// <summary>
        /// 标尺背景部分的背景颜色
        /// </summary>
        public Color RulerBackColor
        {
            get { return _crRulerBackground; }
            set { _crRulerBackground = value; }
        }

        /// <summary>
        /// 当前点标记线的高亮部分的颜色
        /// </summary>
        public Color HighLightColor
        {
            get { return _crHighLight; }
            set { _crHighLight = value; }
        }

        /// <summary>
        /// 两个小刻度线之间的最小的间隔(像素)
        /// </summary>
        public int MinTicPixels
        {
            get { return _minTicPixels; }
            set { _minTicPixels = value; }
        }

        /// <summary>
        /// 一个大刻度线的间隔里面有多少条小刻度线
        /// </summary>
        public int TicNum
        {
            get { return _ticNum; }
            set { _ticNum = value; }
        }

        /// <summary>
        /// 小刻度线的长度
        /// </summary>
        public int MinorTicWidth
        {
            get { return _widthMinorTic; }
            set { _widthMinorTic = value; }
        }

        /// <summary>
        /// 大刻度线的长度
        /// </summary>
        public int MajorTicWidth
        {
            get { return _widthMajorTic; }
            set { _widthMajorTic = value; }
        }

        /// <summary>
        /// 数字文本的坐标到把它绘制出来的线的坐标的偏移量，单位像素
        /// </summary>
        public int TextOffsetBaseline
        {
            get { return _textOffsetBaseline; }
            set { _textOffsetBaseline = value; }
        }
        /// <summary>
        /// 数字文本之间之间的最小的间隔(像素)
        /// </summary>
        public int TextGap
        {
            get { return _textGap; }
            set { _textGap = value; }
        }
    }
}
