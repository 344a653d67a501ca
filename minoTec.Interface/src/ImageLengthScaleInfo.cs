/*
 * Relates a distance in pixels to a distance in a named unit so that pixel lengths can be
 * converted, and carries an enabled flag. Both distances are kept positive by their setters, which
 * keeps UnitsPerPixel from dividing by zero.
 */
namespace minoTec.Interface
{
    public class ImageLengthScaleInfo
    {
        private bool _enabled;
        private string _unitID;
        private double _distanceInPixels;
        private double _distanceInUnits;

        public ImageLengthScaleInfo()
        {
            _enabled = false;
            _unitID = string.Empty;
            _distanceInPixels = 1.0;
            _distanceInUnits = 1.0;
        }

        //whether this function is enabled
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        //length unit identifier
        public string UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        //length in pixels
        public double DistanceInPixels
        {
            get { return _distanceInPixels; }
            set
            {
                _distanceInPixels = value;
                // Zero or negative becomes 1.0 rather than a small positive value.
                if (_distanceInPixels <= 0.0)
                {
                    _distanceInPixels = 1.0;
                }
            }
        }

        //length in units
        public double DistanceInUnits
        {
            get { return _distanceInUnits; }
            set
            {
                _distanceInUnits = value;
                if (_distanceInUnits <= 0.0)
                {
                    _distanceInUnits = 1.0;
                }
            }
        }

        public double UnitsPerPixel
        {
            // Units divided by pixels, e.g. 5 units over 200 pixels gives 0.025 units per pixel.
            get { return (_distanceInUnits / _distanceInPixels); }
        }

        public void CopyFrom(ImageLengthScaleInfo data)
        {
            if (data != null)
            {
                this.Enabled = data.Enabled;
                this.UnitID = data.UnitID;
                // Goes through the setters, so the positivity rule applies again.
                this.DistanceInPixels = data.DistanceInPixels;
                this.DistanceInUnits = data.DistanceInUnits;
            }
        }

        public void Reset()
        {
            // The same values as the constructor: disabled, an empty unit and a 1 to 1 scale.
            _enabled = false;
            _unitID = string.Empty;
            _distanceInPixels = 1.0;
            _distanceInUnits = 1.0;
        }
    }
}
