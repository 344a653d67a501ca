/*
 * Paints a content rectangle with a horizontal gradient from black on the left to blue on the
 * right, for controls that take an IContentPainter. ContentPadding is only stored and not used in
 * drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    internal class BlueBarDrawer : IContentPainter
    {
        #region Implement IContentPainter Interface
        public void DrawContent(Graphics g, Rectangle r)
        {
            Color crStart = Color.Black;
            Color crEnd = Color.Blue;
            UtilDrawing.FillRectangleWithLinearGradientBrush(
                g, r, crStart, crEnd, LinearGradientMode.Horizontal);
        }
        public Padding ContentPadding
        {
            get { return _padding; }
            set { _padding = value; }
        }

        Padding _padding;
        #endregion
    }
}
