/*
 * Fills the whole rectangle with the background colour, then applies the padding and draws an
 * outline through three corners of the padded area: bottom-left, bottom-right and top-right.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class IncreaseContentPainter : IContentPainter
    {
        private Color _crBackground = Color.LightGray;
        private Color _crForeground = Color.DarkGray;
        private Padding _padding;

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
        public Color ForeColor
        {
            get { return _crForeground; }
            set { _crForeground = value; }
        }
        public Color BackColor
        {
            get { return _crBackground; }
            set { _crBackground = value; }
        }

        public void DrawContent(System.Drawing.Graphics g, System.Drawing.Rectangle r)
        {
            UtilDrawing.FillRectangle(g, r, _crBackground);
            Point[] pArray = new Point[3];

            // r is a copy of the caller's rectangle, so the padding change stays local. The
            // background above has already covered the unpadded area.
            UtilGraphic.AdjustRectangleWithPadding(ref r, _padding);
            // Right and Bottom lie one past the last pixel, so 1 is subtracted to keep the lines
            // inside the padded area.
            pArray[0] = new Point(r.X, r.Bottom - 1);
            pArray[1] = new Point(r.Right - 1, r.Bottom - 1);
            pArray[2] = new Point(r.Right - 1, r.Y);
            UtilDrawing.DrawPolygon(g, pArray, _crForeground, 1);
        }
    }
}
