/*
 * Builds a map page URL from the center point, zoom level, map type, scalebar and marker settings
 * held by the base MapUrlBuilder, and reports which options this builder supports and its zoom
 * range of 3 to 19.
 */
using minoTec.Utility;

namespace minoTec.Domain 
{
    class AMapUrlBuilder : MapUrlBuilder
    {
        public override bool SupportMapType
        {
            get { return false; }
        }

        public override bool SupportScalebar
        {
            get { return true; }
        }

        public override bool SupportDirection
        {
            get { return true; }
        }

        public override int MinZoomLevel
        {
            get { return 3; }
        }

        public override int MaxZoomLevel
        {
            get { return 19; }
        }

        public override string ConstructURL()
        {
            string mapType = GetMapTypeName(_mapType);
            string lat = UtilConverter.ToStringE(_centerY);
            string lng = UtilConverter.ToStringE(_centerX);
            string scalebar = GetBoolString(_hasScalebar);
            // A marker is requested only when one should be shown and direction display is off, so
            // with direction on the marker flag is always false.
            string drawMarker = GetBoolString(_showMarker && (! _showDirection));

            string url = string.Format("{0}?lat={1}&lng={2}&zoom={3}&type={4}&scalebar={5}&marker={6}",
                                    _baseURL, lat, lng, _zoomLevel, mapType, scalebar, drawMarker);
            // With direction on, the direction angle is added as imgdir instead of the marker.
            if (_showDirection)
            {
                string dirStr = "&imgdir=" + UtilConverter.ToStringE(_direction);
                url = url + dirStr;
            }

            return url;
        }
    }
}
