/*
 * Holds an image's GPS data and Exif orientation, with Clear and CopyFrom updating the GPS object
 * in place.
 */
namespace minoTec.Interface
{
    public class ImageBasicMetaData
    {
        private ImageGPSData _gpsData;
        private ExifImageOrientation _orientation;

        //construtor
        public ImageBasicMetaData()
        {
            _gpsData = new ImageGPSData();
            _orientation = ExifImageOrientation.Unknown;
        }

        public bool HasGPSData
        {
            get
            {
                // True only when both latitude and longitude are in range; a fresh or cleared GPS
                // object holds double.MaxValue and fails both tests.
                return (_gpsData.HasValidLatitude && _gpsData.HasValidLongitude);
            }
        }

        public ExifImageOrientation ImageExifOrientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }

        public ImageGPSData GPSData
        {
            get { return _gpsData; }
            set { _gpsData = value; }
        }

        public void Clear()
        {
            // Init resets the current GPS object, which may be one assigned through GPSData.
            _gpsData.Init();
            _orientation = ExifImageOrientation.Unknown;
        }

        public void CopyFrom(ImageBasicMetaData data)
        {
            if (data != null)
            {
                _orientation = data.ImageExifOrientation;
                // Copies values into this object's own GPS instance instead of taking data's.
                _gpsData.CopyFrom(data.GPSData);
            }
        }

    }
}
