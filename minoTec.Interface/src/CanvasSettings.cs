using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Canvas rectangle and background color. Transparency is stored only as the background color's
    /// alpha.
    /// </summary>
    public class CanvasSettings
    {
        #region properties

        /// <summary>
        /// The canvas' rectangle. In pixel.
        /// The box area starts with (X, Y) and covers Height, Width.
        /// The bottom-right corner of the box can be calculated as (X+Width, Y+Height).
        /// </summary>
        public Rectangle Box
        {
            get { return _box; }
            set { _box = value; }
        }

        public SimpleColor BackColor
        {
            get { return _bgColor; }
            set { _bgColor = value; }
        }

        /// <summary>
        /// Whether the canvas is transparent 
        /// </summary>
        public bool IsTransparent
        {
            // Any background with alpha 0 counts as transparent, whatever its RGB values.
            get { return (_bgColor.Alpha == 0); }
            // Setting false does nothing and keeps the current color. To make the canvas opaque,
            // assign BackColor.
            set
            {
                if (value)
                {
                    _bgColor.CopyFrom(SimpleColor.Transparent);
                }
            }
        }
        #endregion


        #region constructors

        public CanvasSettings()
        {
            // Set default values for anything that is not a reference object.
            _box = new Rectangle();
            // default back color is white
            _bgColor = new SimpleColor(255, 255, 255);
        }
        #endregion

        #region public methods

        public void CopyFrom(CanvasSettings data)
        {
            if (data != null)
            {
                _box = data.Box;
                // Copies into the existing color instead of sharing the source's color object, so
                // later changes to one do not affect the other.
                _bgColor.CopyFrom(data.BackColor);
            }
        }

        public void Init()
        {
            // default back color is white
            _bgColor = new SimpleColor(255, 255, 255);

            // we don't know the size of the image yet. set it at 0,0,0,0
            _box = new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// Set the width and height of the canvas. The minimum value is 1.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetSize(int x, int y, int width, int height)
        {
            // A width or height of zero or less becomes 1. For example, SetSize(5, 5, 0, -3) gives
            // a 1x1 box at (5,5).
            if (width <= 0) width = 1;
            if (height <= 0) height = 1;

            _box.X = x;
            _box.Y = y;
            _box.Height = height;
            _box.Width = width;
        }

        /// <summary>
        /// Set the width and height of the canvas. The minimum value is 1.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetSize(int width, int height)
        {
            if (width <= 0) width = 1;
            if (height <= 0) height = 1;

            // This overload always moves the box back to the origin.
            _box.X = 0;
            _box.Y = 0;
            _box.Height = height;
            _box.Width = width;
        }
        #endregion

        #region member variables
        private Rectangle _box;

        private SimpleColor _bgColor;
        #endregion
    }
}
