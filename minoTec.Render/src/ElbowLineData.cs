/*
 * Holds the settings of an elbow line: two points, a mid-point position that starts at
 * Constants.DefaultElbowLineMidPointPosition, and an elbow type.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ElbowLineData
    {
        #region Construction/Destruction

        public ElbowLineData()
        {
            _pt1 = new PointF();
            _pt2 = new PointF();
            _midPointPosition = Constants.DefaultElbowLineMidPointPosition;
        }

        #endregion

        #region Properties
        public PointF Point1
        {
            get { return _pt1; }
            set { _pt1 = value; }
        }
        public PointF Point2
        {
            get { return _pt2; }
            set { _pt2 = value; }
        }
        public double MidPointPosition
        {
            get { return _midPointPosition; }
            set { _midPointPosition = value; }
        }
        public ElbowLineType ElbowType
        {
            get { return _elbowType; }
            set { _elbowType = value; }
        }
        #endregion

        #region Exposed Methods
        /// <summary>
        /// Copies all four values from data. A null source leaves this object unchanged. PointF is
        /// a value type, so the points are copied, not shared.
        /// </summary>
        public void CopyFrom(ElbowLineData data)
        {
            if (data != null)
            {
                this.ElbowType = data.ElbowType;
                this.Point1 = data.Point1;
                this.Point2 = data.Point2;
                this.MidPointPosition = data.MidPointPosition;
            }
        }
        #endregion

        #region Data
        private PointF _pt1, _pt2;  // 相对位置
        private double _midPointPosition;
        private ElbowLineType _elbowType;
        #endregion
    }
}
