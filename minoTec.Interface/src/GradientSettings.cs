/*
 * Describes a gradient fill: its type, angle, offsets, start and end extensions, a boundary resize
 * percentage, starting and ending colors and a list of intermediate color stops. Numeric setters
 * clamp through UtilValueRange, while the constructor, Reset and CopyFrom assign fields directly.
 * SortGradientStops orders stops by position, and ReverseColors mirrors the colors while keeping
 * the positions. CopyFrom rebuilds the stop list from copies, so source and copy share no stop
 * objects, and Clone relies on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Interface
{
    public class GradientSettings : IDataSettings
    {
        // Max offset for when -1, +1 used as default
        private const int Max_Offset = 1000;
        // Min offset for when -1, +1 used as default
        private const int Min_Offset = -1000;

        // Min extension for linear gradient
        public const double LinearGradient_MinExtension = -50;
        
        // Max extension for linear gradient
        public const double LinearGradient_MaxExtension = 1000;

        // Default boundary size (adds padding to the closed full bounding rectangle)
        public const double DefaultBoundarySize = 100.0;

        // Minimum boundary resize percentage
        public const double Min_BoundarySize = 0.0;
        // Maximum boundary resize percentage
        public const double Max_BoundarySize = 10000.0;

        private GradientType _gradientType;		
        private double _angle;
        private double _horizontalOffset;
        private double _verticalOffset;
        private double _startOffset;
        private double _endOffset;

        // Boundary resize percentage will increase the bounds of the gradient
        // to have the origin at the midpoint between specified offsets, and will
        // lie at a position distance percentage away. As a result, for rectangular
        // closed boundaries, the dimensions will be extended by percentage*rect width,
        // and percentage*rect height. For closed ellipses, the bounding rectangles will
        // be extended by those values and a radial gradient set over those regions.
        //
        // Set percentage to 0.0, to have the resulting openings in closed
        // rectangular and clossed elliptical shapes.
        private double _boundaryResize;
        
        private SimpleColor _crStarting, _crEnding;                

        /// <summary>
        /// Stops stay in insertion order until SortGradientStops is called; AddGradientStop does
        /// not sort.
        /// </summary>
        private List<GradientColorStop> _vStops;

        #region Properties

        public GradientType GradientType
        {
            get { return _gradientType; }
            set { _gradientType = value; }
        }

        public double Angle
        {
            get { return _angle; }
            set
            {
                _angle = value;
                UtilValueRange.ClampAngle(ref _angle);
            }
        }

        public double HorizontalOffset
        {
            get { return _horizontalOffset; }
            set
            {
                _horizontalOffset = value;
                // Min_Offset (-1000) is the lower bound and LinearGradient_MaxExtension (1000) the
                // upper, so -1500 becomes -1000 and 1200 becomes 1000; VerticalOffset uses the
                // same range.
                UtilValueRange.ClampDouble(ref _horizontalOffset, Min_Offset, LinearGradient_MaxExtension);
            }
        }

        public double VerticalOffset
        {
            get { return _verticalOffset; }
            set
            {
                _verticalOffset = value;
                UtilValueRange.ClampDouble(ref _verticalOffset, Min_Offset, LinearGradient_MaxExtension);
            }
        }

        public double StartExtension
        {
            get { return _startOffset; }
            set
            {
                _startOffset = value;
                // Example: a start extension of -80 is stored as -50, and 2000 as 1000;
                // EndExtension uses the same range.
                UtilValueRange.ClampDouble(ref _startOffset, LinearGradient_MinExtension, LinearGradient_MaxExtension);
            }
        }

        public double EndExtension
        {
            get { return _endOffset; }
            set
            {
                _endOffset = value;
                UtilValueRange.ClampDouble(ref _endOffset, LinearGradient_MinExtension, LinearGradient_MaxExtension);
            }
        }

        public double BoundaryResizePercentage
        {
            get { return _boundaryResize; }
            set
            {
                _boundaryResize = value;
                // The range is 0 to 10000, so -5 becomes 0 and 20000 becomes 10000.
                UtilValueRange.ClampDouble(ref _boundaryResize, Min_BoundarySize, Max_BoundarySize);
            }
        }

        public SimpleColor StartingColor
        {
            get { return _crStarting; }
            set { _crStarting = value; }
        }

        public SimpleColor EndingColor
        {
            get { return _crEnding; }
            set { _crEnding = value; }
        }

        public List<GradientColorStop> GradientStops
        {
            get { return _vStops; }
            // The setter accepts any list, null included; SortGradientStops skips a null list.
            set { _vStops = value; }
        }

        #endregion

        #region Constructors

        public GradientSettings()
        {
            _gradientType = GradientType.Linear;
            _angle = 0;
            _horizontalOffset = 0.0;
            _verticalOffset = 0.0;
            _startOffset = 0;
            _endOffset = 0;
            _boundaryResize = DefaultBoundarySize;
            _vStops = new List<GradientColorStop>();
            _crStarting = new SimpleColor();
            _crEnding = SimpleColor.FromDotNetColor(Color.White);
        }

        #endregion

        public void AddGradientStop(SimpleColor cr, double position)
		{
            // The color is copied into the stop's own SimpleColor instead of storing cr. The
            // position goes through the stop's setter and is clamped to 0 to 100.
            GradientColorStop item = new GradientColorStop();
            item.Color.CopyFrom(cr);
            item.Position = position;
            _vStops.Add(item);
		}
		
		public void SortGradientStops()
		{
            if(_vStops != null)
            {
                // Sorting uses CompareGradientStop, so stops end up in ascending position with any
                // null entries first.
                _vStops.Sort(GradientColorStop.CompareGradientStop);
            }
		}
		
		public void ReverseColors()
		{
            // The starting and ending colors are swapped as whole objects.
            SimpleColor temp = _crStarting;
            _crStarting = _crEnding;
            _crEnding = temp;
			
            // Extract all positions
            List<double> vPositions = new List<double>();
            foreach (GradientColorStop item in _vStops)
            {
               vPositions.Add(item.Position);
            }
			
			// Reverse the stops
			_vStops.Reverse();
			int nCount = _vStops.Count;
			for(int i = 0; i <nCount; i++)
			{
				// Example: stops of red at 0, green at 30 and blue at 100 become blue at 0, green
				// at 30 and red at 100. The colors are mirrored by list order, but 30 stays 30
				// rather than becoming 70.
				_vStops[i].Position = vPositions[i];
			}			
		}

        #region IDataSettings Members

        public void CopyFrom(IDataSettings data)
        {
            GradientSettings gs = data as GradientSettings;
            if (gs != null)
            {
                // Fields are assigned directly, skipping the setters; the source's values already
                // passed its own clamps.
                _gradientType = gs.GradientType;
                _crStarting.CopyFrom(gs.StartingColor);
                _crEnding.CopyFrom(gs.EndingColor);
                _angle = gs.Angle;
                _horizontalOffset = gs.HorizontalOffset;
                _verticalOffset = gs.VerticalOffset;
                _startOffset = gs.StartExtension;
                _endOffset = gs.EndExtension;
                _boundaryResize = gs.BoundaryResizePercentage;

                // A fresh list is built even when the source has no stops or a null list, so the
                // copy always ends up with a non-null list of its own.
                _vStops = new List<GradientColorStop>();

                int nStopCount = (gs.GradientStops != null ? gs.GradientStops.Count : 0);
                for(int i=0; i<nStopCount; i++)
                {
                    GradientColorStop newStop = new GradientColorStop();
                    newStop.CopyFrom(gs.GradientStops[i]);
                    _vStops.Add(newStop);
                }
            }
        }

        public void Reset()
        {
            _gradientType = GradientType.Linear;
            _angle = 0;
            _horizontalOffset = 0.0;
            _verticalOffset = 0.0;
            _startOffset = 0;
            _endOffset = 0;
            _boundaryResize = DefaultBoundarySize;
            // Reset assigns new color objects and a new empty list instead of clearing the
            // existing ones.
            _crStarting = new SimpleColor();
            _crEnding = new SimpleColor();
            _vStops = new List<GradientColorStop>();
        }

        public object Clone()
        {
            // The clone gets its colors copied into the new instance's own color objects and its
            // stops copied one by one through CopyFrom.
            GradientSettings newItem = new GradientSettings();
            newItem.CopyFrom(this);
            return newItem;
        }

        #endregion
    }
}
