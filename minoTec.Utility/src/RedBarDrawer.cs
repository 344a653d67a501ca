/*
 * Content painter that fills the whole given rectangle with a horizontal gradient from black at
 * the left edge to red at the right edge, drawn through UtilDrawing.
 */
using minoTec.Interface;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    class RedBarDrawer : IContentPainter
    {
        private Padding _padding;

        #region IContentPainter 成员

        public Padding ContentPadding
        {
            get
            {
                return _padding;
            }
            set
            {
                _padding = value;
            }
        }

        public void DrawContent(Graphics g, Rectangle r)
        {
            // The two colors are fixed, and callers cannot change them.
            Color crLeft = Color.Black;
            Color crRight = Color.Red;
            UtilDrawing.FillRectangleWithLinearGradientBrush(g, r, crLeft, crRight, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
        }

        #endregion
    }
}
