/*
 * Holds the geometry of an angular dimension: a center, a start point and an end point, plus two
 * fractions for the arc's size and origin. The fraction setters clamp into [0, 1], and CopyFrom
 * moves all five values from another instance through the property setters.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    public class AngularDimensionData
    {
        #region Definitions

        public const double DefaultArcSize = 0.25;
        public const double DefaultArcOrigin = 0;

        #endregion

        #region Properties

        public PointF StartPoint
        {
            get { return _ptStart; }
            set { _ptStart = value; }
        }
        public PointF EndPoint
        {
            get { return _ptEnd; }
            set { _ptEnd = value; }
        }
        public PointF Center
        {
            get { return _ptCenter; }
            set { _ptCenter = value; }
        }

        public double ArcSizeFactor
        {
            get { return _arcSizeFactor; }
            // The value is stored first and then passed by reference to UtilValueRange.ClampDouble
            // with bounds 0 and 1, so the field keeps whatever that call leaves in it.
            set
            {
                _arcSizeFactor = value;
                UtilValueRange.ClampDouble(ref _arcSizeFactor, 0, 1);
            }
        }
        public double ArcOrigin
        {
            get { return _arcOrigin; }
            set
            {
                _arcOrigin = value;
                UtilValueRange.ClampDouble(ref _arcOrigin, 0, 1);
            }
        }

        #endregion

        #region Members

        private PointF _ptCenter;
        private PointF _ptStart;
        private PointF _ptEnd;
        private double _arcSizeFactor;
        private double _arcOrigin;

        #endregion

        #region Public methods

        public AngularDimensionData()
        {
            // Fields are set directly here, skipping the clamping setters; both defaults already
            // lie in [0, 1].
            _arcSizeFactor = DefaultArcSize;
            _arcOrigin = DefaultArcOrigin;
        }

        public void CopyFrom(AngularDimensionData data)
        {
            if (data == null)
                return;

            this.Center = data.Center;
            this.StartPoint = data.StartPoint;
            this.EndPoint = data.EndPoint;
            this.ArcSizeFactor = data.ArcSizeFactor;
            this.ArcOrigin = data.ArcOrigin;
        }

        #endregion
    }
}
