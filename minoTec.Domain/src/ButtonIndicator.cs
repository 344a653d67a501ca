/*
 * Draws a small filled right triangle in the bottom-right corner of a toolstrip button. The
 * triangle is black when the button is enabled and gray when it is not.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    internal class ButtonIndicator
    {
        private int _widthIndicator = 6;
        private int _heightIndicator = 6;
        private int _widthButton = 23;
        private int _heightButton = 22;
        private int _margin = 2;

        private Color _crEnabled = Color.Black;
        private Color _crDisabled = Color.Gray;

        public int Width
        {
            get
            {
                return _widthIndicator;
            }
        }

        public int Height
        {
            get
            {
                return _heightIndicator;
            }
        }

        public int Margin
        {
            get
            {
                return _margin;
            }
        }

        /// <summary>
        /// Defaults to 23 by 22. It must match the button being drawn, because the triangle is
        /// placed from these values rather than from the button's own size.
        /// </summary>
        public void SetButtonSize(int width, int height)
        {
            _widthButton = width;
            _heightButton = height;
        }

        public void DrawIndicator(Graphics g, ToolStripButton btn)
        {
            using (Brush br = new SolidBrush(btn.Enabled ? _crEnabled : _crDisabled))
            {
                // With the defaults the corners are (15, 19), (21, 19) and (21, 13). This gives a
                // 6 by 6 triangle whose right angle sits 2 pixels in from the right edge and 3
                // from the bottom.
                g.FillPolygon(br, new Point[]
                        {
                            new Point(_widthButton - _widthIndicator - _margin, _heightButton - _margin -1),
                            new Point(_widthButton - _margin, _heightButton - _margin -1),
                            new Point(_widthButton - _margin, _heightButton - _heightIndicator - _margin - 1)
                        });
            }
        }
    }
}
