/*
 * Builds a map page URL from the center, zoom, scalebar, marker and direction fields kept by
 * MapUrlBuilder, and reports no scalebar support, direction support and a top zoom level of 18.
 */
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class OpenStreetMapUrlBuilder : MapUrlBuilder
    {
        public override bool SupportScalebar
        {
            get { return false; }
        }
        public override bool SupportDirection
        {
            get { return true; }
        }
        public override int MaxZoomLevel
        {
            get { return 18; }
        }

        public override string ConstructURL()
        {
            string lat = UtilConverter.ToStringE(_centerY);
            string lon = UtilConverter.ToStringE(_centerX);
            string scalebar = GetBoolString(_hasScalebar);
            // A marker is requested only when no direction is shown, so with both flags set the
            // URL turns the marker off and carries an imgdir value instead.
            string marker = GetBoolString(_showMarker && !_showDirection);

            string url1 = string.Format("{0}?lat={1}&lng={2}&zoom={3}&scalebar={4}&marker={5}", _baseURL, lat, lon, _zoomLevel, scalebar, marker);
            if (_showDirection)
            {
                string url2 = "&imgdir=" + UtilConverter.ToStringE(_direction);
                return url1 + url2;
            }
            else
            {
                return url1;
            }
        }
    }
}
