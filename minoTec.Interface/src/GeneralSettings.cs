using System;

namespace minoTec.Interface
{
    /// <summary>
    /// General application settings dialog options. Currently, settings to display
    /// decimal precision when displaying length, area and angle. Decimal precision
    /// setting will be the same as the number of digits after the decimal place.
    /// </summary>
    public class GeneralSettings
    {
        /// <summary>
        /// Default precision for units of measurement for distances. The value indicates
        /// the number of digits after the decimal place will be displayed when outputting
        /// distance units of measurement.
        ///
        /// Ex: 299.234234 displayed with 3-decimal place precision would show
        /// up as 299.234 (without units of measurement specification).
        /// </summary>
        public const int DefaultDistancePrecision = 3;

        /// <summary>
        /// Default precision for units of measurement for areas. The value indicates
        /// the number of digits after the decimal place will be displayed when outputting
        /// area units of measurement.
        /// </summary>
        public const int DefaultAreaPrecision = 3;

        /// <summary>
        /// Shared bounds for all three precision settings; any value outside [0, 30] is clamped
        /// when set.
        /// </summary>
        public const int MinGeneralPrecision = 0;
        public const int MaxGeneralPrecision = 30;

        /// <summary>
        /// Default precision for drawing angles.
        /// </summary>
        public const int DefaultAnglePrecision = 2;

        /// <summary>
        /// Fields start at the defaults and are assigned directly, so the defaults must themselves
        /// lie within [0, 30].
        /// </summary>
        private int _distancePrecision = DefaultDistancePrecision;
        private int _anglePrecision = DefaultAnglePrecision;
        private int _areaPrecision = DefaultAreaPrecision;

        private bool _zoomAroundMousePosition;

        /// <summary>
        /// Precision for displaying distances.
        /// </summary>
        public int DistancePrecision
        {
            get { return _distancePrecision; }
            set
            {
                _distancePrecision = value;
                // Negative values become 0 and values above 30 become 30.
                UtilValueRange.ClampInt(ref _distancePrecision, MinGeneralPrecision, MaxGeneralPrecision);
            }
        }

        /// <summary>
        /// Precision for displaying areas.
        /// </summary>
        public int AreaPrecision
        {
            get { return _areaPrecision; }
            set
            {
                _areaPrecision = value;
                UtilValueRange.ClampInt(ref _areaPrecision, MinGeneralPrecision, MaxGeneralPrecision);
            }
        }

        /// <summary>
        /// Precision for displaying angles.
        /// </summary>
        public int AnglePrecision
        {
            get { return _anglePrecision; }
            set
            {
                _anglePrecision = value;
                UtilValueRange.ClampInt(ref _anglePrecision, MinGeneralPrecision, MaxGeneralPrecision);
            }
        }

        /// <summary>
        /// If true, zoom in around the mouse position instead of around the center of the viewport.
        /// </summary>
        public bool ZoomAroundMousePosition
        {
            get { return _zoomAroundMousePosition; }
            set { _zoomAroundMousePosition = value; }
        }

        /// <summary>
        /// Restores the defaults: 3 digits for distance and area, 2 for angles, and zooming around
        /// the viewport center.
        /// </summary>
        public void Reset()
        {
            _distancePrecision = DefaultDistancePrecision;
            _areaPrecision = DefaultAreaPrecision;
            _anglePrecision = DefaultAnglePrecision;

            _zoomAroundMousePosition = false;
        }

        /// <summary>
        /// Copies through the properties, so the precision clamps apply again to the incoming
        /// values.
        /// </summary>
        public void CopyFrom(GeneralSettings data)
        {
            if (data != null)
            {
                this.DistancePrecision = data.DistancePrecision;
                this.AreaPrecision = data.AreaPrecision;
                this.AnglePrecision = data.AnglePrecision;
                this.ZoomAroundMousePosition = data.ZoomAroundMousePosition;
            }
        }
    }
}
