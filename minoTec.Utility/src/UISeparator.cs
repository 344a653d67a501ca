/*
 * A Panel that paints a horizontal separator: an optional title at the left, centred vertically,
 * followed by a pair of one-pixel lines running to the right edge inside the Padding. The lines
 * start after the measured title width plus GapBetweenTitleAndLine. The first line in _crDarkLine
 * sits at the vertical middle of the content area, and the second in _crBrightLine lies directly
 * below it.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using System;

namespace minoTec.Utility
{
    /// <summary>
    /// 该控件用于绘制Separator：左侧包含一个暗灰色横线，右侧包含一个亮白色横线，还有一段字符串
    /// </summary>
    public class UISeparator : Panel
    {
        #region 构造析构

        public UISeparator()
        { }

        #endregion

        #region 参数配置

        string _title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                // No repaint is requested here; the new title appears at the next paint.
                _title = value;
            }
        }

        int _gapTitleAndLine = 4;
        /// <summary>
        /// 标题文字与分割线之间的间隙
        /// </summary>
        public int GapBetweenTitleAndLine
        {
            get
            {
                return _gapTitleAndLine;
            }
            set
            {
                _gapTitleAndLine = value;
                if (_gapTitleAndLine < 0)
                {
                    _gapTitleAndLine = 0;
                }
            }
        }

        #endregion

        #region 绘制

        Color _crDarkLine = Color.FromArgb(213, 223, 229);
        Color _crBrightLine = Color.FromArgb(255, 255, 255);

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;

                // The content area is the control size minus Padding: Width 200 with Padding 5 on
                // every side gives X 5 and Width 190.
                Rectangle r = DetermineContentRegion();

                DrawContent(g, r);
            }
            catch (Exception exc)
            {
                // An exception is logged and the rest of the paint is abandoned.
                LogHelper.LogError(exc);
            }
        }

        /// <summary>
        /// 确定内容区域在哪个位置
        /// </summary>
        Rectangle DetermineContentRegion()
        {
            Rectangle r = new Rectangle();

            r.X = Padding.Left;
            r.Y = Padding.Top;
            r.Width = Width - r.X - Padding.Right;
            r.Height = Height - r.Y - Padding.Bottom;

            return r;
        }
        /// <summary>
        /// 绘制内容：左侧标题；右侧分割线
        /// </summary>
        void DrawContent(Graphics g, Rectangle r)
        {
            Font ft = Font;


            // Stays zero when there is no title, so the lines then start GapBetweenTitleAndLine
            // pixels after the left padding.
            SizeF sizeTitle = new SizeF();
            //绘制标题
            if (!string.IsNullOrEmpty(_title))
            {
                //获取标题的长度
                sizeTitle = g.MeasureString(_title, ft);

                //绘制标题
                UtilDrawing.DrawTextCenterAtY(
                    g,
                    _title,
                    r.X,
                    (r.Y + r.Bottom) / 2,
                    ForeColor,
                    Font);
            }

            //分割线下轮廓
            int x = (int)(r.X + sizeTitle.Width + _gapTitleAndLine);
            // The title ends at r.X plus its measured width, so with r.X 5, a title 40.3 wide and
            // a gap of 4, the lines start at (int)49.3 = 49. Text and lines share the middle y,
            // e.g. 10 for Height 20 with no padding.
            int y = (r.Y + r.Bottom) / 2;
            UtilDrawing.DrawLine(
                g,
                 new PointF(x, y),
                 new PointF(r.Right, y),
                 _crDarkLine,
                1f);

            //分割线上轮廓
            UtilDrawing.DrawLine(
                g,
                 new PointF(x, y + 1),
                 new PointF(r.Right, y + 1),
                 _crBrightLine,
                1f);
        }

        #endregion
    }
}
