/*
 * Holds the arc that rounds one corner: centre, radius, start angle and sweep angle, plus whether
 * its points are taken in reverse order. RoundCornerLines reads it to generate and orient the arc
 * points, and treats the angles as degrees when it measures arc length.
 */
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Curve
{
    class RoundCornerData
    {
        private Point2D _centerPoint;
        private double _startAngle;
        private double _sweepAngle;
        private double _radius;
        /// <summary>
        /// When true, RoundCornerLines reverses the generated arc points and swaps which arc end
        /// counts as the corner's start.
        /// </summary>
        private bool _reverse;

        public RoundCornerData()
        {
            _centerPoint = new Point2D();
        }

        public Point2D Center 
        { 
            get 
            { 
                return _centerPoint; 
            } 
            set
            {
                _centerPoint = value;
            }
        }

        public double StartAngle 
        { 
            get 
            { 
                return _startAngle; 
            } 
            set 
            { 
                // Both angle setters store the result of UtilAngleValue.NormalizeRotation, so a
                // getter can return a value other than the one assigned.
                _startAngle = UtilAngleValue.NormalizeRotation(value);
            } 
        }
        public double SweepAngle 
        { 
            get 
            { 
                return _sweepAngle; 
            } 
            set 
            { 
                _sweepAngle = UtilAngleValue.NormalizeRotation(value);
            } 
        }

        public double Radius 
        { 
            get 
            { 
                return _radius; 
            } 
            set 
            { 
                _radius = value; 
                // Negative radii are stored as 0.
                if (_radius < 0)
                {
                    _radius = 0;
                }
            } 
        }

        public bool Reverse
        {
            get
            {
                return _reverse;
            }
            set
            {
                _reverse = value;
            }
        }
    }
}
