/*
 * Holds the two settings of the spline: the tension that scales each tangent, 0.4 by default, and
 * how many samples each segment gets, 20 by default. Tension is stored as given, but Intervals is
 * raised to 1 when it is set to zero or below.
 */
namespace minoTec.Curve
{
    public class CardinalSettings
    {
        private const double DefaultTension = 0.4;

        private const int DefaultIntervals = 20;

        private double _tension;

        private int _internals;

        public double Tension
        {
            get
            {
                return _tension;
            }

            set
            {
                _tension = value;
            }
        }

        public int Intervals
        {
            get
            {
                return _internals;
            }

            set
            {
                _internals = value;
                if (_internals <= 0)
                {
                    _internals = 1;
                }
            }
        }

        public CardinalSettings()
        {
            _tension = DefaultTension;
            _internals = DefaultIntervals;
        }
    }
}
