/*
 * Stores a closed interval from From to To on one axis and tests whether two such intervals
 * overlap.
 */
namespace minoTec.Utility
{
    internal class AxisProjection
    {
        #region Constructor
        public AxisProjection()
        {
            _from = 0;
            _to = 0;
        }
        public AxisProjection(double fromValue, double toValue)
        {
            _from = fromValue;
            _to = toValue;
        }
        #endregion

        #region Methods and Properties
        public double From
        {
            get { return _from; }
            set { _from = value; }
        }
        public double To
        {
            get { return _to; }
            set { _to = value; }
        }
        /// <summary>
        /// Intervals that only touch count as overlapping: with [0,5] and [5,8], 5 &gt; 5 and 8
        /// &lt; 0 are both false, so the result is true. Both intervals are expected to have From
        /// no greater than To.
        /// </summary>
        public bool CheckOverlap(AxisProjection projection)
        {
            if (projection.From > _to || projection.To < _from)
                return false; //No overlay on this projection

            return true; //Find overlay
        }

        double _from;
        double _to;
        #endregion
    }
}
