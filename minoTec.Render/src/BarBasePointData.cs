/*
 * Pairs a BoxBasePoint with a separate position number. The constructor keeps the BoxBasePoint
 * reference as given, so later edits to that object are seen here. BasePointPosition is stored
 * without the [0, 1] clamp that BoxBasePoint.Position applies.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Base point data for bar code
    /// </summary>
    public class BarBasePointData
    {
        #region Properties

        public BoxBasePoint BoxBasePoint
        {
            get { return _basePoint; }
            set { _basePoint = value; }
        }
        public double BasePointPosition
        {
            get { return _posBasePoint; }
            set { _posBasePoint = value; }
        }
        #endregion

        #region Members

        private BoxBasePoint _basePoint;
        private double _posBasePoint;
        #endregion

        #region Public methods

        public BarBasePointData(BoxBasePoint basePoint, double posBasePoint)
        {
            _basePoint = basePoint;
            _posBasePoint = posBasePoint;
        }
        #endregion
    }
}
