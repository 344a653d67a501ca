/*
 * Builds a map request URL from the center, zoom, map type and display options held by the
 * MapUrlBuilder base, and reports support for map type, scale bar and direction with a zoom limit
 * of 20.
 */
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    class GoogleMapUrlBuilder : MapUrlBuilder
    {
        public override bool SupportMapType
        {
            get { return true; }
        }

        public override bool SupportScalebar
        {
            get { return true; }
        }

        public override bool SupportDirection
        {
            get { return true; }
        }

        public override int MaxZoomLevel
        {
            get { return 20; }
        }

        public override string ConstructURL()
        {
            string strMapType = GetMapTypeName(_mapType);
            string strY = UtilConverter.ToStringE(_centerY);
            string strX = UtilConverter.ToStringE(_centerX);
            string strScalebar = GetBoolString(_hasScalebar);
            // Latitude comes from the Y center and longitude from the X center. The marker flag is
            // forced off whenever direction is shown, and the imgdir parameter is appended only in
            // that case.
            string strMarker = GetBoolString(_showMarker && !_showDirection); // no marker when show map with direction

            string url = string.Format(
                "{0}?lat={1}&lng={2}&zoom={3}&type={4}&scalebar={5}&marker={6}",
                _baseURL, strY, strX, _zoomLevel, strMapType, strScalebar, strMarker);

            if (_showDirection)
            {
                string ext = "&imgdir=" + UtilConverter.ToStringE(_direction);
                url += ext;
            }

            return url;
        }       
    }
}
