using System;

namespace minoTec.Interface
{
    /// <summary>
    /// An object for storing irregular line settings
    /// </summary>
    public class IrregularLineSettings : IDataSettings, ICloneable
    {
        /// <summary>
        /// The height of the image
        /// </summary>
        private double _height;
        /// <summary>
        /// Flag for flipping the image vertically
        /// </summary>
        private bool _verticalFlip;
        /// <summary>
        /// Flag for flipping the image horizontally
        /// </summary>
        private bool _horizontalFlip;
        /// <summary>
        /// The start point offset to rendering
        /// </summary>
        private double _offsetAtStartPoint;
        /// <summary>
        /// The end point offset to rendering
        /// </summary>
        private double _offsetAtEndPoint;
        /// <summary>
        /// A flag that indicates if the line height is auto
        /// </summary>
        private bool _autoHeight = true;

        /// <summary>
        /// Default line height
        /// </summary>
        public const double DefaultIrregularLineHeight = 0;

        /// <summary>
        /// Gets/sets if the line height is auto
        /// </summary>
        public bool AutoHeight
        {
            get { return _autoHeight; }
            set { _autoHeight = value; }
        }

        /// <summary>
        /// Gets/sets the height of the image
        /// </summary>
        public double Height
        {
            get { return _height; }
            set
            {
                _height = value;
                // Negative heights are stored as 0; the same rule applies to both end offsets
                // below.
                if (_height < 0)
                {
                    _height = 0;
                }
            }
        }

        /// <summary>
        /// Gets/sets the flag for flipping the image vertically
        /// </summary>
        public bool VerticalFlip
        {
            get { return _verticalFlip; }
            set { _verticalFlip = value; }
        }

        /// <summary>
        /// Gets/sets the flag for flipping the image horizontally
        /// </summary>
        public bool HorizontalFlip
        {
            get { return _horizontalFlip; }
            set { _horizontalFlip = value; }
        }

        /// <summary>
        /// Gets/sets the start point offset to rendering
        /// </summary>
        public double OffsetAtStartPoint
        {
            get { return _offsetAtStartPoint; }
            set
            {
                _offsetAtStartPoint = value;
                if (_offsetAtStartPoint < 0)
                {
                    _offsetAtStartPoint = 0;
                }
            }
        }

        /// <summary>
        /// Gets/sets the end point offset to rendering
        /// </summary>
        public double OffsetAtEndPoint
        {
            get { return _offsetAtEndPoint; }
            set
            {
                _offsetAtEndPoint = value;
                if (_offsetAtEndPoint < 0)
                {
                    _offsetAtEndPoint = 0;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IrregularLineSettings()
        {
            _autoHeight = true;
            _height = DefaultIrregularLineHeight;
            _verticalFlip = false;
            _horizontalFlip = false;
            _offsetAtStartPoint = 0;
            _offsetAtEndPoint = 0;
        }

        /// <summary>
        /// Copies from another object
        /// </summary>
        /// <param name="data">The data object to copy from</param>
        public void CopyFrom(IDataSettings data)
        {
            // Settings of any other type, or null, leave this object unchanged.
            IrregularLineSettings obj = data as IrregularLineSettings;
            if (obj != null)
            {
                AutoHeight = obj.AutoHeight;
                Height = obj.Height;
                VerticalFlip = obj.VerticalFlip;
                HorizontalFlip = obj.HorizontalFlip;
                OffsetAtStartPoint = obj.OffsetAtStartPoint;
                OffsetAtEndPoint = obj.OffsetAtEndPoint;
            }
        }

        /// <summary>
        /// Resets the data to default
        /// </summary>
        public void Reset()
        {
            _height = DefaultIrregularLineHeight;
            _verticalFlip = false;
            _horizontalFlip = false;
            _offsetAtStartPoint = 0;
            _offsetAtEndPoint = 0;
            _autoHeight = true;
        }

        /// <summary>
        /// Create a same copy
        /// </summary>
        /// <returns>The new copy</returns>
        public Object Clone()
        {
            IrregularLineSettings result = new IrregularLineSettings();
            // The copy is made through CopyFrom, so every field passes through its setter and its
            // clamp again.
            result.CopyFrom(this);
            return result;
        }
    }
}
