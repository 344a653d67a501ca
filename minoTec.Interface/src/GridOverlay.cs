/*
 * Holds the settings for a grid drawn over an image: line style, separate vertical and horizontal
 * spacing in pixels, which line sets are shown, border, alignment and z-order. The spacing setters
 * keep each value at or above MinSpacing. When LockSpacing is on, CheckLockSpacing makes both
 * spacings equal to the smaller one. CopyFrom and Reset update an instance in place rather than
 * replacing it, and Reset is virtual so a derived overlay can extend it.
 */
using System.Drawing.Drawing2D;

namespace minoTec.Interface
{
    //overlay grid line
    public class GridOverlay
    {
        //minimum spacing
        public const double MinSpacing = 0.001;//in pixel

        //default spacing
        public const double DefaultSpacing = 200; //in pixel

        /// <summary>
        /// Line style for the grid; the constructor and Reset both set its join to miter.
        /// </summary>
        private OutlineSettings _lineSettings;
        private double _verticalLineSpacing = DefaultSpacing;
        private double _horizontalLineSpacing = DefaultSpacing;
        private bool _lockSpacing = true;
        private bool _showVerticalLines = true;
        private bool _showHorizontalLines = true;
        private bool _hasBorder;
        private GridOverlayAlignType _align;
        private GridOverlayZOrder _zorder;

        //constructor
        public GridOverlay()
        {
            _lineSettings = new OutlineSettings();
            _lineSettings.Join = LineJoin.Miter;
            _hasBorder = true;
        }

        public OutlineSettings LineSettings
        {
            get { return _lineSettings; }
            set { _lineSettings = value; }
        }

        public bool HasBorder
        {
            get { return _hasBorder; }
            set { _hasBorder = value; }
        }

        public double VerticalLineSpacing
        {
            get { return _verticalLineSpacing; }
            set
            {
                // Values below MinSpacing, including zero and negatives, are raised to it, e.g. 0
                // is stored as 0.001.
                _verticalLineSpacing = value;
                if (_verticalLineSpacing < MinSpacing)
                {
                    _verticalLineSpacing = MinSpacing;
                }
            }
        }

        public double HorizontalLineSpacing
        {
            get { return _horizontalLineSpacing; }
            set
            {
                // Same lower bound as the vertical spacing.
                _horizontalLineSpacing = value;
                if (_horizontalLineSpacing < MinSpacing)
                {
                    _horizontalLineSpacing = MinSpacing;
                }
            }
        }

        public bool LockSpacing
        {
            get { return _lockSpacing; }
            set { _lockSpacing = value; }
        }

        public bool ShowVerticalLines
        {
            get { return _showVerticalLines; }
            set { _showVerticalLines = value; }
        }

        public bool ShowHorizontalLines
        {
            get { return _showHorizontalLines; }
            set { _showHorizontalLines = value; }
        }

        public GridOverlayAlignType Align
        {
            get { return _align; }
            set { _align = value; }
        }

        public GridOverlayZOrder ZOrder
        {
            get { return _zorder; }
            set { _zorder = value; }
        }

        //copy from
        public void CopyFrom(GridOverlay data)
        {
            if(data != null)
            {
                // LineSettings is updated through its own CopyFrom; the spacings go through their
                // setters, so the MinSpacing floor still applies.
                this.LineSettings.CopyFrom(data.LineSettings);
                this.HasBorder = data.HasBorder;
                this.VerticalLineSpacing = data.VerticalLineSpacing;
                this.HorizontalLineSpacing = data.HorizontalLineSpacing;
                this.LockSpacing = data.LockSpacing;
                this.ShowVerticalLines = data.ShowVerticalLines;
                this.ShowHorizontalLines = data.ShowHorizontalLines;
                this.Align = data.Align;
                this.ZOrder = data.ZOrder;
            }
        }

        /// <summary>
        /// Writes fields directly, bypassing the setters, and sets Align to LeftTop and ZOrder to
        /// OverShapes explicitly, where the constructor leaves both at their enum defaults.
        /// </summary>
        public virtual void Reset()
        {
            _lineSettings.Reset();
            // Join is set after the line settings' own Reset, so the grid ends with a miter join
            // whatever that reset chooses.
            _lineSettings.Join = LineJoin.Miter;
            _hasBorder = true;
            _verticalLineSpacing = DefaultSpacing;
            _horizontalLineSpacing = DefaultSpacing;
            _lockSpacing = true;
            _showVerticalLines = true;
            _showHorizontalLines = true;
            _align = GridOverlayAlignType.LeftTop;
            _zorder = GridOverlayZOrder.OverShapes;
        }

        public void CheckLockSpacing()
        {
            // Does nothing unless LockSpacing is set; otherwise takes the smaller spacing, e.g.
            // horizontal 150 and vertical 200 both become 150.
            if(_lockSpacing)
            {
                double d = (_horizontalLineSpacing < _verticalLineSpacing ?
                        _horizontalLineSpacing : _verticalLineSpacing);

                // The chained assignment goes through both setters, so each value gets the
                // MinSpacing floor.
                this.VerticalLineSpacing = HorizontalLineSpacing = d;
            }
        }
    }
}
