/*
 * Static 2D geometry helpers for System.Drawing points, sizes and rectangles. They cover
 * side-of-line tests, line intersection and parallel offsets, distances, bounding extents,
 * rotation and translation, circle and ellipse intersections, angle conversions, and rectangle
 * sizing, centering and fitting. The class has no fields, so no state is shared and calls need no
 * order. Many methods build on each other: the public ellipse-line intersection translates to the
 * ellipse center, undoes its rotation and stretches one axis to turn the ellipse into a circle,
 * then reverses each step. The circle intersection rotates the line to horizontal before solving.
 * Angles use several conventions: radians or degrees from +X, and clockwise-from-up degrees, so
 * callers must match the one each method expects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Holds only static methods; coordinates follow a Y-down screen layout throughout, so a
    /// positive rotation turns points clockwise as seen on screen.
    /// </summary>
    public class UtilGraphic
    {
        #region point relative to line

        //0 on, 1 left, 2 right
        /// <summary>
        /// left is low value side, in Y coordinates(page system).
        /// </summary>
        /// <param name="ptLineStart"></param>
        /// <param name="ptLineEnd"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public static PointLinePosition DeterminePointOnLineSide(PointF ptLineStart, PointF ptLineEnd, PointF pt)
        {
            // Unpacks to scalars so the cross-product formula below reads as the textbook
            // expression.
            float x1 = ptLineStart.X;
            float y1 = ptLineStart.Y;
            float x2 = ptLineEnd.X;
            float y2 = ptLineEnd.Y;
            float x = pt.X;
            float y = pt.Y;
            // A zero-length line has no direction, so no side can be assigned.
            if (x1 == x2 && y1 == y2)
                return PointLinePosition.Undefined;

            // Z component of the cross product (end-start) x (pt-start). Example: start (0,0), end
            // (10,0), pt (5,5) gives 10*5 - 0*5 = 50 > 0, so a point with larger Y than a +X line
            // is Right.
            float result = (x2 - x1) * (y - y1) - (y2 - y1) * (x - x1);
            // The tolerance is compared against the cross product, which grows with both line
            // length and distance, so a long line treats points as On over a smaller perpendicular
            // distance than a short one.
            if (Math.Abs(result) < Constants.VerySmallValue)
                return PointLinePosition.On;
            else if (result > 0)
                return PointLinePosition.Right;
            return PointLinePosition.Left;
        }

        #endregion point relative to line

        #region line

        /// <summary>
        /// Moves the whole segment sideways by distance while keeping its direction and length; the
        /// side follows ConstructPerpendicularPoints, where left is the low-Y side for a line
        /// pointing along +X.
        /// </summary>
        public static void TransferLineInParallel(PointF pt0, PointF pt1, double distance, bool isLeftSide, out PointF pt0New, out PointF pt1New)
        {
            // Only pt0 is offset perpendicularly; pt1 then gets the same shift, which keeps the
            // new segment parallel.
            ConstructPerpendicularPoint(pt0, pt1, distance, out pt0New, isLeftSide);

            // shift pt1
            float xDelta = pt0New.X - pt0.X;
            float yDelta = pt0New.Y - pt0.Y;
            pt1New = new PointF();
            pt1New.X = pt1.X + xDelta;
            pt1New.Y = pt1.Y + yDelta
                ;
        }

        /// <summary>
        /// see http://mathworld.wolfram.com/Line-LineIntersection.html
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="pt3"></param>
        /// <param name="ptIntersect"></param>
        /// <returns></returns>
        public static bool IntersectLines(PointF pt0, PointF pt1, PointF pt2, PointF pt3, out PointF ptIntersect)
        {
            // Solves the two infinite lines written as a*x + b*y = c with Cramer's rule; segment
            // limits are not checked.
            bool ret = false;
            // On a false return the caller still receives (0,0).
            ptIntersect = new PointF();
            //
            float a1 = pt1.Y - pt0.Y;
            float b1 = pt0.X - pt1.X;
            float c1 = a1 * pt0.X + b1 * pt0.Y;
            float a2 = pt3.Y - pt2.Y;
            float b2 = pt2.X - pt3.X;
            float c2 = a2 * pt2.X + b2 * pt2.Y;
            // A zero determinant means the lines are parallel, coincident or degenerate. The test
            // is exact, so nearly parallel lines yield very distant points instead of false.
            float den = a1 * b2 - a2 * b1;
            if (den != 0.0)
            {
                // Example: (0,0)-(2,2) gives a1=2, b1=-2, c1=0; (0,2)-(2,0) gives a2=-2, b2=-2,
                // c2=-4; den=-8, so X=(0-8)/-8=1 and Y=(-8-0)/-8=1.
                ptIntersect.X = (b2 * c1 - b1 * c2) / den;
                ptIntersect.Y = (a1 * c2 - a2 * c1) / den;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Calculate the ratio that can be used to resolve intersection point as:
        /// ptIntersection = ptA + ratio * (ptB - ptA), ptA is pt0 or pt1
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="pt3"></param>
        /// <returns></returns>
        public static bool IntersectLinesWithExtension(PointF pt0, PointF pt1, PointF pt2, PointF pt3, out double ratio)
        {
            // ratio is set even when the method returns false because the crossing lies outside
            // the pt0-pt1 segment; only the early exits leave it at 0.
            ratio = 0;
            bool ret = false;
            // A zero-length line on either side has no direction to rotate by or intersect with.
            if (pt0 == pt1 || pt2 == pt3)
                return false;

            // rotate the line around its start point to be horizontal, which will not change the ratio
            double angle = CalcLineAngle(pt0, pt1);
            // Rotating by the negative angle about pt0 puts pt1 on pt0's Y to the right of pt0, so
            // the crossing can be found from X alone.
            RotatePoint(pt0, ref pt1, -angle);
            RotatePoint(pt0, ref pt2, -angle);
            RotatePoint(pt0, ref pt3, -angle);

            // calculate x value of the intersection
            double tanRes = CalcLineAngle(pt2, pt3);
            // An angle of exactly 0 means pt2-pt3 now runs along the rotated first line, which
            // leaves no single crossing to divide by.
            if (tanRes == 0)
                return false;
            // Horizontal run from pt3 back to where the second line reaches pt0's Y. Example: pt0
            // (0,0), pt1 (10,0), pt2 (3,-2), pt3 (5,2) give tan 2, dx = 2/2 = 1, x = 4, ratio 0.4.
            double dx = (pt3.Y - pt0.Y) / Math.Tan(tanRes);
            double x = pt3.X - dx;
            // After the rotation the denominator is the segment length and is positive, because
            // pt0 != pt1 was checked.
            ratio = (x - pt0.X) / (pt1.X - pt0.X);
            // Both ends are inclusive, so a crossing exactly at pt0 or pt1 counts as on the
            // segment.
            if (ratio >= 0 && ratio <= 1)
                ret = true;
            return ret;
        }

        public static PointF CalcLineCenter(PointF pt0, PointF pt1)
        {
            // The sum is taken in float before widening to double.
            double xCenter = (pt0.X + pt1.X) / 2;
            double yCenter = (pt0.Y + pt1.Y) / 2;
            return new PointF((float)xCenter, (float)yCenter);
        }

        /// <summary>
        /// Walks distanceToStartingPoint along the pt0-&gt;pt1 direction; a negative distance or
        /// one longer than the segment extrapolates past the ends. Example: (0,0)-&gt;(3,4),
        /// distance 10, length 5, factor 2, result (6,8).
        /// </summary>
        public static PointF CalcPointOnLine(PointF pt0, PointF pt1, double distanceToStartingPoint)
        {
            if (distanceToStartingPoint == 0)
                return pt0;
            double length = CalcDistance(pt0.X, pt0.Y, pt1.X, pt1.Y);
            // Coincident endpoints give no direction, so the start point is returned.
            if (length <= 0)
                return pt0;
            double xDest = pt0.X;
            double yDest = pt0.Y;
            double distanceFactor = distanceToStartingPoint / length;
            // Axis-aligned lines keep the unchanged coordinate exactly instead of recomputing it
            // through the factor.
            if (pt0.X != pt1.X)
                xDest = distanceFactor * (pt1.X - pt0.X) + pt0.X;
            if (pt0.Y != pt1.Y)
                yDest = distanceFactor * (pt1.Y - pt0.Y) + pt0.Y;
            return new PointF((float)xDest, (float)yDest);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <param name="distanceFactor">(0,+)</param>
        /// <returns></returns>
        public static PointF CalcPointOnLineByDistanceFactor(PointF pt0, PointF pt1, double distanceFactor)
        {
            // Same interpolation as CalcPointOnLine, but the caller gives the fraction of the
            // segment directly: 0.5 is the midpoint, 2 doubles the segment beyond pt1.
            double dist = CalcDistance(pt0.X, pt0.Y, pt1.X, pt1.Y);
            if (dist <= 0)
                return pt0;
            double xDest = pt0.X;
            double yDest = pt0.Y;
            if (pt0.X != pt1.X)
                xDest = distanceFactor * (pt1.X - pt0.X) + pt0.X;
            if (pt0.Y != pt1.Y)
                yDest = distanceFactor * (pt1.Y - pt0.Y) + pt0.Y;
            return new PointF((float)xDest, (float)yDest);
        }

        /// <summary>
        /// Keeps pt0 and the direction and moves pt1 so the segment has the requested length.
        /// Example: (0,0)-(3,4) with length 10 gives ratio 2 and pt1 (6,8).
        /// </summary>
        public static void ChangeLineLength(PointF pt0, ref PointF pt1, double length)
        {
            // A non-positive length collapses the segment onto pt0.
            if (length <= 0)
            {
                pt1 = pt0;
                return;
            }

            double origLength = CalcDistForPoints(pt0, pt1);
            // A zero-length segment has no direction to extend along, so pt1 is left as it is.
            if (origLength <= 0)
                return;
            double ratio = length / origLength;
            double xDest = (pt0.X == pt1.X) ? pt0.X : (pt1.X - pt0.X) * ratio + pt0.X;
            double yDest = (pt0.Y == pt1.Y) ? pt0.Y : (pt1.Y - pt0.Y) * ratio + pt0.Y;
            pt1 = new PointF((float)xDest, (float)yDest);
        }

        /// <summary>
        /// calc the ratio of project length to line length
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public static double ProjectPointOnLine(PointF pt0, PointF pt1, PointF pt)
        {
            // Shortcuts return 0 for a degenerate segment or a point at pt0, and 1 for a point at
            // pt1, without calling the vector helper.
            if (pt0 == pt1 || pt0 == pt)
                return 0;
            else if (pt1 == pt)
                return 1;

            double lenProject;
            double ox, oy;
            // The last out value of UtilVector2D.ProjectAndResolve is the one used below; the
            // other two are discarded.
            UtilVector2D.ProjectAndResolve(pt0, pt1, pt, out ox, out oy, out lenProject);
            double dist = CalcDistSqForPoints(pt0, pt1);
            // The divisor is the squared length from CalcDistSqForPoints, not the length itself.
            return lenProject / dist;
        }

        #endregion Line

        #region distance

        /// <summary>
        /// calculate the close distance from pt to line(ptFrom, ptTo)
        /// </summary>
        /// <param name="ptFrom"></param>
        /// <param name="ptTo"></param>
        /// <param name="ptTest"></param>
        /// <returns></returns>
        public static double CalcDistanceToLine(PointF ptFrom, PointF ptTo, PointF ptTest)
        {
            // Measures against the infinite line through ptFrom and ptTo, using the squared
            // perpendicular component returned first by UtilVector2D.ProjectAndResolve.
            double dist = 0;

            // With no direction, the distance falls back to plain point-to-point distance.
            if (ptFrom == ptTo)
                return CalcDistForPoints(ptFrom, ptTest);

            double lenProjectBase;
            double lenResolveYSqr;
            double ox;
            // The out arguments here are passed in a different order from ProjectAndResolve's use
            // in ProjectPointOnLine; only the first one is read.
            UtilVector2D.ProjectAndResolve(ptFrom, ptTo, ptTest, out lenResolveYSqr, out lenProjectBase, out ox);
            // A non-positive squared value, including small negatives from rounding, leaves the
            // distance at 0 and avoids Sqrt of a negative.
            if (lenResolveYSqr > 0)
                dist = Math.Sqrt(lenResolveYSqr);            

            return dist;
        }

        public static double CalcDistance(double x0, double y0, double x1, double y1)
        {
            double dist = 0;

            // Squared distance in double, so large coordinates keep more precision than the PointF
            // helpers.
            double distSqr = (x0 - x1) * (x0 - x1) + (y0 - y1) * (y0 - y1);
            if (distSqr <= 0)
                return 0;
            dist = Math.Sqrt(distSqr);
            // NaN inputs make distSqr NaN, which fails the <= 0 test and makes Sqrt NaN; this maps
            // that case to 0.
            if (double.IsNaN(dist))
                dist = 0;
            return dist;
        }

        #endregion Distance

        /// <summary>
        /// Calculate the smallest rectangle that can contain all points
        /// </summary>
        /// <param name="pts"></param>
        public static RectangleF CalcExtents(List<PointF> pts)
        {
            // Null or empty input gives an empty rectangle at the origin, not an exception.
            if(pts == null || pts.Count <=0)
                return new RectangleF();

            double left, top, right, bottom;
            CalcExtents(pts, out left, out top, out right, out bottom);

            // Width and height come from the double extents, so they are never negative.
            return new RectangleF((float)left, (float)top, (float)(right- left), (float)(bottom- top));
        }

        public static void CalcExtents(List<PointF> pts, out double left, out double top, out double right, out double bottom)
        {
            // Outputs are zeroed first because out parameters must be assigned before the early
            // return.
            left = top = right = bottom = 0;

            if (pts == null || pts.Count <= 0)
                return;

            // Seeding from the first point, instead of large sentinels, makes negative coordinates
            // work; the loop revisits pts[0] without effect.
            left = pts[0].X;
            top = pts[0].Y;
            right = pts[0].X;
            bottom = pts[0].Y;

            foreach (PointF pt in pts)
            {
                // else-if is enough because left <= right always holds, so one value cannot be
                // below left and above right at once. Example: (2,5), (-1,3), (4,7) give left -1,
                // top 3, right 4, bottom 7.
                if (pt.X < left)
                    left = pt.X;
                else if (pt.X > right)
                    right = pt.X;

                if (pt.Y < top)
                    top = pt.Y;
                else if (pt.Y > bottom)
                    bottom = pt.Y;
            }
        }

        public static void CalcExtents(PointF ptStart, PointF ptEnd, out double left, out double top, out double right, out double bottom)
        {
            // Normalizes two arbitrary corners into ordered edges whichever way the points are
            // given.
            CalcExtents(new List<PointF>() { ptStart, ptEnd }, out left, out top, out right, out bottom);
        }

        public static RectangleF CalcExtents(PointF[] pts)
        {
            // A null array becomes count 0, which the range overload turns into an empty
            // rectangle.
            int nCount = pts == null ? 0 : pts.Length;
            return CalcExtents(pts, 0, nCount);
        }

        public static RectangleF CalcExtents(PointF[] pts, int startIndex, int count)
        {
            int nCount = pts == null ? 0 : pts.Length;
            // Any out-of-range request, including a null array, gives an empty rectangle instead
            // of an exception.
            if (startIndex < 0 || count <= 0 || startIndex + count > nCount)
                return new RectangleF(0, 0, 0, 0);

            float left = pts[startIndex].X;
            float top = pts[startIndex].Y;
            float right = pts[startIndex].X;
            float bottom = pts[startIndex].Y;

            // Only the slice [startIndex, startIndex + count) is scanned.
            int nEnd = startIndex + count;
            for (int i = startIndex; i < nEnd; i++)
            {
                PointF pt = pts[i];
                if (pt.X < left)
                    left = pt.X;
                else if (pt.X > right)
                    right = pt.X;

                if (pt.Y < top)
                    top = pt.Y;
                else if (pt.Y > bottom)
                    bottom = pt.Y;
            }

            return new RectangleF(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Integer version; the result's Width and Height are exact differences with no rounding.
        /// </summary>
        public static Rectangle CalcExtents(Point[] pts)
        {
            int nCount = pts == null ? 0 : pts.Length;
            if (nCount <= 0)
                return new Rectangle(0, 0, 0, 0);

            int left = pts[0].X;
            int top = pts[0].Y;
            int right = pts[0].X;
            int bottom = pts[0].Y;
            for (int i = 0; i < nCount; i++)
            {
                Point pt = pts[i];
                if (pt.X < left)
                    left = pt.X;
                else if (pt.X > right)
                    right = pt.X;

                if (pt.Y < top)
                    top = pt.Y;
                else if (pt.Y > bottom)
                    bottom = pt.Y;
            }

            return new Rectangle(left, top, right - left, bottom - top);
        }

        public static RectangleF CalcExtents2(params PointF[] pts)
        {
            // Takes a params array so callers can pass corner points directly, as
            // RotateRectangle(Size) does.
            int nCount = pts != null ? pts.Length : 0;
            if (nCount <= 0)
                return new Rectangle(0, 0, 0, 0);

            float left = pts[0].X;
            float top = pts[0].Y;
            float right = pts[0].X;
            float bottom = pts[0].Y;
            for (int i = 0; i < nCount; i++)
            {
                PointF pt = pts[i];
                if (pt.X < left)
                    left = pt.X;
                else if (pt.X > right)
                    right = pt.X;

                if (pt.Y < top)
                    top = pt.Y;
                else if (pt.Y > bottom)
                    bottom = pt.Y;
            }

            return new RectangleF(left, top, right - left, bottom - top);
        }

        public static double CalcDistSqForPoints(PointF pt0, PointF pt1)
        {
            // All arithmetic runs in float on the PointF fields and is widened to double only at
            // the end, so precision is that of float.
            return (pt0.X - pt1.X) * (pt0.X - pt1.X) + (pt0.Y - pt1.Y) * (pt0.Y - pt1.Y);
        }

        /// <summary>
        /// Same guards as CalcDistance, but the squared sum is computed in float from the PointF
        /// fields.
        /// </summary>
        public static double CalcDistForPoints(PointF pt0, PointF pt1)
        {
            double dist = 0;

            double distSqr = (pt0.X - pt1.X) * (pt0.X - pt1.X) + (pt0.Y - pt1.Y) * (pt0.Y - pt1.Y);
            if (distSqr <= 0)
                return 0;
            dist = Math.Sqrt(distSqr);
            if (double.IsNaN(dist))
                dist = 0;
            return dist;
        }

        //[Rotation Matrix]
        //cos@ -sin@
        //sin@  cos@
        //R*X, X is the matrix for pt.
        //
        public static void RotatePoint(Point ptCenter, ref Point pt, double fAngle)
        {
            // Moves the point into center-relative coordinates so the plain rotation matrix about
            // the origin applies.
            pt.X -= ptCenter.X;
            pt.Y -= ptCenter.Y;

            double ySinA = Math.Sin(fAngle);
            double xCosA = Math.Cos(fAngle);
            // Casting to int truncates toward zero, so each coordinate may lose up to one unit.
            // Example: (10,0) about (0,0) by PI/4 gives (7.07, 7.07), stored as (7,7).
            int xNew = (int)(xCosA * pt.X - ySinA * pt.Y);
            int yNew = (int)(ySinA * pt.X + xCosA * pt.Y);

            // Translating back restores the caller's coordinate system; with Y down, a positive
            // angle turns (10,0) into (0,10), clockwise on screen.
            pt.X = xNew + ptCenter.X;
            pt.Y = yNew + ptCenter.Y;
        }

        // rotate by Y
        //[Rotation Matrix]
        //cos@ -sin@
        //sin@  cos@
        //R*X, X is the matrix for pt.
        //
        public static void RotatePoint(PointF ptCenter, ref PointF pt, double fAngle)
        {
            // Float counterpart of the Point overload; no truncation, only float rounding.
            pt.X -= ptCenter.X;
            pt.Y -= ptCenter.Y;

            double ySinA = Math.Sin(fAngle);
            double xCosA = Math.Cos(fAngle);
            float xNew = (float)(xCosA * pt.X - ySinA * pt.Y);
            float yNew = (float)(ySinA * pt.X + xCosA * pt.Y);

            pt.X = xNew + ptCenter.X;
            pt.Y = yNew + ptCenter.Y;
        }

        /// <summary>
        /// Double coordinates about a PointF center; fAngle is in radians.
        /// </summary>
        public static void RotatePoint(PointF ptCenter, ref double x, ref double y, double fAngle)
        {
            x = x - ptCenter.X;
            y = y - ptCenter.Y;

            double ySinA = Math.Sin(fAngle);
            double xCosA = Math.Cos(fAngle);
            double xNew = (double)(xCosA * x - ySinA * y);
            double yNew = (double)(ySinA * x + xCosA * y);

            x = xNew + ptCenter.X;
            y = yNew + ptCenter.Y;
        }

        /// <summary>
        /// Fully double version, useful when float rounding of the center matters.
        /// </summary>
        public static void RotatePoint(double xCenter, double yCenter, ref double x, ref double y, double fAngle)
        {
            x = x - xCenter;
            y = y - yCenter;

            double ySinA = Math.Sin(fAngle);
            double xCosA = Math.Cos(fAngle);
            double xNew = (double)(xCosA * x - ySinA * y);
            double yNew = (double)(ySinA * x + xCosA * y);

            x = xNew + xCenter;
            y = yNew + yCenter;
        }

        public static void RotatePointInDegree(PointF ptCenter, ref PointF pt, double fAngle)
        {
            // Converts degrees to radians so the radian overload can be reused; the sign
            // convention matches, positive being clockwise on screen.
            fAngle = UnitConverter.Degree2Radian(fAngle);
            RotatePoint(ptCenter, ref pt, fAngle);
        }

        public static void RotatePointInDegree(PointF ptCenter, ref double x, ref double y, double fAngle)
        {
            fAngle = UnitConverter.Degree2Radian(fAngle);
            RotatePoint(ptCenter, ref x, ref y, fAngle);
        }

        public static void RotatePointInDegree(double xCenter, double yCenter, ref double x, ref double y, double fAngle)
        {
            fAngle = UnitConverter.Degree2Radian(fAngle);
            RotatePoint(xCenter, yCenter, ref x, ref y, fAngle);
        }

        /// <summary>
        /// Degree wrapper for RotatePoints; the list is modified in place.
        /// </summary>
        public static void RotatePointsInDegree(PointF ptCenter, List<PointF> pts, double fAngle)
        {
            fAngle = UnitConverter.Degree2Radian(fAngle);
            RotatePoints(ptCenter, pts, fAngle);
        }

        public static void RotatePoints(PointF ptCenter, List<PointF> pts, double fAngle)
        {
            // Null or empty lists are ignored.
            int nLen = pts == null ? 0 : pts.Count;
            if (nLen <= 0)
                return;

            PointF ptTemp;
            // Sine and cosine are computed once for the whole list rather than per point.
            double ySinA = Math.Sin(fAngle);
            double xCosA = Math.Cos(fAngle);
            for (int i = 0; i < nLen; i++)
            {
                ptTemp = pts[i];

                ptTemp.X -= ptCenter.X;
                ptTemp.Y -= ptCenter.Y;

                float xNew = (float)(xCosA * ptTemp.X - ySinA * ptTemp.Y);
                float yNew = (float)(ySinA * ptTemp.X + xCosA * ptTemp.Y);

                ptTemp.X = xNew + ptCenter.X;
                ptTemp.Y = yNew + ptCenter.Y;
                // PointF is a struct and the list indexer returns a copy, so the rotated value
                // must be written back or the list stays unchanged.
                pts[i] = ptTemp;
            }
        }

        /// <summary>
        /// Rotates about the rectangle's own center; fAngle is in radians.
        /// </summary>
        public static void RotateRectangle(RectangleF r, double fAngle, out PointF[] vPoints)
        {
            PointF ptCenter = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
            RotateRectangle(r, fAngle, ptCenter, out vPoints);
        }

        public static void RotateRectangle(RectangleF r, double fAngle, PointF ptCenter, out PointF[] vPoints)
        {
            // Corners in top-left, top-right, bottom-right, bottom-left order, clockwise on screen
            // before rotation.
            vPoints = new PointF[4];
            vPoints[0] = new PointF(r.X, r.Y);
            vPoints[1] = new PointF(r.Right, r.Y);
            vPoints[2] = new PointF(r.Right, r.Bottom);
            vPoints[3] = new PointF(r.X, r.Bottom);

            PointF ptTemp;
            double ySinA = Math.Sin(fAngle);
            double xCosA = Math.Cos(fAngle);
            for (int i = 0; i < 4; i++)
            {
                ptTemp = vPoints[i];

                ptTemp.X -= ptCenter.X;
                ptTemp.Y -= ptCenter.Y;

                // Kept in double until the final cast so the center offset is added at full
                // precision.
                double xNew = xCosA * ptTemp.X - ySinA * ptTemp.Y;
                double yNew = ySinA * ptTemp.X + xCosA * ptTemp.Y;

                ptTemp.X = (float)(xNew + ptCenter.X);
                ptTemp.Y = (float)(yNew + ptCenter.Y);
                vPoints[i] = ptTemp;
            }
        }

        /// <summary>
        /// Array elements are variables, so the struct fields can be changed in place without a
        /// copy.
        /// </summary>
        public static void TranslatePoints(PointF[] pts, float delta_x, float delta_y)
        {
            int nLen = pts == null ? 0 : pts.Length;
            for (int i = 0; i < nLen; i++)
            {
                pts[i].X += delta_x;
                pts[i].Y += delta_y;
            }
        }

        public static void TranslatePoints(List<PointF> pts, float delta_x, float delta_y)
        {
            int nLen = pts == null ? 0 : pts.Count;
            for (int i = 0; i < nLen; i++)
            {
                // Unlike the array overload, a List element must be copied out, changed and stored
                // back.
                PointF pt = pts[i];
                pt.X += delta_x;
                pt.Y += delta_y;
                pts[i] = pt;
            }
        }

        public static void TranslatePoint(ref PointF pt, float delta_x, float delta_y)
        {
            pt.X += delta_x;
            pt.Y += delta_y;
        }

        public static void TranslatePoint(ref Point pt, int delta_x, int delta_y)
        {
            pt.X += delta_x;
            pt.Y += delta_y;
        }

        /// <summary>
        /// Translate point to new location.
        /// </summary>
        /// <param name="pt">orig point</param>
        /// <param name="delta_x">X offset</param>
        /// <param name="delta_y">Y offset</param>
        /// <returns>After-moved point</returns>
        public static PointF TranslatePoint(PointF pt, float delta_x, float delta_y)
        {
            // Returns a new point and leaves the argument unchanged, unlike the ref overloads.
            return new PointF(pt.X + delta_x, pt.Y + delta_y);
        }

        /// <summary>
        /// Only the location moves; width and height are kept.
        /// </summary>
        public static void TranslateRectangle(ref RectangleF r, float delta_x, float delta_y)
        {
            r.X += delta_x;
            r.Y += delta_y;
        }

        public static void TranslateRectangle(ref Rectangle r, int delta_x, int delta_y)
        {
            r.X += delta_x;
            r.Y += delta_y;
        }

        /// <summary>
        /// A null polyline is ignored; its Points are shifted in place by the TranslatePoints
        /// overload that matches their type.
        /// </summary>
        public static void TranslatePolylineData(PolylineData data, float delta_x, float delta_y)
        {
            if (data == null)
                return;
            TranslatePoints(data.Points, delta_x, delta_y);
        }

        /// <summary>
        /// fit points into new extents
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="rNew"></param>
        public static void FitPointsInNewExtents(List<PointF> pts, RectangleF rNew)
        {
            // Fewer than two points have no meaningful extents to stretch, so nothing is changed.
            if (pts == null || pts.Count < 2)
                return;

            // The current bounding box is the source frame; each axis is mapped linearly into rNew
            // without keeping the aspect ratio.
            RectangleF r = CalcExtents(pts);
            float origWidth = r.Width;
            float origHeight = r.Height;
            float newWidth = rNew.Width;
            float newHeight = rNew.Height;
            List<PointF> ptsNew = new List<PointF>();
            ptsNew.Capacity = pts.Count;

            foreach (PointF pt in pts)
            {
                // An axis with zero extent puts every point on rNew's left or top edge. Example:
                // points (0,0) and (10,20) fitted into (100,100,50,50) become (100,100) and
                // (150,150).
                float x = origWidth <= 0 ? rNew.X : (pt.X - r.X) / origWidth * newWidth + rNew.X;
                float y = origHeight <= 0 ? rNew.Y : (pt.Y - r.Y) / origHeight * newHeight + rNew.Y;
                ptsNew.Add(new PointF(x, y));
            }

            // Results are copied back by index, so the caller's list keeps its count and order.
            int nIndex = 0;
            foreach (PointF pt in ptsNew)
            {
                pts[nIndex] = pt;
                nIndex++;
            }
        }

        /// <summary>
        /// Subtracts ptRelative from every point so ptRelative becomes the new origin; the reverse
        /// of TranslatePoints with its coordinates as offsets.
        /// </summary>
        public static void RelateToPoint(PointF[] pts, PointF ptRelative)
        {
            int nLen = pts == null ? 0 : pts.Length;
            for (int i = 0; i < nLen; i++)
            {
                var pt = pts[i];

                pt.X -= ptRelative.X;
                pt.Y -= ptRelative.Y;

                // The changed copy is stored back into the array slot.
                pts[i] = pt;
            }
        }

        public static void RelateToPoint(List<PointF> pts, PointF ptRelative)
        {
            int nLen = pts == null ? 0 : pts.Count;
            for (int i = 0; i < nLen; i++)
            {
                PointF pt = pts[i];

                pt.X -= ptRelative.X;
                pt.Y -= ptRelative.Y;

                // Required write-back: the list indexer returns a copy of the struct.
                pts[i] = pt;
            }
        }

        public static void RelateToPoint(ref PointF pt, PointF ptRelative)
        {
            // just translate the points
            pt.X -= ptRelative.X;
            pt.Y -= ptRelative.Y;
        }

        /// <summary>
        /// This is a simple translation that subtracts the relative point.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="ptRelative"></param>
        public static void RelateToPoint(ref float x, ref float y, PointF ptRelative)
        {
            // Example: (15,7) relative to (10,5) becomes (5,2).
            x = x - ptRelative.X;
            y = y - ptRelative.Y;
        }

        /// <summary>
        /// Move a rectangle so that its location is relative to a base point.
        /// </summary>
        /// <param name="r">the rectangle, in the same CS as the base point</param>
        /// <param name="ptRelative">base point</param>
        public static void RelateToPoint(ref RectangleF r, PointF ptRelative)
        {
            // just translate the location
            r.X -= ptRelative.X;
            r.Y -= ptRelative.Y;
        }

        /// <summary>
        /// Calculate the angle of line pt0-pt1 in radian. Angle value is on -PI~+PI.
        /// Own position: X is right, Y is down.
        /// This function accommulates Math.Atan2, where x3 = x1 - x0, and x3 = y1 - y0.
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <returns></returns>
        public static double CalcLineAngle(Point pt0, Point pt1)
        {
            // Radians in (-PI, PI] with Y down, so a positive angle points below the start on
            // screen. Example: (0,0)->(0,5) gives PI/2 and (0,0)->(-1,0) gives PI.
            double angle = 0;
            if (pt0.X == pt1.X)
            {
                // Coincident points have no direction; 0 is returned rather than an error.
                if (pt0.Y == pt1.Y)
                    return 0;
                else if (pt0.Y < pt1.Y)
                    return Math.PI / 2;
                else
                    return -Math.PI / 2;
            }

            angle = Math.Atan2(pt1.Y - pt0.Y, pt1.X - pt0.X);
            return angle;
        }
        
        /// <summary>
        /// Calculate the angle of line pt0-pt1 in radian. Angle value is on -PI~+PI.
        /// Own position: X is right, Y is down.
        /// This function accommulates Math.Atan2, where x3 = x1 - x0, and x3 = y1 - y0.
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <returns></returns>
        public static double CalcLineAngle(PointF pt0, PointF pt1)
        {
            // PointF overload with the same convention; IntersectLineWithCircle and
            // ConstructPerpendicularPoints rotate by this value.
            double angle = 0;
            if (pt0.X == pt1.X)
            {
                if (pt0.Y == pt1.Y)
                    return 0;
                else if (pt0.Y < pt1.Y)
                    return Math.PI / 2;
                else
                    return -Math.PI / 2;
            }
            angle = Math.Atan2(pt1.Y - pt0.Y, pt1.X - pt0.X);
            return angle;
        }


        /// <summary>
        /// Calculate the angle of line pt0-pt1 in degree. Angle value is on 0~360.
        /// Own position: X is right, Y is down.
        /// This function accommulates Math.Atan2, where x3 = x1 - x0, and x3 = y1 - y0.
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <returns></returns>
        public static double CalcLineAngleDegree(PointF pt0, PointF pt1)
        {
            // Degrees in [0, 360) from +X, increasing clockwise on screen since Y is down.
            double angle = 0;
            if (pt0.X == pt1.X)
            {
                // Vertical lines are resolved directly: downward is 90, upward 270, coincident
                // points 0.
                angle = pt0.Y == pt1.Y ? 0 : (pt0.Y < pt1.Y) ? 90 : 270;
            }
            else
            {
                angle = Math.Atan2(pt1.Y - pt0.Y, pt1.X - pt0.X);
                angle = UnitConverter.Radian2Degree(angle);
                // Atan2 returns negatives for upward directions; adding 360 folds them into range.
                // Example: (0,0)->(1,-1) gives -45, returned as 315.
                if (angle < 0)
                    angle += 360;
            }
            return angle;
        }

        /// <summary>
        /// Calculate the angle of line pt0-pt1 in degree. Angle value is on 0~360.
        /// Own position: X is right, Y is down.
        /// This function accommulates Math.Atan2, where x3 = x1 - x0, and x3 = y1 - y0.
        /// </summary>
        /// <param name="x0"></param>
        /// <param name="y0"></param>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        /// <returns></returns>
        public static double CalcLineAngleDegree(float x0, float y0, float x1, float y1)
        {
            // Scalar overload of the same degree calculation, for callers without PointF values.
            double angle = 0;
            if (x0 == x1)
            {
                angle = y0 == y1 ? 0 : (y0 < y1) ? 90 : 270;
            }
            else
            {
                angle = Math.Atan2(y1 - y0, x1 - x0);
                angle = UnitConverter.Radian2Degree(angle);
                if (angle < 0)
                    angle += 360;
            }
            return angle;
        }

        /// <summary>
        /// Radians in [0, 2*PI) measured clockwise from the direction of smaller Y. Example from
        /// (0,0): (0,-5) gives 0, (5,0) PI/2, (0,5) PI, (-5,0) 3*PI/2.
        /// </summary>
        public static double CalcLineAngleFromYAxis(PointF pt0, PointF pt1)
        {
            // OpenGL position: X is right, Y is up
            // atan(deltaX/deltaY), angle = 0 at +Y, angle = PI/2(90) at +X
            double angle = 0;
            // The cosine argument is pt0.Y - pt1.Y, so a target with smaller Y yields angle 0.
            if (pt0.Y != pt1.Y)
                angle = Math.Atan2(pt1.X - pt0.X, pt0.Y - pt1.Y);
            else if (pt0.X == pt1.X)
                angle = 0;
            else
                angle = (pt0.X < pt1.X) ? (Math.PI / 2f) : -(Math.PI / 2f);

            // Folds the negative half of Atan2's range into [0, 2*PI).
            if (angle < 0)
                angle += 2 * Math.PI;

            return angle;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ptCenter"></param>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <returns>angle from start line to end line; -2*PI ~ 2*PI.</returns>
        public static double CalcAngleFor2Lines(PointF ptCenter, PointF ptStart, PointF ptEnd)
        {
            // Both rays are measured from the same reference, so their difference is the turn from
            // start to end.
            double fLineStartAngle = CalcLineAngleFromYAxis(ptCenter, ptStart);

            // The difference is not normalized and lies in (-2*PI, 2*PI). Example: a start at
            // 3*PI/2 and an end at 0 give -3*PI/2, not PI/2.
            return (CalcLineAngleFromYAxis(ptCenter, ptEnd) - fLineStartAngle);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="ptCenter"></param>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <returns>angle from start line to end line; -360 ~ 360.</returns>
        public static double CalcDegreeAngleFor2Lines(PointF ptCenter, PointF ptStart, PointF ptEnd)
        {
            double fLineStartAngle = CalcLineAngleFromYAxis(ptCenter, ptStart);
            // Same difference as CalcAngleFor2Lines converted to degrees, in (-360, 360).
            return UnitConverter.Radian2Degree(CalcLineAngleFromYAxis(ptCenter, ptEnd) - fLineStartAngle);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <param name="angle">The degree counter-clock-wise angle. unit: degree.
        /// Ex. ptStart: WCS(1000, 1500) is the hinge; ptEnd: WCS(1000, 1000), angle = 90 degree, 
        /// distanceToStartPoint= 60;The returned point is WCS(940, 1500).
        /// </param>
        /// <param name="distanceToStartPoint"></param>
        /// <returns></returns>
        public static PointF ResolveAnglePoint(PointF ptStart, PointF ptEnd, double angle, double distanceToStartPoint)
        {
            // Both angles are computed before the distance check, though only the final branch
            // uses them.
            double angleInRadian = UnitConverter.Degree2Radian(angle);
            double mainLineAngleInRadian = CalcLineAngle(ptStart, ptEnd);
            if (distanceToStartPoint <= 0)
                return ptStart;

            // With coincident points there is no main line, so the point is placed straight toward
            // smaller Y.
            if (ptStart.X == ptEnd.X && ptStart.Y == ptEnd.Y)
            {
                return new PointF(ptStart.X, (float)(ptStart.Y - distanceToStartPoint));
            }
            else
            {
                // Negating the Y-down line angle and subtracting Y below convert to a
                // counter-clockwise-on-screen frame. Example: ptStart (1000,1500), ptEnd
                // (1000,1000), angle 0, distance 60: main angle -PI/2, angleResult PI/2, result
                // (1000,1440) along the line.
                double angleResult = angleInRadian - mainLineAngleInRadian;
                double xResolved = distanceToStartPoint * Math.Cos(angleResult);
                double yResolved = distanceToStartPoint * Math.Sin(angleResult);
                double xNew = xResolved + ptStart.X;
                yResolved = (ptStart.Y - yResolved); // rotate by 2 times
                return new PointF((float)xNew, (float)yResolved);
            }
        }

        #region ellipse

        /// <summary>
        /// intersect from center of ellipse r to the external point ptEnd, ptIntersection is always in range of the ellipse
        /// </summary>
        /// <param name="r"></param>
        /// <param name="ptEnd"></param>
        /// <param name="ptIntersection"></param>
        /// <returns></returns>
        public static bool IntersectEllipseLine(RectangleF r, PointF ptEnd, out PointF ptIntersection)
        {
            // The Point initializer converts implicitly to PointF, so the caller receives (0,0)
            // when false is returned.
            ptIntersection = new Point();
            if (r.Width <= 0 || r.Height <= 0)
                return false;

            // Works with the axis-aligned ellipse inscribed in r and returns the boundary point in
            // the direction from its center toward ptEnd, whether ptEnd lies inside or outside.
            float xCenter = (r.Left + r.Right) / 2;
            float yCenter = (r.Top + r.Bottom) / 2;
            // A vertical direction would give an infinite slope; it is resolved to the top or
            // bottom extreme, and ptEnd at the center picks the top.
            if (xCenter == ptEnd.X)
            {
                ptIntersection.X = xCenter;
                if (ptEnd.Y <= yCenter)
                    ptIntersection.Y = r.Top;
                else
                    ptIntersection.Y = r.Bottom;
                return true;
            }

            // get coef of x^2, y^2
            double a = (r.Right - r.Left) / 2;
            double b = (r.Bottom - r.Top) / 2;

            // translate the line to the origin at the center of the ellipse and get the slope
            PointF ptEndOrigin = ptEnd;
            TranslatePoint(ref ptEndOrigin, -xCenter, -yCenter);
            // Slope of the ray after moving the ellipse center to the origin; the X = 0 case was
            // handled above.
            double k = (double)ptEndOrigin.Y / (double)ptEndOrigin.X;

            // Substituting y = k*x into x^2/a^2 + y^2/b^2 = 1 gives x^2 = a^2*b^2 / (a^2*k^2 +
            // b^2). Example: r (0,0,20,10) and ptEnd (20,5) give a=10, b=5, k=0, x=10, so the
            // result is (20,5).
            double xIntersection = Math.Sqrt((a * a * b * b) / (a * a * k * k + b * b));
            // The square root is positive, so the sign is taken from ptEnd's side of the center.
            if (ptEndOrigin.X <= 0)
                xIntersection = -1.0 * xIntersection;
            double yIntersection = k * xIntersection;

            ptIntersection.X = (float)xIntersection;
            ptIntersection.Y = (float)yIntersection;

            // move from origin to globe
            TranslatePoint(ref ptIntersection, xCenter, yCenter);

            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="r">original area, not considering rotation</param>
        /// <param name="rotation">rotation in WCS</param>
        /// <param name="pt0">the open-end point of the line segment</param>
        /// <param name="pt1"></param>
        /// <returns></returns>
        public static List<PointF> IntersectEllipseWithLine(RectangleF r, double rotation, PointF pt0, PointF pt1)
        {
            // r is the unrotated bounds and rotation is in degrees about r's center; the private
            // overloads work with the ellipse centered at the origin.
            PointF ptCenter = CalcRectangleFCenter(r);
            double fWidth = r.Width;
            double fHeight = r.Height;
            float x0 = ptCenter.X;
            float y0 = ptCenter.Y;
            // Moving both endpoints so the ellipse center is the origin lets the rotation and
            // scaling steps use the origin as the fixed point.
            TranslatePoint(ref pt0, -x0, -y0);
            TranslatePoint(ref pt1, -x0, -y0);

            List<PointF> pts = IntersectEllipseWithLine(fWidth, fHeight, rotation, pt0, pt1);
            // The 0 to 2 hits are translated back into the caller's coordinates.
            TranslatePoints(pts, x0, y0);
            return pts;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="angle">0~360, clockwise, 0 is +Y axis</param>
        /// <returns></returns>
        public static PointF CalcPointOnEllipse(RectangleF r, double angle)
        {
            // Returns the boundary point in the direction given by angle, clockwise from the top,
            // measured from the center; it is not the ellipse's parametric angle.
            float xCenter = (r.Left + r.Right) / 2;
            float yCenter = (r.Top + r.Bottom) / 2;

            // 0~360
            UtilValueRange.ClampAngle(ref angle);

            // handle 90s situation first
            if (angle == 0 || angle == 360)
                return new PointF(xCenter, r.Top);
            else if (angle == 90)
                return new PointF(r.Right, yCenter);
            else if (angle == 180)
                return new PointF(xCenter, r.Bottom);
            else if (angle == 270)
                return new PointF(r.Left, yCenter);

            //
            if (r.Width <= 0)
                return new PointF(r.X, yCenter);
            if (r.Height <= 0)
                return new PointF(xCenter, r.Y);

            // get coef of x^2, y^2
            double a = (r.Right - r.Left) / 2;
            double b = (r.Bottom - r.Top) / 2;

            double aSqr = a * a;
            double bSqr = b * b;
            

            // Tangent of the angle from the vertical is dx/dy; with x = t*y the equation gives y^2
            // = a^2*b^2 / (t^2*b^2 + a^2). Example: r (0,0,20,10), angle 45: a=10, b=5,
            // y=x=sqrt(20)≈4.47, result ≈ (14.47, 0.53).
            double tangent = Math.Tan(UnitConverter.Degree2Radian(angle));
            double yIntersection = Math.Sqrt(aSqr * bSqr / (tangent * tangent * bSqr + aSqr));
            double xIntersection = Math.Abs(tangent * yIntersection);
            // The quadrant sets the signs; Y decreases upward, so angles below 90 subtract from
            // the center Y.
            if (angle < 90)
                return new PointF((float)(xCenter + xIntersection), (float)(yCenter - yIntersection));
            else if (angle < 180)
                return new PointF((float)(xCenter + xIntersection), (float)(yCenter + yIntersection));
            else if (angle < 270)
                return new PointF((float)(xCenter - xIntersection), (float)(yCenter + yIntersection));
            else
                return new PointF((float)(xCenter - xIntersection), (float)(yCenter - yIntersection));
        }

        public static bool IsPointInEllipse(RectangleF r, PointF pt)
        {
            // The cheap bounding-box test rejects most points before the division.
            if (!IsPointInRect(pt.X, pt.Y, r.Left, r.Top, r.Right, r.Bottom))
                return false;
            
            float xCenter = (r.Left + r.Right) / 2;
            float yCenter = (r.Top + r.Bottom) / 2;

            // get coef of x^2, y^2
            double a = r.Width / 2;
            double b = r.Height / 2;

            // translate the point to the origin at the center of the ellipse and get the slope
            double xTranslated = (double)(pt.X - xCenter);
            double yTranslated = (double)(pt.Y - yCenter);
            // Normalized ellipse equation; boundary points count as inside. Example: r
            // (0,0,20,10): pt (15,5) gives 0.25, inside; the box corner area (19,9) gives
            // 0.81+0.64=1.45, outside.
            double val = (xTranslated * xTranslated) / (a * a) + (yTranslated * yTranslated) / (b * b);
            return val <= 1;
        }

        public static double CalcPerimeterForEllipse(RectangleF r)
        {
            double a = (r.Right - r.Left) / 2;
            double b = (r.Bottom - r.Top) / 2;
            // A flat ellipse is traced out and back along its one axis, so the perimeter is four
            // times the non-zero semi-axis.
            if (a <= 0)
                return 4 * b;
            else if (b <= 0)
                return 4 * a;

            // Ramanujan's second approximation with h = ((a-b)/(a+b))^2. A circle with a=b=10
            // gives h=0, coef 1, perimeter 20*PI.
            double h = (a - b) * (a - b) / ((a + b) * (a + b));
            double coef = 1 + 3 * h / (10 + Math.Sqrt(4 - 3 * h));
            return Math.PI * (a + b) * coef;
        }
        #endregion ellipse

        /// <summary>
        /// The circle has radius r and is centered at the origin; pt0-pt1 is a segment, and the
        /// helpers accept hits from the smaller coordinate up to but not including the larger.
        /// </summary>
        public static List<PointF> IntersectLineWithCircle(double r, PointF pt0, PointF pt1)
        {
            List<PointF> pts = new List<PointF>();
            if (pt0 == pt1)
            {
                // Exact float equality; a single point counts only if it lies exactly on the
                // circle.
                if (pt0.X * pt0.X + pt0.Y * pt0.Y == r * r)
                    pts.Add(pt0);
                return pts;
            }
            else if (pt0.X == pt1.X)
            {
                // Axis-aligned segments skip the rotation and its rounding.
                return IntersectVLineWithCircle(r, pt0.X, pt0.Y, pt1.Y);
            }
            else if (pt0.Y == pt1.Y)
            {
                return IntersectHLineWithCircle(r, pt0.Y, pt0.X, pt1.X);
            }

            // rotate line (pt0-pt1) to be horizontal
            PointF ptCenter = new PointF(0, 0);
            // Rotating both endpoints by the negative line angle about the origin makes the
            // segment horizontal; the circle is symmetric about the origin, so it is unchanged.
            double angle = CalcLineAngle(pt0, pt1);
            PointF pt0Rotated = pt0;
            PointF pt1Rotated = pt1;
            RotatePoint(ptCenter, ref pt0Rotated, -angle);
            RotatePoint(ptCenter, ref pt1Rotated, -angle);
            // Only pt0's rotated Y is used; the rotated Y of pt1 may differ from it by rounding.
            pts = IntersectHLineWithCircle(r, pt0Rotated.Y, pt0Rotated.X, pt1Rotated.X);

            // rotate points back
            RotatePoints(ptCenter, pts, angle);
            return pts;
        }

        public static PointF CalcPointOnCircle(double xCenter, double yCenter, double radius, double angle)
        {
            // Degrees clockwise from 12 o'clock with Y down. Example: center (0,0), radius 10,
            // angle 30 gives (5, -8.66).
            angle = UtilValue.NormalizeRotation(angle);
            // Exact quarter angles return exact points and avoid small trigonometric rounding.
            if (angle == 0 || angle == 360)     //12:00
                return new PointF((float)xCenter, (float)(yCenter- radius));
            else if (angle == 90)              // 3:00
                return new PointF((float)(xCenter + radius), (float)yCenter);
            else if (angle == 180)              //6:00
                return new PointF((float)xCenter, (float)(yCenter+ radius));
            else if (angle == 270)              //9:00
                return new PointF((float)(xCenter - radius), (float)yCenter);

            // Checked only after the quarter-angle shortcuts, so those cases still offset by the
            // given radius.
            if (radius <= 0)
                return new PointF((float)xCenter, (float)yCenter);
            double radian = UnitConverter.Degree2Radian(angle);
            double dx = Math.Sin(radian) * radius;
            // Negated cosine because with Y down, 0 degrees points toward smaller Y.
            double dy = -1.0 * Math.Cos(radian) * radius;
            return new PointF((float)(xCenter + dx), (float)(yCenter + dy));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="xCenter"></param>
        /// <param name="yCenter"></param>
        /// <param name="radius"></param>
        /// <param name="angle">Horizontal angle</param>
        /// <returns></returns>
        public static PointF CalcPointOnCircleH(double xCenter, double yCenter, double radius, double angle)
        {
            // switch angle 90 degree, to change angle relative to y-axis to angle relative to x-axis
            return CalcPointOnCircle(xCenter, yCenter, radius, angle + 90);
        }

        // for arc
        public static bool IsPointInArcSweepAngle(RectangleF r, double angleStart, double angleSweep, PointF pt)
        {
            // Degenerate bounds cannot hold an arc, so false is returned.
            if (r.Width <= 0 || r.Height <= 0)
                return false;
            PointF ptCenter = CalcRectangleFCenter(r);
            double angleEnd = angleStart + angleSweep;
            // Measured by direction from the center in CalcLineAngleDegree's [0,360) convention;
            // distance from the ellipse is not checked.
            double angle = CalcLineAngleDegree(ptCenter, pt);
            // A single +360 wrap covers arcs that cross 0. Example: start 300, sweep 90 (end 390),
            // point at 30 degrees becomes 390 and is accepted.
            if (angle < angleStart)
                angle += 360;
            if (angle >= angleStart && angle <= angleEnd)
                return true;
            return false;
        }

        public static void CalcArcEndPoints(RectangleF r, double angleStart, double angleSweep, out PointF ptStart, out PointF ptEnd)
        {
            // Adding 90 converts an arc angle measured from +X into CalcPointOnEllipse's from-top
            // angle. Example: angleStart 0 maps to 90, the right-middle point of r.
            ptStart = CalcPointOnEllipse(r, angleStart + 90);
            ptEnd = CalcPointOnEllipse(r, angleStart + angleSweep + 90);
        }

        public static void CalcArcEndPoints(RectangleF r, double angleStart, double angleSweep, out PointF ptStart, out PointF ptEnd, double rotation)
        {
            // The center of r is the pivot for the rotation applied after the end points are
            // found.
            PointF ptCenter = CalcRectangleFCenter(r);

            // calc start point and end point for arc
            ptStart = CalcPointOnEllipse(r, angleStart + 90);
            ptEnd = CalcPointOnEllipse(r, angleStart + angleSweep + 90);

            // rotate the two points
            RotatePointInDegree(ptCenter, ref ptStart, rotation);
            RotatePointInDegree(ptCenter, ref ptEnd, rotation);
        }

        public static bool IsPointWithinArcRange(PointF ptArcCenter, double angleStart, double angleSweep, PointF pt)
        {
            bool isIncluded = false;
            // Points rejected by UtilGraphicObjects.IsValidPoint give false without any angle
            // calculation.
            if (UtilGraphicObjects.IsValidPoint(pt))
            {
                double lineAngle = CalcLineAngleDegree(ptArcCenter, pt);

                isIncluded = IsAngleWithinArcRange(angleStart, angleSweep, lineAngle);
            }
            return isIncluded;
        }

        public static bool IsAngleWithinArcRange(double angleStart, double angleSweep, double angleTest)
        {
            // All three angles go through UtilValue.NormalizeRotation before comparison.
            angleStart = UtilValue.NormalizeRotation(angleStart);
            angleSweep = UtilValue.NormalizeRotation(angleSweep);
            angleTest = UtilValue.NormalizeRotation(angleTest);
            double angle0 = angleStart;
            double angle1 = angleStart + angleSweep;
            // Both range ends are inclusive.
            if (angleTest >= angle0 && angleTest <= angle1)
                return true;
            // Covers ranges that pass 360. Example: start 300, sweep 90, test 30: 30 is outside
            // [300,390], but 390 is inside.
            if (angleTest + 360 >= angle0 && angleTest + 360 <= angle1)
                return true;
            return false;
        }

        public static bool IsPointInRect(float x, float y, float leftRect, float topRect, float rightRect, float bottomRect)
        {
            // Inclusive on all four edges, unlike RectangleF.Contains, which excludes the right
            // and bottom edges.
            if (x >= leftRect && x <= rightRect && y >= topRect && y <= bottomRect)
                return true;
            return false;
        }

        public static bool IsPointWithinBuffer(float xCenter, float yCenter, float buffer, float x, float y)
        {
            float deltaX = x - xCenter;
            float deltaY = y - yCenter;
            // The buffer region is a square of half-size buffer, not a circle. Example: buffer 3
            // accepts an offset (3,-3) though its distance is about 4.24.
            if (deltaX >= -buffer && deltaX <= buffer && deltaY >= -buffer && deltaY <= buffer)
                return true;
            return false;
        }

        public static bool ContainAnyPoint(List<PointF> pts, RectangleF r)
        {
            bool isContain = false;
            if (pts == null)
                return false;
            foreach (PointF pt in pts)
            {
                // RectangleF.Contains treats the right and bottom edges as outside.
                if (r.Contains(pt))
                {
                    isContain = true;
                    // The scan stops at the first point found inside.
                    break;
                }
            }
            return isContain;
        }

        public static PointF CalcRectangleFCenter(RectangleF r)
        {
            // The center is in float, so no rounding beyond float precision.
            return new PointF()
            {
                X = (r.Left + r.Right) / 2,
                Y = (r.Top + r.Bottom) / 2
            };
        }

        public static void CalcRectangleFCenter(RectangleF r, out double x, out double y)
        {
            x = (r.Left + r.Right) / 2;
            y = (r.Top + r.Bottom) / 2;
        }

        /// <summary>
        /// Integer division truncates toward zero. Example: (0,0,5,5) gives center (2,2); left -5,
        /// right 0 gives X -2.
        /// </summary>
        public static Point CalcRectangleFCenter(Rectangle r)
        {
            return new Point()
            {
                X = (r.Left + r.Right) / 2,
                Y = (r.Top + r.Bottom) / 2
            };

        }

        /// <summary>
        /// Zoom a rectangle to another rectangle centered at the same center.
        /// </summary>
        /// <param name="r">orig rect</param>
        /// <param name="fZoomFactor">scale factor to resize the rectangle</param>
        /// <returns>new rect</returns>
        public static RectangleF ZoomRectangleF(RectangleF r, double fZoomFactor)
        {
            double width = 0;
            double height = 0;
            PointF ptCenter = CalcRectangleFCenter(r);
            double xNew;
            double yNew;
            // A non-positive factor collapses to a zero-size rectangle at the center.
            if (fZoomFactor <= 0)
            {
                xNew = ptCenter.X;
                yNew = ptCenter.Y;
            }
            else
            {
                width = r.Width * fZoomFactor;
                height = r.Height * fZoomFactor;
                // Half of the size change is taken from each side, so the center stays put.
                // Example: (0,0,100,50) with 0.5 gives (25,12.5,50,25).
                xNew = r.X + (r.Width - width) / 2;
                yNew = r.Y + (r.Height - height) / 2;
            }
            return new RectangleF((float)xNew, (float)yNew, (float)width, (float)height);
        }

        public static RectangleF CreateRectangleFAtCenter(double xCenter, double yCenter, double width, double height)
        {
            return new RectangleF()
            {
                X = (float)(xCenter - width / 2),
                Y = (float)(yCenter - height / 2),
                Width = (float)width,
                Height = (float)height
            };
        }



        /// <summary>
        /// Create a rectangle with a given size centered at a point
        /// </summary>
        /// <param name="ptCenter"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public static RectangleF CreateRectangleFAtCenter(PointF ptCenter, float w, float h)
        {
            return new RectangleF()
            {
                X = ptCenter.X - w / 2,
                Y = ptCenter.Y - h / 2,
                Width = w,
                Height = h
            };
        }

        /// <summary>
        /// Create a rectangle with a given size centered at a point
        /// </summary>
        /// <param name="ptCenter"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public static Rectangle CreateRectangleAtCenter(Point ptCenter, int w, int h)
        {
            // Integer division drops the half unit for odd sizes. Example: center X 10, width 5
            // gives X 8, so the rectangle spans 8 to 13.
            return new Rectangle()
            {
                X = ptCenter.X - w / 2,
                Y = ptCenter.Y - h / 2,
                Width = w,
                Height = h
            };
        }

        public static Rectangle CreateRectangleAtCenter(int xCenter, int yCenter, int w, int h)
        {
            return new Rectangle()
            {
                X = xCenter - w / 2,
                Y = yCenter - h / 2,
                Width = w,
                Height = h
            };
        }

        public static Rectangle CreateRectangleAtCenter(Rectangle rClient, int w, int h)
        {
            // Centers a w-by-h rectangle inside rClient; if it is larger than the client, left and
            // top fall before the client's edges.
            int left = rClient.X + (rClient.Width - w) / 2;
            int top = rClient.Y + (rClient.Height - h) / 2;
            return new Rectangle(left, top, w, h);
        }

        public static RectangleF CreateRectangleFAtCenter(RectangleF rClient, float w, float h)
        {
            float left = rClient.X + (rClient.Width - w) / 2;
            float top = rClient.Y + (rClient.Height - h) / 2;
            return new RectangleF(left, top, w, h);
        }

        public static void CreateRectangleAtCenter(PointF ptCenter, double w, double h, out double left, out double top, out double right, out double bottom)
        {
            // Edges are returned in double and are not truncated, unlike the integer overloads.
            left = ptCenter.X - w / 2;
            right = ptCenter.X + w / 2;
            top = ptCenter.Y - h / 2;
            bottom = ptCenter.Y + h / 2;
        }

        public static void AlignRectangleFCenterAt(PointF ptCenter, ref RectangleF r)
        {
            // Moves r without resizing so its center lands on ptCenter.
            var ptRCenter = CalcRectangleFCenter(r);
            var dx = ptCenter.X - ptRCenter.X;
            var dy = ptCenter.Y - ptRCenter.Y;

            r.X += dx;
            r.Y += dy;
        }

        public static RectangleF UnionRectangle(RectangleF r0, RectangleF r1)
        {
            RectangleF r = new RectangleF();
            // The union is taken by edges, so an empty rectangle at the origin still pulls the
            // result toward the origin.
            float right = Math.Max(r0.Right, r1.Right);
            float bottom = Math.Max(r0.Bottom, r1.Bottom);
            r.X = Math.Min(r0.X, r1.X);
            r.Y = Math.Min(r0.Y, r1.Y);
            r.Width = right - r.X;
            r.Height = bottom - r.Y;

            return r;
        }

        public static RectangleF UnionRectangles(List<RectangleF> v)
        {
            // There is no neutral rectangle to start from, so empty input throws instead of
            // returning a default.
            if (v == null || v.Count <= 0)
                throw new Exception("Error in trying to make a union from 0 number of rectangles.");

            RectangleF result = v[0];
            int length = v.Count;
            // Folds pairwise from the first element.
            for (int i = 1; i < length; i++)
                result = UnionRectangle(result, v[i]);

            return result;
        }

        public static RectangleF UnionRectangles(params RectangleF[] v)
        {
            if (v == null || v.Length == 0)
                throw new Exception("Error in trying to make a union from 0 number of rectangles.");

            RectangleF result = v[0];
            int length = v.Length;
            for (int i = 1; i < length; i++)
                result = UnionRectangle(result, v[i]);

            return result;
        }

        /// <summary>
        /// Resize the rectangle. X, Y, Width, and Height are calculated according to the orig rectangle and the change values.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="leftChange"></param>
        /// <param name="topChange"></param>
        /// <param name="widthChange"></param>
        /// <param name="heightChange"></param>
        /// <returns></returns>
        public static RectangleF ResizeRectangle(RectangleF r, double leftChange, double topChange, double widthChange, double heightChange)
        {
            RectangleF rNew = r;
            // Every change is a fraction of the original size: X moves by leftChange*Width and the
            // width becomes widthChange*Width. Example: (10,10,100,50) with (0.1, 0, 0.8, 1) gives
            // (20,10,80,50).
            rNew.X = (float)(leftChange * r.Width + r.X);
            rNew.Y = (float)(topChange * r.Height + r.Y);
            rNew.Width = (float)(widthChange * r.Width);
            rNew.Height = (float)(heightChange * r.Height);
            return rNew;
        }

        public static RectangleF ResizeRectangle(RectangleF r, double factor)
        {
            if (factor > 0)
            {
                // After the decrement, each side moves outward by (factor-1) of the size, so the
                // size becomes (2*factor-1) times the original around the same center. Example:
                // factor 1.5 turns width 100 into 200, with X 50 further left.
                factor--;
                return new RectangleF()
                {
                    X = (float)(r.X - r.Width * factor),
                    Y = (float)(r.Y - r.Height * factor),
                    Width = (float)(r.Width + r.Width * factor * 2),
                    Height = (float)(r.Height + r.Height * factor * 2),
                };
            }
            // A non-positive factor leaves the rectangle unchanged.
            return r;
        }

        /// <summary>
        /// Scale the rect with a given ratio.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="factor"></param>
        /// <returns>The same rect if factor is 1; a zero size rect at center if factor is 0; or a scaled size rect at the center if factor > 0.</returns>
        public static RectangleF ScaleRectangle(RectangleF r, double factor)
        {
            double xCenter, yCenter;
            CalcRectangleFCenter(r, out xCenter, out yCenter);
            // Checked before the identity case, so 0 or negative collapses to a point at the
            // center.
            if (factor <= 0)
                return new RectangleF((float)xCenter, (float)yCenter, 0, 0);

            if (factor == 1)
                return r;
            double width = r.Width * factor;
            double height = r.Height * factor;
            // Scales by exactly factor around the center. Example: (0,0,100,50) with 2 gives
            // (-50,-25,200,100).
            return CreateRectangleFAtCenter(xCenter, yCenter, width, height);
        }


        public static RectangleF ConstructRectangle(float x0, float y0, float x1, float y1)
        {
            RectangleF r = new RectangleF();
            float left, right, top, bottom;
            // Orders the corner coordinates so Width and Height are never negative, whichever
            // corners are given.
            if (x0 < x1)
            {
                left = x0;
                right = x1;
            }
            else
            {
                left = x1;
                right = x0;
            }

            if (y0 < y1)
            {
                top = y0;
                bottom = y1;
            }
            else
            {
                top = y1;
                bottom = y0;
            }
            r.X = left;
            r.Y = top;
            r.Width = right - left;
            r.Height = bottom - top;
            return r;
        }


        public static List<PointF> GetCorners(RectangleF r)
        {
            // Corners are ordered top-left, top-right, bottom-right, bottom-left, the same order
            // RotateRectangle uses.
            return new List<PointF>()
            {
                new PointF(r.X, r.Y),
                new PointF(r.Right, r.Y),
                new PointF(r.Right, r.Bottom),
                new PointF(r.X, r.Bottom),
            };
        }

        public static void GetCorners2(RectangleF r, List<PointF> pts)
        {
            // The caller owns the list; a null list is ignored, and any previous contents are
            // replaced.
            if (pts == null)
                return;

            pts.Clear();

            pts.Add(new PointF(r.X, r.Y));
            pts.Add(new PointF(r.Right, r.Y));
            pts.Add(new PointF(r.Right, r.Bottom));
            pts.Add(new PointF(r.X, r.Bottom));
        }

        public static PointF GetCorner(RectangleF r, RectCorner corner)
        {
            switch (corner)
            {
                case RectCorner.LeftTop:
                    return new PointF(r.Left, r.Top);
                case RectCorner.RightTop:
                    return new PointF(r.Right, r.Top);
                case RectCorner.RightBottom:
                    return new PointF(r.Right, r.Bottom);
                // Any value not matched above, including LeftBottom, yields the left-bottom
                // corner.
                default:        // left-bottom
                    return new PointF(r.Left, r.Bottom);
            }
        }

        public static PointF GetRectangleCenter(RectangleF r)
        {
            return new PointF()
            {
                X = (r.X + r.Right) / 2,
                Y = (r.Y + r.Bottom) / 2
            };
        }

        public static void CalcRectangleVCentralLine(Rectangle r, out Point pt0, out Point pt1)
        {
            // pt0 and pt1 are at the left and right edges at the middle Y; integer division rounds
            // that Y down for odd heights.
            int left = r.X;
            int y = r.Y + r.Height / 2;
            int right = r.Right;
            pt0 = new Point(left, y);
            pt1 = new Point(right, y);
        }

        public static void CalcRectangleVCentralLine(Rectangle r, int padding, out Point pt0, out Point pt1)
        {
            int left = r.X + padding;
            int y = r.Y + r.Height / 2;
            int right = r.Right - padding;
            int xCenter = (r.X + r.Right) / 2;
            // Padding larger than half the width would make the ends cross; both are clamped to
            // the center. Example: (0,0,10,10) with padding 8 gives left 8 -> 5 and right 2 -> 5.
            if (left > xCenter)
                left = xCenter;
            if (right < xCenter)
                right = xCenter;
            pt0 = new Point(left, y);
            pt1 = new Point(right, y);
        }

        /// <summary>
        /// scale point with new Container. Ex. pt is the center of r1, newContainer is the center of r2, after scaling, the pt is in r2's center.
        /// </summary>
        /// <param name="rOrgContainer">the original rectangle that the point is relative to</param>
        /// <param name="rNewContainer">the container in which the point will be scaled inside(not move from the relative position in rOrgContainer)</param>
        /// <param name="pt"></param>
        public static void ScaleWithRectangle(RectangleF rOrgContainer, RectangleF rNewContainer, ref PointF pt)
        {
            // Offset from the old container's origin is scaled per axis into the new container.
            // Example: old (0,0,100,100), new (200,0,50,50), pt (50,50) gives (225,25).
            float dX = pt.X - rOrgContainer.X;
            float dY = pt.Y - rOrgContainer.Y;
            // A zero-size old container has no ratio, so scale 1 keeps the raw offset.
            float scaleX = rOrgContainer.Width <= 0 ? 1 : rNewContainer.Width / rOrgContainer.Width;
            float scaleY = rOrgContainer.Height <= 0 ? 1 : rNewContainer.Height / rOrgContainer.Height;
            float dXNew = dX * scaleX;
            float dYNew = dY * scaleY;
            pt.X = rNewContainer.X + dXNew;
            pt.Y = rNewContainer.Y + dYNew;
        }

        /// <summary>
        /// scale rectangle with new Container. Ex. pt is the center of r1, newContainer is the center of r2, after scaling, the pt is in r2's center.
        /// </summary>
        /// <param name="rOrgContainer">the original rectangle that the point is relative to</param>
        /// <param name="rNewContainer">the container in which the point will be scaled inside(not move from the relative position in rOrgContainer)</param>
        /// <param name="r">the rectangle will be scaled accordingly</param>
        public static void ScaleWithRectangle(RectangleF rOrgContainer, RectangleF rNewContainer, ref RectangleF r)
        {
            // Each axis is scaled by the ratio of the new container to the old one. A zero-width
            // or zero-height old or new container puts the rectangle at the new container's edge
            // with zero size on that axis.
            float left = (rNewContainer.Width <= 0 || rOrgContainer.Width <= 0) ? rNewContainer.X : rNewContainer.Width / rOrgContainer.Width * (r.X - rOrgContainer.X) + rNewContainer.X;
            // Example: old (0,0,100,100), new (0,0,50,200), r (10,10,20,20) gives left 5, top 20,
            // width 10, height 40.
            float top = (rNewContainer.Height <= 0 || rOrgContainer.Height <= 0) ? rNewContainer.Y : rNewContainer.Height / rOrgContainer.Height * (r.Y - rOrgContainer.Y) + rNewContainer.Y;
            float width = (rNewContainer.Width <= 0 || rOrgContainer.Width <= 0) ? 0 : rNewContainer.Width / rOrgContainer.Width * r.Width;
            float height = (rNewContainer.Height <= 0 || rOrgContainer.Height <= 0) ? 0 : rNewContainer.Height / rOrgContainer.Height * r.Height;
            r = new RectangleF(left, top, width, height);
        }

        /// <summary>
        /// Calculate an ectangle that encloses the rectangle according to an angle.
        /// If the shape is zero-height or zero-width,  calc the extents when the angle is 0. 
        /// </summary>
        /// <param name="fAngle">Rotation angle in degree.</param>
        /// <returns>Extent Rectangle</returns>
        public static RectangleF CalcRectangleExtent(RectangleF r, double rotationAngle)
        {
            // The degree input is converted to radians because RotateRectangle expects radians.
            double rotation = UnitConverter.Degree2Radian(rotationAngle);
            PointF[] vPoints;
            // Rotation is about r's center, so the extent stays centered on it. Example:
            // (0,0,100,50) rotated 90 gives about (25,-25,50,100).
            RotateRectangle(r, rotation, out vPoints);
            return CalcExtents(vPoints);
        }

        /// <summary>
        /// Indent the rectangle region with padding.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="padding"></param>
        public static void AdjustRectangleWithPadding(ref Rectangle r, Padding padding)
        {
            // Left and top always move by their padding, even when the size is then clamped to
            // zero.
            r.X += padding.Left;
            r.Width = r.Width - padding.Left - padding.Right;
            // Padding wider than the rectangle would give a negative size; it is clamped to 0.
            if (r.Width < 0)
                r.Width = 0;

            r.Y += padding.Top;
            r.Height = r.Height - padding.Top - padding.Bottom;
            if (r.Height < 0)
                r.Height = 0;
        }

        public static void IncreaseRectangleByOne(ref Rectangle r)
        {
            // Grows from the same origin, adding one unit on the right and bottom.
            r.Width++;
            r.Height++;
        }

        public static void DecreaseRectangleByOne(ref Rectangle r)
        {
            // Each dimension is decremented only if positive, so integer sizes never go below 0.
            if (r.Width > 0)
                r.Width--;
            if (r.Height > 0)
                r.Height--;
        }

        public static void DecreaseRectangleFByOne(ref RectangleF r)
        {
            // Applied only when positive, but a width below 1 ends up negative.
            if (r.Width > 0)
                r.Width -= 1.0f;
            if (r.Height > 0)
                r.Height -= 1.0f;
        }

        #region Extent Rectangle

        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="percentage">-100~+??</param>
        /// <returns></returns>
        public static float ExtentRectangleRightSide(RectangleF r, double percentage)
        {
            // Returns a width, not a coordinate: the right side moves by percentage of the width
            // while the left stays. Example: width 200 with 50 gives 300; -50 gives 100; -100 or
            // less returns the original width.
            float right = r.Width;
            if (percentage > -100)
                right = (float)(r.Width * (percentage / 100 + 1));
            return right;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="percentage">-100~+??</param>
        /// <returns></returns>
        public static float ExtentRectangleDownSide(RectangleF r, double percentage)
        {
            // Returns a height with the top fixed; the same rule as the right-side version.
            float bottom = r.Height;
            if (percentage > -100)
                bottom = (float)(r.Height * (percentage / 100 + 1));
            return bottom;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="percentage">-100~+??</param>
        /// <returns></returns>
        public static float ExtentRectangleLeftSide(RectangleF r, double percentage)
        {
            // Returns the new X with the right edge fixed. Example: (0,0,200,h) with 50 gives 200
            // - 300 = -100.
            float left = r.X;
            if (percentage > -100)
                left = (float)(r.Right - r.Width * (percentage / 100 + 1));
            return left;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="r"></param>
        /// <param name="percentage">-100~+??</param>
        /// <returns></returns>
        public static float ExtentRectangleUpSide(RectangleF r, double percentage)
        {
            // Returns the new Y with the bottom edge fixed, mirroring the left-side version.
            float top = r.Y;
            if (percentage > -100)
                top = (float)(r.Bottom - r.Height * (percentage / 100 + 1));
            return top;
        }

        #endregion Extent Rectangle

        public static void ConstrainRectInView(RectangleF rView, ref RectangleF r)
        {
            // Only position changes. The left check runs before the right, so a rectangle wider
            // than the view ends with its right edge aligned and its left edge outside. Example:
            // view (0,0,100,100), r X -10 width 120: X becomes 0, then -20.
            if (r.X < rView.Left)
                r.X = rView.Left;

            if (r.Right > rView.Right)
                r.X = rView.Right - r.Width;

            // Same order vertically: a rectangle taller than the view ends bottom-aligned.
            if (r.Y < rView.Top)
                r.Y = rView.Top;

            if (r.Y + r.Height > rView.Bottom)
                r.Y = rView.Bottom - r.Height;
        }

        /// <summary>
        /// If the height/width ratio is less than the expected ratio, enlarge the height to the expected ratio.
        /// This function will move the X and Y of the rect to pretain the rect is centralized at the same location.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="expectedHeightWidthRatio">expected ratio of height vs. width. 0 or negative, or no changes for the original rect size.</param>
        public static bool EnlargeRectangleWithRatio(ref RectangleF r, double expectedHeightWidthRatio)
        {
            // A non-positive ratio means no target shape, and false tells the caller nothing
            // changed.
            if (expectedHeightWidthRatio <= 0)
                return false;

            if (r.Width <= 0 || r.Height <= 0)
                return false;

            double w = r.Width;
            double h = r.Height;
            double heightWidthRatio = h / w;

            double xCenter, yCenter;
            CalcRectangleFCenter(r, out xCenter, out yCenter);

            // enlargement
            if (heightWidthRatio < expectedHeightWidthRatio)
            {
                h = w * expectedHeightWidthRatio;
            }
            else
            {
                // When the ratio already matches, this recomputes the same width and the method
                // still returns true.
                w = h / expectedHeightWidthRatio;
            }

            // create new rect
            r = CreateRectangleFAtCenter(xCenter, yCenter, w, h);

            return true;
        }

        public static Size RotateRectangle(Size sz, double rotation, out PointF ptOrg)
        {
            // The top-left corner is kept at (0,0) without transforming it; the other three
            // corners go through the SimpleTransformer built from the normalized rotation.
            rotation = UtilValue.NormalizeRotation(rotation);
            PointF ptTopLeft = new PointF(0, 0);
            PointF ptTopRight = new PointF(sz.Width, 0);
            PointF ptBottomRight = new PointF(sz.Width, sz.Height);
            PointF ptBottomLeft = new PointF(0, sz.Height);
            SimpleTransformer trans = new SimpleTransformer(rotation, 0, 0);
            trans.TransformPoint(ref ptTopRight);
            trans.TransformPoint(ref ptBottomRight);
            trans.TransformPoint(ref ptBottomLeft);

            RectangleF extents = CalcExtents2(ptTopLeft, ptTopRight, ptBottomRight, ptBottomLeft);
            // Adding 0.5 before the int cast rounds the non-negative extent sizes to the nearest
            // whole pixel.
            int w = (int)(extents.Width + 0.5);
            int h = (int)(extents.Height + 0.5);
            Size szNew = new Size(w, h);

            // find the new origin location
            ptOrg = new PointF(-extents.X, -extents.Y);
            return szNew;
        }

        public static Size RotateRectangle(Size sz, double rotation)
        {
            // Same size calculation as the overload above, without reporting the origin offset.
            rotation = UtilValue.NormalizeRotation(rotation);
            PointF ptTopLeft = new PointF(0, 0);
            PointF ptTopRight = new PointF(sz.Width, 0);
            PointF ptBottomRight = new PointF(sz.Width, sz.Height);
            PointF ptBottomLeft = new PointF(0, sz.Height);
            SimpleTransformer trans = new SimpleTransformer(rotation, 0, 0);
            trans.TransformPoint(ref ptTopRight);
            trans.TransformPoint(ref ptBottomRight);
            trans.TransformPoint(ref ptBottomLeft);

            RectangleF extents = CalcExtents2(ptTopLeft, ptTopRight, ptBottomRight, ptBottomLeft);
            int w = (int)(extents.Width + 0.5);
            int h = (int)(extents.Height + 0.5);
            Size szNew = new Size(w, h);

            return szNew;
        }

        #region creation and api

        public static List<PointF> ConstructPolygonFromRectangle(RectangleF r)
        {
            // Same four corners and order as GetCorners, as a new list.
            List<PointF> pts = new List<PointF>();
            pts.Add(new PointF(r.Left, r.Top));
            pts.Add(new PointF(r.Right, r.Top));
            pts.Add(new PointF(r.Right, r.Bottom));
            pts.Add(new PointF(r.Left, r.Bottom));

            return pts;
        }

        public static List<PointF> ConstructPolygonsFrom2Lines(List<PointF> pts1, List<PointF> pts2)
        {
            List<PointF> pts = new List<PointF>();
            // With one side missing, the other list is copied in its own order, without reversing.
            if (pts1 == null && pts2 == null)
                return pts;
            else if (pts1 == null)
                pts.AddRange(pts2);
            else if (pts2 == null)
                pts.AddRange(pts1);
            else
            {
                pts.AddRange(pts1);
                // Reversing pts2 joins the end of pts1 to the end of pts2, so two lines running
                // the same way form a closed outline. Example: A->B and C->D give A, B, D, C.
                for (int i = pts2.Count - 1; i >= 0; i--)         // actually, pts2 should be in reverse already.
                    pts.Add(pts2[i]);
            }

            return pts;
        }

        /// <summary>
        /// Calculate two points in different directions according to a line.
        /// </summary>
        /// <param name="pt0">The start point of the line.</param>
        /// <param name="pt1">The end point of the line.</param>
        /// <param name="fDistLeft">Distance from the center point to the left point.</param>
        /// <param name="fDistRight">Distance from the center point to the right point.</param>
        /// <param name="ptLeft">The left point of the results.</param>
        /// <param name="ptRight">The right point of the results.</param>
        public static void ConstructPerpendicularPoints(PointF pt0, PointF pt1, double fDistLeft, double fDistRight, out PointF ptLeft, out PointF ptRight)
        {
            // Coincident points have no direction, so the points are placed along X. The distances
            // are not made absolute on this path, so their signs carry through.
            if (pt0.Equals(pt1))
            {
                ptLeft = new PointF((float)(pt0.X - fDistLeft), pt0.Y);
                ptRight = new PointF((float)(pt0.X + fDistRight), pt0.Y);
                return;
            }
            // Absolute values keep left on the left side whatever sign the caller passes.
            fDistLeft = Math.Abs(fDistLeft);
            fDistRight = Math.Abs(fDistRight);
            double angleLine = CalcLineAngle(pt0, pt1);     // radian
            double sinx = Math.Sin(angleLine);
            double cosx = Math.Cos(angleLine);
            ptLeft = new PointF();
            ptRight = new PointF();

            // Left is pt0 + d*(sin, -cos), the direction turned a quarter toward smaller Y.
            // Example: (0,0)->(10,0) with 5 gives left (0,-5), which DeterminePointOnLineSide also
            // reports as Left, and right (0,5).
            ptLeft.X = (float)(pt0.X + sinx * fDistLeft);
            ptLeft.Y = (float)(pt0.Y - cosx * fDistLeft);

            ptRight.X = (float)(pt0.X - sinx * fDistRight);
            ptRight.Y = (float)(pt0.Y + cosx * fDistRight);
        }

        /// <summary>
        /// Same construction with the line angle given directly in radians; there is no degenerate
        /// case, since no second point is involved.
        /// </summary>
        public static void ConstructPerpendicularPoints(PointF pt0, double angle, double fDistLeft, double fDistRight, out PointF ptLeft, out PointF ptRight)
        {
            fDistLeft = Math.Abs(fDistLeft);
            fDistRight = Math.Abs(fDistRight);
            double sinx = Math.Sin(angle);
            double cosx = Math.Cos(angle);
            ptLeft = new PointF();
            ptRight = new PointF();

            ptLeft.X = (float)(pt0.X + sinx * fDistLeft);
            ptLeft.Y = (float)(pt0.Y - cosx * fDistLeft);

            ptRight.X = (float)(pt0.X - sinx * fDistRight);
            ptRight.Y = (float)(pt0.Y + cosx * fDistRight);
        }

        public static void ConstructPerpendicularPoint(PointF pt0, PointF pt1, double fDist, out PointF pt, bool leftSide)
        {
            PointF pt2;
            // Both distances are fDist; the unneeded side is discarded into pt2.
            if (leftSide)
                ConstructPerpendicularPoints(pt0, pt1, fDist, fDist, out pt, out pt2);
            else
                ConstructPerpendicularPoints(pt0, pt1, fDist, fDist, out pt2, out pt);
        }

        public static void ConstructPerpendicularMidPoint(PointF pt0, PointF pt1, double fDist, out PointF pt, bool leftSide)
        {
            PointF pt2;
            PointF pMid = new PointF((pt0.X + pt1.X) / 2, (pt0.Y + pt1.Y) / 2);
            // The direction is taken from the midpoint to pt1, the same as pt0->pt1 unless the
            // segment has zero length, in which case the horizontal fallback applies.
            if (leftSide)
                ConstructPerpendicularPoints(pMid, pt1, fDist, fDist, out pt, out pt2);
            else
                ConstructPerpendicularPoints(pMid, pt1, fDist, fDist, out pt2, out pt);
        }

        /// <summary>
        /// Calculate the symmetry axis with the center, an angle and a length.pt1 and pt2 will be on the line
        /// that crosses the center point and in the same angle, each side nLen distance to the
        /// center point.This function can be used to resolve the horizontal locations.
        /// </summary>
        /// <param name="ptCenter">The given center of the shape.</param>
        /// <param name="fAngle">Angle to rotate the symmetry axis, origin angle from X-axis.</param>
        /// <param name="nLen">Distance between center and locations, it must be <code>greater than 0</code>.</param>
        /// <param name="pt1">One point resolved in same angle from ptCenter.</param>
        /// <param name="pt2">One point resolved in same angle from ptCenter.</param>
        public static void CalcSymmetricPoints(Point ptCenter, double fAngle, int nLen, out Point pt1, out Point pt2)
        {
            // Points start on a horizontal line through the center and are then rotated by fAngle
            // in radians. Example: center (0,0), nLen 10, angle 0 gives (-10,0) and (10,0).
            pt1 = new Point(ptCenter.X - nLen, ptCenter.Y);
            pt2 = new Point(ptCenter.X + nLen, ptCenter.Y);
            // The Point overload truncates to int, so rotated results may be off by one unit.
            RotatePoint(ptCenter, ref pt1, fAngle);
            RotatePoint(ptCenter, ref pt2, fAngle);
        }

        #endregion creation and api

        public static void SwapPoints(ref PointF pt0, ref PointF pt1)
        {
            float xTemp = pt0.X;
            float yTemp = pt0.Y;

            pt0.X = pt1.X;
            pt0.Y = pt1.Y;

            pt1.X = xTemp;
            pt1.Y = yTemp;
        }

        /// <summary>
        /// this function will not change the size of the point
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public static void ConstrainPoint(RectangleF rect, ref float x, ref float y)
        {
            // Clamps to [X, Right-1] and [Y, Bottom-1], treating Right and Bottom as exclusive
            // pixel bounds. Example: (0,0,100,50) maps x 150 to 99 and y -5 to 0.
            if (x < rect.X)
                x = rect.X;
            if (x > rect.Right - 1)
                x = rect.Right - 1;
            if (y < rect.Y)
                y = rect.Y;
            if (y > rect.Bottom - 1)
                y = rect.Bottom - 1;
        }

        /// <summary>
        /// find nearest point to this given point. The accuracy of this function is not good betw. 0 and 1, so convert to integers before calling this function.
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="ptTest"></param>
        /// <returns></returns>
        public static void FindNearestPointInLine(List<PointF> pts, PointF ptTest, out int index, out double distance)
        {
            // Starting at double.MaxValue means the first point is accepted; the matching box from
            // its square root covers any finite coordinates.
            double distSq = double.MaxValue;
            double sqrt = Math.Sqrt(distSq);
            index = -1;
            distance = 0;
            double left, top, right, bottom;
            // Square search box of half-size equal to the best distance so far; points outside it
            // cannot be closer, so their distance is skipped.
            CreateRectangleAtCenter(ptTest, sqrt * 2, sqrt * 2, out left, out top, out right, out bottom);

            int nVerticesCount = pts == null ? 0 : pts.Count;

            for (int i = 0; i < nVerticesCount; i++)
            {
                double xVert = pts[i].X;
                double yVert = pts[i].Y;
                // Strict bounds also skip points exactly on the box edge; their axis offset alone
                // equals the best distance, so they cannot be closer.
                if (xVert <= left || xVert >= right || yVert <= top || yVert >= bottom)
                {
                    continue;
                }

                double distSqTest = CalcDistSqForPoints(pts[i], ptTest);

                // control the range to save time
                if (distSqTest >= distSq)
                    continue;

                // An exact match cannot be beaten, so the scan stops with distance 0.
                if (distSqTest <= 0)
                {
                    index = i;
                    sqrt = 0;
                    break;
                }

                distSq = distSqTest;
                sqrt = Math.Sqrt(distSq);
                // The box shrinks to the new best distance, which makes later points cheaper to
                // reject.
                CreateRectangleAtCenter(ptTest, sqrt * 2, sqrt * 2, out left, out top, out right, out bottom);
                index = i;
            }
            // With no points, index stays -1 and distance is the initial square root of
            // double.MaxValue.
            distance = sqrt;
        }


        /// <summary>
        /// Resolve a point according to an orig point, a distance and an angle.
        /// </summary>
        /// <param name="xOrg">x of the orig point</param>
        /// <param name="yOrg">y of the orig point</param>
        /// <param name="distance">distance between the dest point and the orig point</param>
        /// <param name="angle">angle, unit: degree, valid value: 0~90,90~180,180~270, 270~360.
        ///                     When angle==0, then return yDest=yOrg, xDest=xOrg+distance;
        ///                     When angle==90, then return xDest=xOrg, yDest=yOrg+distance;
        ///                     When angle==180, then return yDest=yOrg, xDest=xOrg-distance;
        ///                     When angle==270, then return xDest=xOrg, yDest=yOrg-distance. </param>
        /// <param name="xDest">x of the dest point</param>
        /// <param name="yDest">y of the dest point</param>
        public static void CalculatePointFrom(double xOrg, double yOrg, double distance, double angle, out double xDest, out double yDest)
        {
            // Angle is in degrees from +X, with sine added to Y, so with Y down a positive angle
            // turns clockwise on screen. Example: angle 30, distance 10 from (0,0) gives (8.66,
            // 5).
            angle = UtilValue.NormalizeRotation(angle);
            if (distance <= 0)
            {
                xDest = xOrg;
                yDest = yOrg;
            }
            else if (angle <= 0)
            {
                xDest = xOrg + distance;
                yDest = yOrg;
            }
            else
            {
                double angle1 = UnitConverter.Degree2Radian(angle);
                xDest = Math.Cos(angle1) * distance + xOrg;
                yDest = Math.Sin(angle1) * distance + yOrg;
            }
        }

        /// <summary>
        /// Resolve a point according to an orig point, a distance and an angle.
        /// </summary>
        /// <param name="x0">origin x in global CS</param>
        /// <param name="y0">origin y in global CS</param>
        /// <param name="angle">angle, unit: degree, clockwise from -Y, valid value: 0~360.
        ///                     When angle==0, then return x1=x0, y1=y0-distance;
        ///                     When angle==90, then return y1=y0, x1=x0+distance;
        ///                     When angle==180, then return x1=x0, y1=y0+distance;
        ///                     When angle==270, then return y1=y0, x1=x0-distance. </param>
        /// <param name="distance">distance between the dest point and the orig point</param>
        /// <param name="x1">dest x</param>
        /// <param name="y1">dest y in global CS</param>
        public static void CalcPointWithAngleAndDistance(float x0, float y0, double angle, double distance, out float x1, out float y1)
        {
            // Angle is clockwise from the direction of smaller Y; x1 and y1 are preset so the
            // non-positive-distance return leaves the origin.
            UtilValueRange.ClampAngle(ref angle);
            x1 = x0;
            y1 = y0;

            if (distance <= 0)
            {
                return;
            }

            if (angle == 0 || angle == 360)
            {
                x1 = x0;
                y1 = (float)(y0 - distance);
            }
            else if (angle == 90)
            {
                x1 = (float)(x0 + distance);
                y1 = y0;
            }
            else if (angle == 180)
            {
                x1 = x0;
                y1 = (float)(y0 + distance);
            }
            else if (angle == 270)
            {
                x1 = (float)(x0 - distance);
                y1 = y0;
            }
            else
            {
                // Sine drives X and negated cosine drives Y for the from-top convention. Example:
                // angle 30, distance 10 from (0,0) gives (5, -8.66).
                angle = UnitConverter.Degree2Radian(angle);
                x1 = (float)(x0 + distance * Math.Sin(angle));
                y1 = (float)(y0 - distance * Math.Cos(angle));
            }

            return;
        }

        public static PointF CalcPointsCenter(List<PointF> pts)
        {
            // Center of the bounding box, not the average of the points. Example: (0,0), (1,0),
            // (10,0) give (5,0), while the mean X is 3.67. Null or empty input gives (0,0).
            return CalcRectangleFCenter(CalcExtents(pts));
        }

        /// <summary>
        /// Fit pictureW into containerSz. The aspect ratio will be maintained. But some part of the
        /// picture may be clipped if the case happens.
        /// </summary>
        /// <param name="szContainer"></param>
        /// <param name="sz"></param>
        public static void FitIntoContainer(Size szContainer, ref Size sz)
        {
            // Any non-positive dimension throws; the ratios below would otherwise divide by zero.
            if (szContainer.Width <= 0 || szContainer.Height <= 0 || sz.Width <= 0 || sz.Height <= 0)
                throw new Exception("Cannot handle size with 0 width or height in FitInfoSize().");

            // need to resize?
            if (sz.Width > szContainer.Width || sz.Height > szContainer.Height)
            {
                double containerRatio = (double)szContainer.Height / (double)szContainer.Width;
                double fixRatio = (double)sz.Height / (double)sz.Width;

                // A flatter picture than the container is limited by width, otherwise by height.
                // Example: container 100x100 and size 200x100 give 100x50; 50x300 gives height 100
                // and width 17, rounded from 16.67.
                if (fixRatio < containerRatio)
                {
                    sz.Width = szContainer.Width;
                    sz.Height = (int)(sz.Width * fixRatio + 0.5);
                }
                else
                {
                    sz.Height = szContainer.Height;
                    sz.Width = (int)(sz.Height / fixRatio + 0.5);           // this two lines are kind of different
                }
            }
        }

        public static void MaintainAspectRatio(double sourceWidth, double sourceHeight, ref double newWidth, ref double newHeight)
        {
            // Ratios are height over width; whichever new dimension is too large is reduced so the
            // result fits inside the requested box. Example: source 200x100 (0.5) and new 100x100
            // give height 50.
            double sourceRatio = sourceHeight / sourceWidth;
            double newRatio = newHeight / newWidth;

            if (newRatio < sourceRatio)
            {
                newWidth = newHeight / sourceRatio;
            }
            else if (newRatio > sourceRatio)
            {
                newHeight = newWidth * sourceRatio;
            }
        }

        public static void CalcPosForCenteringRect(int widthFix, int heightFix, int widthCenter, int heightCenter, out int left, out int top)
        {
            // Integer division truncates, and the offsets go negative when the centered size is
            // larger than the fixed one.
            left = (widthFix - widthCenter) / 2;
            top = (heightFix - heightCenter) / 2;
        }

        public static void CalcPosForCenteringRect(int x, int y, int width, int height, int widthCenter, int heightCenter, out int left, out int top)
        {
            // Same centering, offset by the outer rectangle's origin.
            left = x + (width - widthCenter) / 2;
            top = y + (height - heightCenter) / 2;
        }

        public static Rectangle ZoomToFullExtent(Rectangle rFullExtent, Size sz)
        {
            Rectangle r = new Rectangle();
            // Any non-positive size yields an empty rectangle at the origin.
            if (rFullExtent.Width <= 0 || rFullExtent.Height <= 0 || sz.Width <= 0 || sz.Height <= 0)
                return r;

            double ratio = (double)sz.Width / (double)sz.Height;
            double fullRatio = (double)rFullExtent.Width / (double)rFullExtent.Height;
            int nW, nH;

            // Finds the largest rectangle with sz's aspect ratio that fits inside rFullExtent,
            // centered. Example: full (0,0,400,300) and sz 200x100 give ratio 2 > 1.33, so 400x200
            // at Y 50.
            if (ratio > fullRatio)
            {
                nW = rFullExtent.Width;
                nH = (int)(nW / ratio + 0.5);
            }
            else
            {
                nH = rFullExtent.Height;
                nW = (int)(nH * ratio + 0.5);
            }

            r.X = rFullExtent.X + (rFullExtent.Width - nW) / 2; ;
            r.Y = rFullExtent.Y + (rFullExtent.Height - nH) / 2;
            r.Width = nW;
            r.Height = nH;

            return r;
        }

        public static void UpdateRectangle(ref RectangleF r, float left, float top, float right, float bottom, bool nonZeroThickness)
        {
            // Edges may arrive in either order; swapping makes Width and Height non-negative.
            if (left >= right)
            {
                float temp = left;
                left = right;
                right = temp;
            }
            if (top >= bottom)
            {
                float temp = top;
                top = bottom;
                bottom = temp;
            }
            r.X = left;
            r.Y = top;
            r.Width = right - left;
            r.Height = bottom - top;
            // With nonZeroThickness, a zero-size axis becomes 1 so the rectangle stays visible and
            // hit-testable.
            if (r.Width == 0 && nonZeroThickness)
                r.Width = 1;
            if (r.Height == 0 && nonZeroThickness)
                r.Height = 1;
        }

        /// <summary>
        /// see http://en.wikipedia.org/wiki/Ellipse#Tangent
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="fAngle"></param>
        /// <returns></returns>
        public static double CalcEllipseTangent(double a, double b, double fAngle)
        {
            // fAngle is the parametric angle in radians for x = a*cos t, y = b*sin t; the result
            // is the tangent's direction from Atan of dy/dx.
            double sinx = Math.Sin(fAngle);
            double cosx = Math.Cos(fAngle);

            if (a <= 0 || b <= 0)
                return 0;
            // Atan returns values in (-PI/2, PI/2), so the direction's sign along the curve is
            // lost. At fAngle 0 the denominator is zero and the infinite quotient gives a vertical
            // tangent.
            return Math.Atan((b * cosx) / (-a * sinx));
        }

        /// <summary>
        /// Vertical segment at X = x from y0 to y1, intersected with the circle of radius r at the
        /// origin.
        /// </summary>
        private static List<PointF> IntersectVLineWithCircle(double r, float x, float y0, float y1)
        {
            List<PointF> pts = new List<PointF>();        // result

            float y0_, y1_;
            // Sorted bounds let the range tests below ignore the direction of the segment.
            if (y0 <= y1)
            {
                y0_ = y0;
                y1_ = y1;
            }
            else
            {
                y0_ = y1;
                y1_ = y0;
            }
            float x_abs = Math.Abs(x);

            // A zero-length segment is a single point and counts only on exact equality with the
            // circle.
            if (y0 == y1)
            {
                if (x * x + y0 * y0 == r * r)
                {
                    PointF pt = new PointF(x, y0);
                    pts.Add(pt);
                }
                return pts;
            }

            if (r <= 0)
                return pts;
            else if (x_abs > r)
                return pts;
            else if (x_abs == r)
            {
                if (y0_ <= 0 && y1_ >= 0)
                {
                    PointF pt = new PointF(x, 0);
                    pts.Add(pt);
                }
                return pts;
            }
            else if (x_abs < r)
            {
                // Half-chord height from Pythagoras. Example: r 5, x 3 gives delta 4, so from -10
                // to 10 the hits are (3,4) then (3,-4).
                double delta = Math.Sqrt(r * r - x_abs * x_abs);
                // The lower bound is inclusive and the upper exclusive, so a hit exactly at the
                // larger endpoint is not reported.
                if (delta >= y0_ && delta < y1_)
                {
                    PointF pt = new PointF(x, (float)delta);
                    pts.Add(pt);
                }
                if (-delta >= y0_ && -delta < y1_)
                {
                    PointF pt = new PointF(x, (float)-delta);
                    pts.Add(pt);
                }
            }
            return pts;
        }

        /// <summary>
        /// Horizontal counterpart of IntersectVLineWithCircle with the axes swapped; the same
        /// half-open range rule applies.
        /// </summary>
        private static List<PointF> IntersectHLineWithCircle(double r, float y, float x0, float x1)
        {
            List<PointF> pts = new List<PointF>();        // result

            float x0_, x1_;
            if (x0 <= x1)
            {
                x0_ = x0;
                x1_ = x1;
            }
            else
            {
                x0_ = x1;
                x1_ = x0;
            }
            float y_abs = Math.Abs(y);

            // A zero-length segment is a single point and needs exact equality with the circle.
            if (x0 == x1)
            {
                if (x0 * x0 + y * y == r * r)
                {
                    PointF pt = new PointF(x0, y);
                    pts.Add(pt);
                }
                return pts;
            }

            if (r <= 0)
                return pts;
            else if (y_abs > r)
                return pts;
            else if (y_abs == r)
            {
                if (x0_ <= 0 && x1_ >= 0)
                {
                    PointF pt = new PointF(0, y);
                    pts.Add(pt);
                }
                return pts;
            }
            else if (y_abs < r)
            {
                // Example: r 5, y 3 gives delta 4, so a segment from -10 to 10 yields (4,3) then
                // (-4,3).
                double delta = Math.Sqrt(r * r - y_abs * y_abs);
                if (delta >= x0_ && delta < x1_)
                {
                    PointF pt = new PointF((float)delta, y);
                    pts.Add(pt);
                }
                if (-delta >= x0_ && -delta < x1_)
                {
                    PointF pt = new PointF((float)-delta, y);
                    pts.Add(pt);
                }
            }
            return pts;
        }

        private static List<PointF> IntersectEllipseWithLine(double width, double height, double rotation, PointF pt0, PointF pt1)
        {
            List<PointF> pts = new List<PointF>();

            PointF ptCenter = new PointF(0, 0);
            // Undoing the ellipse rotation about the origin, which is the ellipse center here,
            // makes its axes line up with X and Y.
            RotatePointInDegree(ptCenter, ref pt0, -rotation);
            RotatePointInDegree(ptCenter, ref pt1, -rotation);

            // The axis-aligned solver works entirely in this unrotated frame.
            pts = IntersectEllipseWithLine(width, height, pt0, pt1);

            // maybe angle is not 360's multiple
            RotatePointsInDegree(ptCenter, pts, rotation);
            return pts;
        }

        private static List<PointF> IntersectEllipseWithLine(double width, double height, PointF pt0, PointF pt1)
        {
            List<PointF> pts = new List<PointF>();
            PointF ptCenter = new PointF(0, 0);
            // Both sizes zero leave a point ellipse at the origin, counted if
            // DeterminePointOnLineSide puts it on the line within its tolerance.
            if (width <= 0 && height <= 0)
            {
                if (DeterminePointOnLineSide(pt0, pt1, ptCenter) == PointLinePosition.On)
                    pts.Add(ptCenter);
                return pts;
            }

            PointF ptIntersect;
            // Zero width leaves a vertical segment on the Y axis; the hit comes from
            // IntersectLines, which treats both lines as infinite.
            if (width <= 0)
            {
                float y1 = (float)(height / 2);
                if (IntersectLines(pt0, pt1, new PointF(0, -y1), new PointF(0, y1), out ptIntersect))
                    pts.Add(ptIntersect);
                return pts;
            }
            // Zero height leaves a horizontal segment on the X axis, handled the same way.
            if (height <= 0)
            {
                float x1 = (float)(width / 2);
                if (IntersectLines(pt0, pt1, new PointF(-x1, 0), new PointF(x1, 0), out ptIntersect))
                    pts.Add(ptIntersect);
                return pts;
            }

            // Stretching the shorter axis turns the ellipse into a circle of radius half the
            // longer size. Example: width 20, height 10: scale 2, and x^2/100 + y^2/25 = 1 becomes
            // x^2 + (2y)^2 = 100.
            if (width > height)
            {
                double r = width / 2;
                double scale = width / height;
                VerticalScalePoint(scale, ref pt0);
                VerticalScalePoint(scale, ref pt1);
                pts = IntersectLineWithCircle(r, pt0, pt1);
                // The inverse scale maps the circle hits back onto the ellipse; scaling is linear,
                // so the segment limits still hold.
                VerticalScalePoints(1.0 / scale, pts);
            }
            else
            {
                double r = height / 2;
                double scale = height / width;
                // Mirror case for tall ellipses: X is stretched by height/width instead.
                HorizontalScalePoint(scale, ref pt0);
                HorizontalScalePoint(scale, ref pt1);
                pts = IntersectLineWithCircle(r, pt0, pt1);
                HorizontalScalePoints(1.0 / scale, pts);
            }
            return pts;
        }

        #region scale points in horizontal or vertical coordinate system

        /// <summary>
        /// Scales X only, about the origin, for the ellipse-to-circle mapping.
        /// </summary>
        private static void HorizontalScalePoint(double scale, ref PointF pt)
        {
            pt.X = (float)(pt.X * scale);
        }

        private static void HorizontalScalePoints(double scale, List<PointF> pts)
        {
            int nVerticesPart1Count = pts == null ? 0 : pts.Count;
            for (int i = 0; i < nVerticesPart1Count; i++)
            {
                PointF pt = pts[i];
                pt.X = (float)(pt.X * scale);
                // The list indexer returns a copy of the struct, so the scaled point must be
                // stored back.
                pts[i] = pt;
            }
        }

        private static void VerticalScalePoint(double scale, ref PointF pt)
        {
            // Scales Y only, about the origin.
            pt.Y = (float)(pt.Y * scale);
        }

        private static void VerticalScalePoints(double scale, List<PointF> pts)
        {
            int nVerticesPart1Count = pts == null ? 0 : pts.Count;
            for (int i = 0; i < nVerticesPart1Count; i++)
            {
                PointF pt = pts[i];
                pt.Y = (float)(pt.Y * scale);
                // Required write-back into the list, as in HorizontalScalePoints.
                pts[i] = pt;
            }
        }

        #endregion scale points in horizontal or vertical coordinate system
    }
}
