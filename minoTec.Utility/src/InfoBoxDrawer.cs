/*
 * Draws a text box next to a given point, usually the mouse position. The box size is the measured
 * text plus Padding. HorizontalAlign, VerticalAlign and the X and Y offsets decide where the box
 * sits relative to the point, and the box is adjusted against a boundary rectangle before drawing.
 * ConfigDrawerAtBoxBottom sets a preset of these values that places the box centred below the
 * point.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;


namespace minoTec.Utility
{
    public class InfoBoxDrawer
    {
        #region Fields
        private Color _fontColor = Constants.DefaultInfoBoxTextColor;
        private Color _bgColor = Constants.DefaultInfoBoxBackgroundColor;
        private Padding _padding;
        private int _offsetX;// the offset from left conner when show tooltip; default x offset from mouse
        private int _offsetY;// the offset from mouse pointer when show tooltip
        private TextHorizontalAlign _horizontalAlign;
        private TextVerticalAlign _verticalAlign;

        #endregion

        #region Constructors

        public InfoBoxDrawer()
        {
            // The default offsets put the box 10 pixels from the point vertically and none
            // horizontally.
            _padding = new Padding(4, 4, 4, 4);
            _offsetX = 0;
            _offsetY = 10;
        }

        #endregion

        #region Properties

        public Color BackgroundColor
        {
            get
            {
                return _bgColor;
            }
            set
            {
                _bgColor = value;
            }
        }
        public Color FontColor
        {
            get
            {
                return _fontColor;
            }
            set
            {
                _fontColor = value;
            }
        }
        public Padding Padding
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
        public int YOffset
        {
            get
            {
                return _offsetY;
            }
            set
            {
                _offsetY = value;
            }
        }
        public int XOffset
        {
            get
            {
                return _offsetX;
            }
            set
            {
                _offsetX = value;
            }
        }
        public TextHorizontalAlign HorizontalAlign
        {
            get
            {
                return _horizontalAlign;
            }
            set
            {
                _horizontalAlign = value;
            }
        }
        public TextVerticalAlign VerticalAlign
        {
            get
            {
                return _verticalAlign;
            }
            set
            {
                _verticalAlign = value;
            }
        }

        #endregion

        #region Public Methods

        public void ShowInfoAt(Graphics g, Rectangle boundary, int x, int y, string text)
        {
            // The font comes from the shared AppResources instance, so measuring and drawing use
            // the same font.
            System.Drawing.Font ft = AppResources.GetInstance().MenuFont;
            RectangleF rInfoBoxF = CalcTextExtentForPositionPoint(g, ft, x, y, boundary, text);
            // The rounded copy is adjusted by the padding through AdjustRectangleWithPadding to
            // give the area the text is centred in. The float rectangle keeps the full box for the
            // background fill.
            Rectangle rInfoBox = Rectangle.Round(rInfoBoxF);
            UtilGraphic.AdjustRectangleWithPadding(ref rInfoBox, _padding);

            // The graphics state is saved here and restored in finally, so the quality settings
            // changed for drawing do not carry over to the caller, even if drawing throws.
            GraphicsState gs = g.Save();
            try
            {
                  UtilDrawing.SetHighQualityForGraphics(g);
                  UtilDrawing.FillRectangle(g, rInfoBoxF, _bgColor);   /* fill rectangle */
                  UtilDrawing.DrawTextAtCenter(g, rInfoBox, ft, text, _fontColor);
            }
            finally
            {
                  g.Restore(gs);
            }
        }

        #endregion

        #region Helpers

        private RectangleF CalcTextExtentForPositionPoint(Graphics g, Font ft, int xPos, int yPos, Rectangle rBoundary,
                                                   string strText)
        {
            // The box is the measured size plus padding on both sides. For example, text of 60 by
            // 14 with padding 4 on every side gives a 68 by 22 box.
            SizeF szFont = g.MeasureString(strText, ft);
 
            RectangleF r = new RectangleF(0, 0,
                                          szFont.Width + _padding.Left + _padding.Right,
                                          szFont.Height + _padding.Top + _padding.Bottom);
            /*------------------------------------------------------
                horizonal alignment
            --------------------------------------------------------*/
            float x;
            // Left puts the box's left edge at the point, Right puts its right edge there, and any
            // other value centres it. With xPos 100, width 68 and XOffset 0 this gives x 100, 32
            // or 66. XOffset moves the box away from the point in the Left and Right cases and to
            // the right in the centred case.
            switch (_horizontalAlign)
            {
                case TextHorizontalAlign.Left:     // set x position to left conner
                    x = xPos + _offsetX;
                    break;
                case TextHorizontalAlign.Right:     // set x position to right conner
                    x = xPos - r.Width - _offsetX;
                    break;
                default:
                    x = xPos - (r.Width) / 2 + _offsetX;     // by default, 'xPos' input parameter is mouse position
                   //we need to revise x value to group text in middle
                    break;
            }
            /*------------------------------------------------------
                vertical alignment
            --------------------------------------------------------*/
            float y;
            // Top puts the box's top edge YOffset below the point, and Bottom puts its bottom edge
            // YOffset above it. Any other value centres the box and then shifts it down by
            // YOffset. With yPos 200, height 22 and YOffset 10 this gives y 210, 168 or 199.
            switch (_verticalAlign)
            {
                case TextVerticalAlign.Top:       // set y position to top
                    y = yPos + _offsetY;
                    break;
                case TextVerticalAlign.Bottom: // set y position to bottom
                    y = yPos - r.Height - _offsetY;
                    break;
                default:
                    y = yPos - (r.Height) / 2 + _offsetY; // by default, 'yPos' input parameter is mouse position
                    break;
            }
            // starting point of rectangle
            r.X = x; r.Y = y;

            /*------------------------------------------------------
                check with boundary
            --------------------------------------------------------*/
            UtilGraphic.ConstrainRectInView(rBoundary, ref r);

            // r has just been passed by reference to UtilGraphic.ConstrainRectInView with
            // rBoundary, so the returned position may differ from the one computed from the
            // alignment.
            return r;
        }

        #endregion

        #region Statics

        public static void ConfigDrawerAtBoxBottom(InfoBoxDrawer infoDrawer)
        {
            // A null drawer is ignored.
            if (infoDrawer != null)
            {
                // Centred horizontally and Top vertically with YOffset 12. For a point at (100,
                // 200), the box is centred on x 100 with its top edge at y 212.
                infoDrawer.Padding = new Padding(5, 4, 5, 4);
                infoDrawer.HorizontalAlign = TextHorizontalAlign.Center;
                infoDrawer.VerticalAlign = TextVerticalAlign.Top;
                infoDrawer.XOffset = 0;
                infoDrawer.YOffset = 12;
            }
        }

        #endregion
    }
}
