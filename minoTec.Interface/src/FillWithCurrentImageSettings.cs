namespace minoTec.Interface
{
    /// <summary>
    /// Stores settings for fill with current image: the focus point and the zoom factor
    /// used when filling a closed shape with the current image.
    /// </summary>
    public class FillWithCurrentImageSettings
    {
        /// <summary>
        /// The X position of the image that will be displayed at the center
        /// of the region being filled with the current image.
        /// </summary>
        private double _focusX;

        /// <summary>
        /// The Y position of the image that will be displayed at the center
        /// of the region being filled with the current image.
        /// </summary>
        private double _focusY;

        /// <summary>
        /// Zoom factor for the image, as a percentage [1, 1000]. 100% is the original size of the image.
        /// </summary>
        private double _zoom;

        #region Properties

        public double FocusX
        {
            get { return _focusX; }
            set { _focusX = value; }
        }

        public double FocusY
        {
            get { return _focusY; }
            set { _focusY = value; }
        }

        public double ZoomFactor
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                // The zoom is kept in [1, 1000] percent; a value of 0 becomes 1 and 5000 becomes
                // 1000.
                UtilValueRange.ClampDouble(ref _zoom, 1.0, 1000.0);
            }
        }

        #endregion

        /// <summary>
        /// Class constructor. Instantiate internal variables.
        /// </summary>
        public FillWithCurrentImageSettings()
        {
            _focusX = 0.0;
            _focusY = 0.0;
            _zoom = 100.0;
        }

        public void CopyFrom(FillWithCurrentImageSettings data)
        {
            if (data != null)
            {
                // Assigning through the properties re-applies the zoom clamp to the copied value.
                this.FocusX = data.FocusX;
                this.FocusY = data.FocusY;
                this.ZoomFactor = data.ZoomFactor;
            }
        }

        public void Reset()
        {
            // Reset restores the same defaults as the constructor: centered focus at the origin
            // and 100% zoom.
            _focusX = 0.0;
            _focusY = 0.0;
            _zoom = 100.0;
        }

    }
}
