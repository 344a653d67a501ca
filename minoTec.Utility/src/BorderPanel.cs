/*
 * Draws a one-pixel frame in BorderColor along the panel's edges. The default Padding of 1 keeps
 * docked child controls inside the frame.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class BorderPanel : Panel
    {
        #region Constructor
        public BorderPanel()
        {
            Padding = new Padding(1);
        }
        #endregion

        #region Fields
        Color _crBorder = Color.DarkGray;
        #endregion

        #region Public methods and properties
        public Color BorderColor
        {
            get { return _crBorder; }
            // Does not invalidate, so a new colour appears only at the next paint.
            set { _crBorder = value; }
        }
        #endregion

        #region Draw border
        protected override void OnPaint(PaintEventArgs e)
        {
            int width = Width;
            int height = Height;

            // Base painting runs first so the frame is drawn on top of the background.
            base.OnPaint(e);

            if (!IsHandleCreated)
                return;

            using (Pen pen = new Pen(_crBorder))
            {
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(width, 0));
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, height));
                // The right and bottom lines sit at width-1 and height-1, the last pixel column
                // and row inside the client area.
                e.Graphics.DrawLine(pen, new Point(width - 1, 0), new Point(width - 1, height));
                e.Graphics.DrawLine(pen, new Point(0, height - 1), new Point(width, height - 1));
            }
        }
        #endregion
    }
}
