using System.Drawing;
using System.Drawing.Drawing2D;

namespace minoTec.Utility
{
    /// <summary>
    /// Paints the box that marks the highlighted (hovered or selected) item of galleries and
    /// lists: a warm rounded fill with a darker outline, in the ribbon's mouse-on colours.
    /// </summary>
    public static class HighlightBoxDrawer
    {
        private static readonly Color s_crFillTop = Color.FromArgb(255, 252, 217);
        private static readonly Color s_crFillBottom = Color.FromArgb(255, 214, 78);
        private static readonly Color s_crBorder = Color.FromArgb(196, 177, 118);

        /// <summary>
        /// Rounding of the box corners.
        /// </summary>
        private const int Radius = 2;

        /// <summary>
        /// Amount DrawHighlightRectWithInflation grows the box by on each side.
        /// </summary>
        private const int Inflation = 2;

        /// <summary>
        /// Fills and outlines r; the outline lies inside r.
        /// </summary>
        public static void DrawHighlightRect(Graphics g, Rectangle r)
        {
            if (g == null || r.Width < 2 || r.Height < 2)
            {
                return;
            }

            Rectangle rBox = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = UtilDrawing.CreateRoundRectPath(rBox, Radius))
            {
                using (LinearGradientBrush br = new LinearGradientBrush(
                    new Rectangle(r.X, r.Y - 1, r.Width, r.Height + 2), s_crFillTop, s_crFillBottom, LinearGradientMode.Vertical))
                {
                    g.FillPath(br, path);
                }
                using (Pen pen = new Pen(s_crBorder))
                {
                    g.DrawPath(pen, path);
                }
            }
            g.SmoothingMode = mode;
        }

        /// <summary>
        /// Like DrawHighlightRect with the box grown by a few pixels on each side, so it frames
        /// content drawn in r.
        /// </summary>
        public static void DrawHighlightRectWithInflation(Graphics g, Rectangle r)
        {
            Rectangle rBox = r;
            rBox.Inflate(Inflation, Inflation);
            DrawHighlightRect(g, rBox);
        }

        /// <summary>
        /// Outlines r with a border of the given width, drawn outside r so it does not cover the
        /// content.
        /// </summary>
        public static void DrawHighlightRectBorder(Graphics g, Rectangle r, int borderWidth)
        {
            if (g == null || borderWidth <= 0)
            {
                return;
            }

            Rectangle rBorder = r;
            rBorder.Inflate(borderWidth / 2 + borderWidth % 2, borderWidth / 2 + borderWidth % 2);
            using (Pen pen = new Pen(s_crFillBottom, borderWidth))
            {
                pen.Alignment = PenAlignment.Center;
                g.DrawRectangle(pen, rBorder);
            }
            Rectangle rOuter = r;
            rOuter.Inflate(borderWidth, borderWidth);
            using (Pen pen = new Pen(s_crBorder))
            {
                g.DrawRectangle(pen, rOuter);
            }
        }
    }
}
