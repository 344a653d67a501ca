/*
 * Holds tile layout values: a pattern plus X and Y offsets and separations. Each number is kept
 * inside fixed limits by clamping in its setter through UtilValueRange.ClampDouble. The
 * constructor writes the fields directly with in-range defaults, while CopyFrom goes through the
 * setters.
 */
namespace minoTec.Interface
{
    public class TileDef
    {
        public const int DefaultTileSeparation = 10;
        /// <summary>
        /// Offsets are limited to -1000..1000 and separations to 0..1000, and a value outside is
        /// moved to the nearer limit. For example, XOffset = 1500 stores 1000 and XSeparation = -5
        /// stores 0.
        /// </summary>
        public const int MinOffset = -1000;
        public const int MaxOffset = 1000;
        public const int MinSeparation = 0;
        public const int MaxSeparation = 1000;

        #region Fields
        private double _xOffset;
        private double _yOffset;

        private TilePattern _tilePattern;

        private double _xSeparation;
        private double _ySeparation;
        #endregion

        #region Properties
        public double XOffset
        {
            get { return _xOffset; }
            set { _xOffset = value; UtilValueRange.ClampDouble(ref _xOffset, MinOffset, MaxOffset); }
        }

        public double YOffset
        {
            get { return _yOffset; }
            set { _yOffset = value; UtilValueRange.ClampDouble(ref _yOffset, MinOffset, MaxOffset); }
        }

        public double XSeparation
        {
            get { return _xSeparation; }
            set { _xSeparation = value; UtilValueRange.ClampDouble(ref _xSeparation , MinSeparation, MaxSeparation); }
        }

        public double YSeparation
        {
            get { return _ySeparation; }
            set { _ySeparation = value; UtilValueRange.ClampDouble(ref _ySeparation, MinSeparation, MaxSeparation); }
        }

        public TilePattern TilePattern
        {
            get { return _tilePattern; }
            set { _tilePattern = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Starts on the Grid pattern with zero offsets and a separation of 10 on both axes, all
        /// inside the limits, so no clamping is needed here.
        /// </summary>
        public TileDef()
        {
            _xOffset = 0.0;
            _yOffset = 0.0;
            _tilePattern = TilePattern.Grid;
            _xSeparation = DefaultTileSeparation;
            _ySeparation = DefaultTileSeparation;
        }
        #endregion

        #region Functions
        /// <summary>
        /// A null source leaves this object unchanged.
        /// </summary>
        public void CopyFrom(TileDef data)
        {
            if (data != null)
            {
                this.TilePattern = data.TilePattern;
                this.XOffset = data.XOffset;
                this.YOffset = data.YOffset;
                this.XSeparation = data.XSeparation;
                this.YSeparation = data.YSeparation;
            }
        }
        #endregion
    }
}
