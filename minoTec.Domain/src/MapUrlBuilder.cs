/*
 * Holds the shared settings for building a map URL (center coordinates, zoom, map type, marker,
 * scale bar and picture direction) and leaves the building itself to subclasses that override
 * ConstructURL. Subclasses also override the Support flags and zoom limits to report what they can
 * use; the base reports no support and a 0 to 20 range. The protected helpers turn a map type and
 * a bool into the short strings that go into a URL.
 */
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    //Base class to construct the url for various maps.
    internal class MapUrlBuilder
    {
        protected bool _hasScalebar = false;
        public bool HasScaleBar
        {
            get => _hasScalebar;
            set => _hasScalebar = value;
        }

        protected bool _showMarker = true;
        public bool ShowMarker
        {
            get => _showMarker;
            set => _showMarker = value;
        }

        protected bool _showDirection = false;
        public bool ShowDirection
        {
            get => _showDirection;
            set => _showDirection = value;
        }

        /// <summary>
        /// Stored in degrees as given; the setter clamps to -360..360, e.g. 400 becomes 360 and
        /// -725 becomes -360, with no wrapping inside that range.
        /// </summary>
        protected double _direction = 0;
        public double PictureDirection //Rotation of the picture
        {
            get => _direction;
            set
            {
                _direction = value;
                if (_direction < -360.0)
                    _direction = -360.0;
                if (_direction > 360.0)
                    _direction = 360.0;
            }
        }

        protected int _zoomLevel = Constants.DefaultMapZoomLevel;
        public int ZoomLevel
        {
            get => _zoomLevel;
            // Only the lower bound is applied here: -3 becomes 0, while 25 is stored as is;
            // MinZoomLevel and MaxZoomLevel are separate read-only limits.
            set
            {
                _zoomLevel = value;
                if (_zoomLevel < 0)
                    _zoomLevel = 0;
            }
        }

        protected string _baseURL = "";
        public string BaseURL
        {
            get => _baseURL;
            set => _baseURL = value;
        }

        protected double _centerX = 0;
        public double CenterX
        {
            get => _centerX;
            set => _centerX = value;
        }

        protected double _centerY = 0;
        public double CenterY
        {
            get => _centerY;
            set => _centerY = value;
        }

        protected MapType _mapType = MapType.SatelliteMap;
        public MapType MapType
        {
            get => _mapType;
            set => _mapType = value;
        }

        public virtual bool SupportMapType
        {
            get => false;
        }

        public virtual bool SupportScalebar
        {
            get => false;
        }

        public virtual bool SupportDirection
        {
            get => false;
        }

        public virtual int MinZoomLevel
        {
            get { return 0; }
        }

        public virtual int MaxZoomLevel
        {
            get { return 20; }
        }

        //Construct a url according to the map type, bound type(point, line or rectangle) and other parameters.
        public virtual string ConstructURL()
        {
            // The base returns an empty string, so a builder that does not override this yields no
            // URL.
            return "";
        }

        protected string GetMapTypeName(MapType type)
        {
            // RoadMap gives "k", HybridMap gives "h", and every other value, including the default
            // SatelliteMap, gives "m".
            string lRet = "";
            switch (type)
            {
                case MapType.RoadMap:
                    lRet = "k";
                    break;
                case MapType.HybridMap:
                    lRet = "h";
                    break;
                default:
                    lRet = "m";
                    break;
            }
            return lRet;
        }

        protected string GetBoolString(bool b)
        {
            // Written out instead of b.ToString(), which would give "True" or "False" with a
            // capital letter.
            return b ? "true":"false";
        }
    }

}
