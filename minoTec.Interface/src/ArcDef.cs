using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents an arc definition.
    /// </summary>
    public class ArcDef
    {
        private RectangleF _boundary;
        private double _startAngle;
        private double _sweepAngle;


        public ArcDef()
        {
            _boundary = new RectangleF();
            _startAngle = 0.0;
            _sweepAngle = 0.0;
        }

        /// <summary>
        /// Uses the setters, so both angles pass through ClampAngle.
        /// </summary>
        public ArcDef(RectangleF boundary, double startAngle, double sweepAngle)
        {
            this.BoundaryRect = boundary;
            StartAngle = startAngle;
            SweepAngle = sweepAngle;
        }


        /// <summary>
        /// Gets or sets the boundary rectangle.
        /// </summary>
        public RectangleF BoundaryRect
        {
            get { return _boundary; }
            set { _boundary = value; }
        }

        /// <summary>
        /// Gets or sets the start angle.
        /// </summary>
        public double StartAngle
        {
            get { return _startAngle; }
            set
            {
                _startAngle = value;
                UtilValueRange.ClampAngle(ref _startAngle);
            }
        }

        /// <summary>
        /// Gets or sets the sweep angle.
        /// </summary>
        public double SweepAngle
        {
            get { return _sweepAngle; }
            set
            {
                _sweepAngle = value;
                UtilValueRange.ClampAngle(ref _sweepAngle);
            }
        }

        /// <summary>
        /// Indicates whether has an arc.
        /// </summary>
        public bool HasArc
        {
            get
            {
                if ((_boundary.Width > 0) && (_boundary.Height > 0))
                {
                    return (_sweepAngle > 0);
                }

                return false;
            }
        }
    }
}
