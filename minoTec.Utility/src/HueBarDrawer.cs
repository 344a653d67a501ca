using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Fills the whole given rectangle with the hue range 0 to 255 at full saturation and value,
    /// from the left edge to the right.
    /// </summary>
    class HueBarDrawer : IContentPainter
    {
        /// <summary>
        /// Number of gradient stops; each is the colour of an evenly spaced hue.
        /// </summary>
        private const int StopCount = 13;

        private Padding _padding;

        #region IContentPainter 成员

        public Padding ContentPadding
        {
            get { return _padding; }
            set { _padding = value; }
        }

        public void DrawContent(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }

            ColorBlend blend = new ColorBlend(StopCount);
            for (int i = 0; i < StopCount; i++)
            {
                float position = (float)i / (StopCount - 1);
                byte hue = (byte)(position * 255);
                blend.Colors[i] = ColorConverter.FromHSV2RGB(new HSVColor(hue, 255, 255));
                blend.Positions[i] = position;
            }

            // The rectangle is filled as given; ContentPadding is not subtracted here.
            using (LinearGradientBrush br = new LinearGradientBrush(new Rectangle(r.X - 1, r.Y, r.Width + 2, r.Height),
                Color.Red, Color.Red, LinearGradientMode.Horizontal))
            {
                br.InterpolationColors = blend;
                g.FillRectangle(br, r);
            }
        }

        #endregion
    }
}
