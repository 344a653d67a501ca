namespace minoTec.Interface
{
    /// <summary>
    /// Holds display options for an embedded map. ZoomLevel has a lower bound of 0 only.
    /// </summary>
    public class MapSettings
    {
        private MapProvider _mapProvider;
        private bool _showScalebar;
        private bool _showDirection;
        private int _zoomLevel;
        private MapType _mapType;

        /// <summary>
        /// Gets or sets the source of the map data.
        /// </summary>
        public MapProvider MapProvider
        {
            get { return _mapProvider; }
            set { _mapProvider = value; }
        }

        /// <summary>
        /// Gets or sets whether to display the scale bar.
        /// </summary>
        public bool ShowScalebar
        {
            get { return _showScalebar; }
            set { _showScalebar = value; }
        }

        /// <summary>
        /// Gets or sets whether to display a map property.
        /// </summary>
        public bool ShowDirection
        {
            get { return _showDirection; }
            set { _showDirection = value; }
        }

        /// <summary>
        /// Gets or sets the zoom level of a map object.
        /// </summary>
        public int ZoomLevel
        {
            get { return _zoomLevel; }
            set
            {
                // Negative values are stored as 0. There is no upper bound here.
                _zoomLevel = value;
                if (_zoomLevel < 0)
                {
                    _zoomLevel = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of maps.
        /// </summary>
        public MapType MapType
        {
            get { return _mapType; }
            set { _mapType = value; }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MapSettings()
        {
            _mapProvider = MapProvider.OpenStreetMap;
            _showScalebar = false;
            _zoomLevel = Constants.DefaultMapZoomLevel;
            _mapType = MapType.RoadMap;
            _showDirection = false;
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        public void CopyFrom(MapSettings data)
        {
            // Fields are written directly; the source's zoom level has already been clamped by its
            // own setter.
            if (data != null)
            {
                _mapProvider = data.MapProvider;
                _mapType = data.MapType;
                _zoomLevel = data.ZoomLevel;
                _showScalebar = data.ShowScalebar;
                _showDirection = data.ShowDirection;
            }
        }

        /// <summary>
        /// Resets this object.
        /// </summary>
        public void Reset()
        {
            // Sets the same values as the constructor; keep the two in step.
            _mapProvider = MapProvider.OpenStreetMap;
            _showScalebar = false;
            _zoomLevel = Constants.DefaultMapZoomLevel;
            _mapType = MapType.RoadMap;
            _showDirection = false;
        }
    }
}
