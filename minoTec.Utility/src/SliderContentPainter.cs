/*
 * Paints the slider track into r. It draws a darker one-pixel line across the vertical middle with
 * a lighter two-pixel line just below it. It then draws _ticNum+1 tick marks rising from the
 * middle line, with every fifth tick longer.
 */
using minoTec.Interface;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// 绘制滑块控件的背景.
    /// </summary>
    public class SliderContentPainter : IContentPainter
    {
        private Padding _padding;

        /// <summary>
        /// 该绘制器坚持的边界长度.
        /// 如果在控件上显示让左边或右边留一定的空余, 设置此参数.
        /// </summary>
        public Padding ContentPadding
        {
            get { return _padding;}
            set { _padding = value; }
        }

        /// <summary>
        /// 绘制内容.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        public void DrawContent(Graphics g, Rectangle r)
        {
            // An empty or inverted rectangle draws nothing.
            if (r.Width <= 0 || r.Height <= 0) return;

            int xStart = r.X;
            int yCenter = r.Y + r.Height / 2;

            Color cr1 = Color.FromArgb(176, 176, 176);
            Color cr2 = Color.FromArgb(234, 234, 234);


            // 1. 绘制水平的横线
             UtilDrawing.DrawLine(g, new PointF(xStart, yCenter), new PointF(r.Right - 0, yCenter),
                 cr1, 1);
            UtilDrawing.DrawLine(g, new PointF(xStart, yCenter + 1), new PointF(r.Right - 0, yCenter + 1),
                  cr2, 2);
            
          

            // 2. 绘制刻度
            int startYCenter = r.Y + r.Height / 2;
            int xInterval = r.X;
            int shortTicLen = 5;
            int longTicLen = 8;
            for (int i = 0; i <= _ticNum; i++)
            {
                // Ticks are spread over the full width. With Width 200 and 10 intervals, tick i
                // sits at X + i*20, so the last tick lands on r.Right.
                int x = (int)(xInterval + (double)i / (double)_ticNum * r.Width);
                // Ticks 0, 5 and 10 are 8 pixels long and the rest are 5. Each tick goes upward
                // from the center line.
                int tickHeight = (i % 5 == 0) ? longTicLen : shortTicLen;
                UtilDrawing.DrawLine(g, new PointF(x, startYCenter), new PointF(x,startYCenter - tickHeight), 
                    cr1, 1);
            }

        }



        /// <summary>
        /// Ten intervals produce eleven tick marks, since the loop bound is inclusive.
        /// </summary>
        private int _ticNum = 10;       // 将线条(x_max - x_min) 分成 10 份.

    }
}
