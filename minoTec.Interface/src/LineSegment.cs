using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// An object for storing data of a line segment
    /// </summary>
    public class LineSegment
    {
        /// <summary>
        /// Start point of the segment
        /// </summary>
        private PointF _ptStart;
        /// <summary>
        /// End point of the segment
        /// </summary>
        private PointF _ptEnd;

        /// <summary>
        /// Gets/sets the start point of the segment
        /// </summary>
        public PointF StatPoint
        {
            get { return _ptStart; }
            set { _ptStart = value; }
        }

        /// <summary>
        /// Gets/sets the end point of the segment
        /// </summary>
        public PointF EndPoint
        {
            get { return _ptEnd; }
            set { _ptEnd = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LineSegment()
        {
            // Both points start at the origin.
            _ptStart = new PointF();
            _ptEnd = new PointF();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ptStart">Start point of the new segment</param>
        /// <param name="ptEnd">End point of the new segment</param>
        public LineSegment(PointF ptStart, PointF ptEnd)
        {
            // PointF is a struct, so these points are copied by value.
            _ptStart = ptStart;
            _ptEnd = ptEnd;
        }
    }
}
