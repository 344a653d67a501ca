/*
 * Holds the options for rendering shapes as a picture: the default image type, the margin around
 * the shapes, and the background, which can use the canvas color, a fixed color or transparency.
 * The constructor creates the Margin and SimpleColor objects once. CopyFrom and Reset write into
 * those objects rather than replacing them.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Settings for shapes as picture in the picture
    /// </summary>
    public class ShapeAsPictureSettings
    {
        private ImageType _defaultImageType;

        private bool      _useCanvasBGColor;
        private bool      _isBackgroundTransparent;
        private SimpleColor _crBackground;
        private Margin    _margin;
        #region properties
        public Margin Margin
        {
            get
            {
                return _margin;
            }
            set
            {
                _margin = value;
            }
        }

        public bool UseCanvasBackColor
        {
            get
            {
                return _useCanvasBGColor;
            }
            set
            {
                _useCanvasBGColor = value;
            }
        }

        public SimpleColor BackColor
        {
            get
            {
                return _crBackground;
            }
            set
            {
                _crBackground = value;
            }
        }

        public ImageType DefaultImageType
        {
            get
            {
                return _defaultImageType;
            }
            set
            {
                _defaultImageType = value;
            }
        }

        public bool IsBackgroundTransparent
        {
            get
            {
                return _isBackgroundTransparent;
            }
            set
            {
                _isBackgroundTransparent = value;
            }
        }
        #endregion

        /// <summary>
        /// Defaults: PNG output, an 8-unit margin on all sides, the canvas background color in use,
        /// a white fixed color and a transparent background.
        /// </summary>
        public ShapeAsPictureSettings()
        {
            _defaultImageType = ImageType.Png;
            _margin           = new Margin(8.0f);
            _useCanvasBGColor = true;

            _crBackground            = new SimpleColor(255,255,255);
            _isBackgroundTransparent = true;
        }

        /// <summary>
        /// A null source is ignored. The color and margin are copied into this instance's own
        /// objects, so the source's objects are never shared.
        /// </summary>
        public void CopyFrom(ShapeAsPictureSettings data)
        {
            if (data != null)
            {
                _defaultImageType        = data.DefaultImageType;
                _useCanvasBGColor        = data.UseCanvasBackColor;
                _isBackgroundTransparent = data.IsBackgroundTransparent;
                _crBackground.CopyFrom(data.BackColor);
                _margin.CopyFrom(data.Margin);
            }
        }

        /// <summary>
        /// Restores the constructor defaults in place. The existing margin and color objects are
        /// set to 8 and white rather than being replaced.
        /// </summary>
        public void Reset()
        {
            _defaultImageType = ImageType.Png;
            _margin.Set(8.0f);
            _useCanvasBGColor = true;
            _crBackground.SetColor(255, 255, 255);
            _isBackgroundTransparent = true;
        }
    }
}
