/*
 * Holds longitude, latitude, altitude and image direction as doubles, with double.MaxValue as the
 * unset marker. The HasValid properties test each angle against its range, so an unset value reads
 * as invalid; altitude has no such check.
 */
namespace minoTec.Interface
{
    //gps data
    public class ImageGPSData
    {
        private double _longitude;
        private double _latitude;
        private double _altitude;
        private double _imageDirection;

        //constructor
        public ImageGPSData()
        {
            Init();
        }

        //init
        public void Init()
        {
            // double.MaxValue lies outside every range tested below, so after Init no value counts
            // as valid.
            _latitude = double.MaxValue;
            _longitude = double.MaxValue;
            _altitude = double.MaxValue;
            _imageDirection = double.MaxValue;
        }
        
        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }

        public double ImageDirection
        {
            get { return _imageDirection; }
            set { _imageDirection = value; }
        }

        public bool HasValidImageDirection
        {
            // Accepts -360 through 360 inclusive; 400 and the unset marker are both invalid.
            get { return ((_imageDirection >= -360.0) && (_imageDirection <= 360.0)); }
        }

        public bool HasValidLatitude
        {
            // Accepts -90 through 90 inclusive.
            get { return ((_latitude >= -90.0) && (_latitude <= 90.0)); }
        }

        public bool HasValidLongitude
        {
            get { return ((_longitude >= -180.0) && (_longitude <= 180.0)); }
        }

        public void CopyFrom(ImageGPSData data)
        {
            if (data != null)
            {
                // Copies all four values, unset markers included, so validity carries over.
                _longitude = data.Longitude;
                _latitude = data.Latitude;
                _altitude = data.Altitude;
                _imageDirection = data.ImageDirection;
            }
        }
    }

}
