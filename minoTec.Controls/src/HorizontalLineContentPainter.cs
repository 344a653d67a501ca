using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// Slider background that is a plain horizontal track: the content area is filled with
    /// BackColor and a sunken line is drawn through its vertical centre, without ticks.
    /// </summary>
    public class HorizontalLineContentPainter : IContentPainter
    {
        private Padding _padding;
        private Color _backColor = SystemColors.Control;

        public Padding ContentPadding
        {
            get { return _padding; }
            set { _padding = value; }
        }

        /// <summary>
        /// Colour the content area is filled with before the line is drawn.
        /// </summary>
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        public void DrawContent(Graphics g, Rectangle r)
        {
            // An empty or negative area draws nothing.
            if (r.Width <= 0 || r.Height <= 0) return;

            using (Brush brush = new SolidBrush(_backColor))
            {
                g.FillRectangle(brush, r);
            }

            int yCenter = r.Y + r.Height / 2;
            UtilDrawing.DrawLine(g, new PointF(r.X, yCenter), new PointF(r.Right, yCenter),
                Color.FromArgb(176, 176, 176), 1);
            UtilDrawing.DrawLine(g, new PointF(r.X, yCenter + 1), new PointF(r.Right, yCenter + 1),
                Color.FromArgb(234, 234, 234), 1);
        }
    }
}
