namespace minoTec.Interface
{
    /// <summary>
    /// Represents the anchor settings.
    /// </summary>
    public class AnchorSettings
    {
        private AnchorPosition _anchorPosition;
        private double _xOffset;
        private double _yOffset;


        /// <summary>
        /// The XOffset and YOffset setters clamp both offsets to the range from -10000 to 10000.
        /// </summary>
        public static int MinOffset => -10000;

        public static int MaxOffset => 10000;


        public AnchorSettings()
        {
            _anchorPosition = AnchorPosition.Center;
            _xOffset = 0;
            _yOffset = 0;
        }


        /// <summary>
        /// Gets or sets the anchor position type.
        /// </summary>
        public AnchorPosition AnchorPosition
        {
            get { return _anchorPosition; }
            set { _anchorPosition = value; }
        }

        /// <summary>
        /// Gets or sets the horizontal offset value.
        /// </summary>
        public double XOffset
        {
            get { return _xOffset; }
            set
            {
                _xOffset = value;
                UtilValueRange.ClampDouble(ref _xOffset, MinOffset, MaxOffset);
            }
        }

        /// <summary>
        /// Gets or sets the vertical offset value.
        /// </summary>
        public double YOffset
        {
            get { return _yOffset; }
            set
            {
                _yOffset = value;
                UtilValueRange.ClampDouble(ref _yOffset, MinOffset, MaxOffset);
            }
        }


        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(AnchorSettings data)
        {
            if (data != null)
            {
                this.AnchorPosition = data.AnchorPosition;
                XOffset = data.XOffset;
                YOffset = data.YOffset;
            }
        }
    }
}
