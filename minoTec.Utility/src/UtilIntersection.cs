using System;

using System.Drawing;

namespace minoTec.Utility
{
    /// <summary>
    /// 解决直线圆相交引起的图形绘制问题
    /// </summary>
    public class UtilIntersection
    {
        /// <summary>
        /// 计算两个圆外相切的点坐标
        /// </summary>
        /// <param name="cx0"></param>
        /// <param name="cy0"></param>
        /// <param name="radius0"></param>
        /// <param name="cx1"></param>
        /// <param name="cy1"></param>
        /// <param name="radius1"></param>
        /// <param name="ptIntersection0"></param>
        /// <param name="ptIntersection1"></param>
        /// <returns>0 表示没有交点（外离、内含或重合）
        /// 1 表示相交一个点
        /// 2 表示相交二个点
        /// </returns>
        public static int FindCircleCircleIntersections(
            double cx0, double cy0, double radius0,
            double cx1, double cy1, double radius1,
            out PointF ptIntersection0, out PointF ptIntersection1)
        {
            // Find the distance between the centers.
            double dx = cx0 - cx1;
            // The geometry follows the standard construction: P2 is the foot on the line between
            // the centers, and the crossing points sit at ±h perpendicular to that line.
            double dy = cy0 - cy1;
            double dist = Math.Sqrt(dx * dx + dy * dy);

            // See how many solutions there are.
            // 两圆外离
            if (dist > radius0 + radius1)
            {
                // No solutions, the circles are separate.
                ptIntersection0 = new PointF(float.NaN, float.NaN);
                ptIntersection1 = new PointF(float.NaN, float.NaN);
                // When the centers are farther apart than the two radii added together, the
                // circles do not meet.
                return 0;
            }
            // 一个圆在另一个圆的内部
            else if (dist < Math.Abs(radius0 - radius1))
            {
                // No solutions, one circle contains the other.
                ptIntersection0 = new PointF(float.NaN, float.NaN);
                ptIntersection1 = new PointF(float.NaN, float.NaN);
                // When one circle lies inside the other without touching, there are no crossing
                // points.
                return 0;
            }
            // 两个圆的距离为零，半径相同
            else if ((dist == 0) && (radius0 == radius1))
            {
                // No solutions, the circles coincide.
                ptIntersection0 = new PointF(float.NaN, float.NaN);
                ptIntersection1 = new PointF(float.NaN, float.NaN);
                // Identical circles have infinitely many shared points, so they report zero. This
                // check also keeps dist = 0 from reaching the division below.
                return 0;
            }
            else
            {
                // Find a and h.
                double a = (radius0 * radius0 - radius1 * radius1 + dist * dist) / (2 * dist);
                // Here a is the distance from center 0 to P2. For example, with r0 = r1 = 5 and
                // dist = 8, a = 4 and h = 3. Rounding at tangency can make the value under the
                // square root slightly negative, which gives NaN.
                double h = Math.Sqrt(radius0 * radius0 - a * a);

                // Find P2.
                double cx2 = cx0 + a * (cx1 - cx0) / dist;
                double cy2 = cy0 + a * (cy1 - cy0) / dist;

                // Get the points P3
                ptIntersection0 = new PointF(
                    (float)(cx2 + h * (cy1 - cy0) / dist),
                    (float)(cy2 - h * (cx1 - cx0) / dist));
                ptIntersection1 = new PointF(
                    (float)(cx2 - h * (cy1 - cy0) / dist),
                    (float)(cy2 + h * (cx1 - cx0) / dist));

                // The test uses exact equality, so an outer tangency only counts as one point when
                // the floats match exactly. An inner tangency, where dist equals |r0 − r1|, still
                // returns 2, with both points equal.
                if (dist == radius0 + radius1)
                {
                    // One solution.
                    return 1;
                }

                // Two solutions.
                return 2;
            }
        }

    }
}
