namespace minoTec.Interface
{
    /// <summary>
    /// Settings for screen operation functions.
    /// </summary>
    public class ScreenOperationSettings
    {
        private int _pixelSize = Constants.DefaultScreenMagnifierPixelSize;

        /// <summary>
        /// Gets or sets the size of the pixel zoom.
        /// </summary>
        public int PixelZoomSize
        {
            get
            {
                return _pixelSize;
            }
            // The zoom size is kept within [4, 36]. Reset restores the default of 10 directly,
            // without going through the clamp.
            set
            {
                _pixelSize = value;
                UtilValueRange.ClampInt(ref _pixelSize, Constants.MinScreenMagnifierPixelSize, Constants.MaxScreenMagnifierPixelSize);
            }
        }

        public void CopyFrom(ScreenOperationSettings data)
        {
            if (data != null)
            {
                PixelZoomSize = data.PixelZoomSize;
            }
        }

        public void Reset()
        {
            _pixelSize = Constants.DefaultScreenMagnifierPixelSize;
        }
    }
}
