namespace minoTec.Interface
{
    /// <summary>
    /// An object for storing image resizing data
    /// </summary>
    public class ImageResizeSettings
    {
        /// <summary>
        /// A flag that indicates if it is necessary to keep the aspect ratio
        /// </summary>
        private bool _keepAspectRatio = true;
        /// <summary>
        /// A flag that indicates if the original image should never be enlarged
        /// </summary>
        private bool _doNotEnlarge = true;
        /// <summary>
        /// The width of resize target in pixels
        /// </summary>
        private int _widthPixels = 1;
        /// <summary>
        /// The height of resize target in pixels
        /// </summary>
        private int _heightPixels = 1;
        /// <summary>
        /// The percentage width of resize target
        /// </summary>
        private int _widthPercentage = 100;
        /// <summary>
        /// The percentage height of resize target
        /// </summary>
        private int _heightPercentage = 100;

        /// <summary>
        /// The resize mode of the image
        /// </summary>
        private ImageResizeMode _resizeType = ImageResizeMode.KeepOriginalSize;

        /// <summary>
        /// Gets/sets the resize mode of the image
        /// </summary>
        public ImageResizeMode ResizeType
        {
            get { return _resizeType; }
            set { _resizeType = value; }
        }

        /// <summary>
        /// Gets/sets if it is necessary to keep the aspect ratio
        /// </summary>
        public bool KeepAspectRatio
        {
            get { return _keepAspectRatio; }
            set { _keepAspectRatio = value; }
        }

        /// <summary>
        /// Gets/sets if the original image should never be enlarged
        /// </summary>
        public bool DoNotEnlarge
        {
            get { return _doNotEnlarge; }
            set { _doNotEnlarge = value; }
        }

        /// <summary>
        /// Gets/sets the percentage width of resize target
        /// </summary>
        public int WidthPercentage
        {
            get { return _widthPercentage; }
            set
            {
                // Pay attention: the following order can't be changed
                _widthPercentage = value;
                // The clamp must run after the store because it works on the field by reference;
                // values outside 1 to 100 end up at the nearest bound, so 150 becomes 100 and 0
                // becomes 1.
                UtilValueRange.ClampInt(ref _widthPercentage, 1, 100);
            }
        }

        /// <summary>
        /// Gets/sets the percentage height of resize target
        /// </summary>
        public int HeightPercentage
        {
            get { return _heightPercentage; }
            set
            {
                // Pay attention: the following order can't be changed
                _heightPercentage = value;
                // Same order as the width: store first, then clamp the field in place to the range
                // 1 to 100.
                UtilValueRange.ClampInt(ref _heightPercentage, 1, 100);
            }
        }

        /// <summary>
        /// Gets/sets the width of resize target in pixels
        /// </summary>
        public int WidthPixels
        {
            get { return _widthPixels; }
            set
            {
                _widthPixels = value;
                // Pixel sizes are kept at 1 or more through this setter, so a zero or negative
                // input becomes 1.
                if (_widthPixels < 1)
                {
                    _widthPixels = 1;
                }
            }
        }

        /// <summary>
        /// Gets/sets the height of resize target in pixels
        /// </summary>
        public int HeightPixels
        {
            get { return _heightPixels; }
            set
            {
                _heightPixels = value;
                if (_heightPixels < 1)
                {
                    _heightPixels = 1;
                }
            }
        }

        /// <summary>
        /// Copies the data from another ImageResizeSettings object
        /// </summary>
        /// <param name="data">The ImageResizeSettings object to copy from</param>
        public void CopyFrom(ImageResizeSettings data)
        {
            if (data != null)
            {
                ResizeType = data.ResizeType;
                KeepAspectRatio = data.KeepAspectRatio;
                DoNotEnlarge = data.DoNotEnlarge;
                // Copying goes through the setters, so the clamps apply again to the copied
                // values.
                WidthPercentage = data.WidthPercentage;
                HeightPercentage = data.HeightPercentage;
                WidthPixels = data.WidthPixels;
                HeightPixels = data.HeightPixels;
            }
        }

        /// <summary>
        /// Resets the data to default
        /// </summary>
        public void Reset()
        {
            // This writes the fields directly and skips the setters, so the pixel sizes below end
            // up at 0 even though the setters never allow anything below 1.
            _resizeType = ImageResizeMode.KeepOriginalSize;
            // Aspect ratio
            _keepAspectRatio = true;
            // Upsampling
            _doNotEnlarge = true;
            // Height and weight in pixles
            _widthPixels = 0;
            _heightPixels = 0;
            // Height and weight in percentage
            _widthPercentage = 100;
            _heightPercentage = 100;
        }
    }
}
