using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// data sharing two or more points information,  such as polygon, polyline, and bezier curve
    /// polyline and beziue curve is the general class, and polygon is a closed variance of polyline
    /// in which the ending point=the starting point
    /// </summary>
    public interface IPointsData
    {
        /// <summary>
        /// Points are in image coordinates; a polygon closes back to its first point.
        /// </summary>
        List<PointF> Points { get; set; }
        int PointCount { get; }

        /// <summary>
        /// Replaces all points at once; GetData reads the whole list.
        /// </summary>
        void SetData(List<PointF> pts);
        List<PointF> GetData();

        /// <summary>
        /// Index runs from 0 to PointCount - 1.
        /// </summary>
        PointF GetPoint(int index);

        void AddPoint(PointF pt);
    }
}
