/*
 * Builds the outline of a rounded rectangle as a list of points: straight-edge end points
 * interleaved with quarter-circle arcs from InterpolationCircle. With Y growing downward, the
 * outline runs clockwise: the top edge left to right, the right edge downward, the bottom edge
 * right to left, then the left edge upward. The radius is clamped to half the shorter side, and a
 * radius of zero or less yields the four plain corners.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    /** 
	 * 提供内部插值计算功能的圆角边框。
	 * 由于插值点的数量有限，所以生成的图像并不是非常平滑。
	 * 由于其工作原理决定了其位图的生成，不适合用于内部矢量字形图片，只适合用于生成外部图片。
	 */
    internal static class InterpolationRoundRect
    {
        public static List<PointF> GetPoints(RectangleF r, float cornerRadius)
        {
            List<PointF> pts = null;

            // 确保圆角半径在某个范围内。
            float v = r.Width > r.Height ? r.Height : r.Width;
            // Example: for a 100 x 40 rectangle with radius 30, v is 40 and the radius becomes 20,
            // so the straight parts of the short sides shrink to zero length.
            if (cornerRadius > (v / 2.0f))
            {
                cornerRadius = v / 2.0f;
            }

            if (cornerRadius <= 0)
            {
                // 直接生成矩形。
                pts = UtilGraphic.GetCorners(r);
                return pts;
            }

            // 顶右侧
            pts = new List<PointF>();
            AddPoint(pts, r.X + cornerRadius, r.Y);
            AddPoint(pts, r.Right - cornerRadius, r.Y);
            // Each arc is centred one radius in from both edges of its corner; here that centre is
            // (Right - r, Y + r).
            List<PointF> tempPts = InterpolationCircle.GetQuarter(
                (double)(r.Right- cornerRadius), (double)(r.Y+ cornerRadius), cornerRadius, EightWayDirection.RightTop, false);
            pts.AddRange(tempPts);
            AddPoint(pts, r.Right, r.Y + cornerRadius);

            // 右下侧。
            AddPoint(pts, r.Right, r.Bottom - cornerRadius);
            tempPts = InterpolationCircle.GetQuarter(
                (double)(r.Right - cornerRadius), (double)(r.Bottom - cornerRadius), cornerRadius, EightWayDirection.RightBottom, false);
            pts.AddRange(tempPts);
            AddPoint(pts, r.Right - cornerRadius, r.Bottom);

            // 下左侧。
            AddPoint(pts, r.X + cornerRadius, r.Bottom);
            tempPts = InterpolationCircle.GetQuarter(
                (double)(r.X + cornerRadius), (double)(r.Bottom - cornerRadius), cornerRadius, EightWayDirection.LeftBottom, false);
            pts.AddRange(tempPts);
            AddPoint(pts, r.X, r.Bottom - cornerRadius);

            // 左上侧。
            AddPoint(pts, r.X, r.Y + cornerRadius);
            tempPts = InterpolationCircle.GetQuarter(
                (double)(r.X + cornerRadius), (double)(r.Y + cornerRadius), cornerRadius, EightWayDirection.LeftTop, false);
            // Unlike the other three corners, no explicit end point follows this last arc, so the
            // list ends on the arc near the top-left corner.
            pts.AddRange(tempPts);

            return pts;
        }

        private static void AddPoint(List<PointF> pts, double x, double y)
        {
            pts.Add(new PointF((float)x, (float)y));
        }


    }
}
