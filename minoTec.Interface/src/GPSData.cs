/*
 * Holds a position as latitude and longitude in MeasureDMS form, plus an altitude. The constructor
 * creates both MeasureDMS objects and sets altitude to 0, and the fields are protected so derived
 * types can reach them.
 */
namespace minoTec.Interface
{
    public class GPSData
    {
        protected MeasureDMS _latitude;
        protected MeasureDMS _longitude;
        protected double _altitude;

        public MeasureDMS Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public MeasureDMS Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public double Altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }

        public GPSData()
        {
            _latitude = new MeasureDMS();
            _longitude = new MeasureDMS();
            _altitude = 0.0;
        }
    }
}
