using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Render {

    /// <summary>
    /// Client-side hit tester and a set of hit test methods when trying to hit tester a rectangle with another rectangle or some graphic paths.
    /// Except hit-testing functions, there're some functions that may be useful, such as computing the positions of the intersection parts.
    /// </summary>
    public class RectIntersectTester {
        /// <summary>
        /// Test if the parameter rectangle and a polyline is intersected
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="vPoints">Polyline vertices</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithPolyline(RectangleF rTest, List<PointF> vPoints) {
            // A null list is treated as empty: the count is 0 and IntersectWithPoints returns
            // false for null.
            int count = vPoints?.Count ?? 0;

            // A vertex inside rTest is the cheapest hit and is the only way a single-point
            // polyline can be hit, so it runs before the segment loop.
            if (IntersectWithPoints(rTest, vPoints)) {
                return true;
            }

            // With zero or one vertex there is no segment, and the vertex test above has already
            // decided the result.
            if (count <= 1) {
                return false;
            }

            // Segments join consecutive vertices only; the last vertex is never joined back to the
            // first, which is how a polyline differs from IntersectWithPolygon.
            for (int i = 0; i < (count-1); i++) {
                if (IntersectWithLine(rTest, vPoints[i], vPoints[i + 1])) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests a segment against rTest by clipping it against the four rectangle edges. A segment
        /// lying wholly inside rTest touches no edge, so callers check endpoints separately, as
        /// IntersectWithPolyline and IntersectWithPolygon do.
        /// </summary>
        public static bool IntersectWithLine(RectangleF rTest, PointF pt0, PointF pt1) {
            float left = rTest.Left, top = rTest.Top;
            float right = rTest.Right, bottom = rTest.Bottom;

            // A zero-length segment has no direction for the edge tests, so it counts as a point.
            if (pt0 == pt1) {
                return rTest.Contains(pt0);
            }

            float xmin, xmax, ymin, ymax;

            if (pt0.X < pt1.X) {
                xmin = pt0.X;
                xmax = pt1.X;
            } else {
                xmin = pt1.X;
                xmax = pt0.X;
            }
            if (pt0.Y < pt1.Y) {
                ymin = pt0.Y;
                ymax = pt1.Y;
            } else {
                ymin = pt1.Y;
                ymax = pt0.Y;
            }
            // Bounding-box rejection: if the segment's extent lies fully to one side of rTest,
            // none of the edge tests can hit.
            if (left > xmax || right < xmin ||
                top > ymax || bottom < ymin) {
                return false;
            }
            // The crossing with each edge's line is accepted only if it falls within that edge's
            // span. For example, with rTest (0,0,10,10) and a segment from (-5,5) to (15,5), the
            // left edge is crossed at y = 5, which lies within 0..10.
            if (IntersectWithHorizontalLine(pt0, pt1, left, right, top) ||
                IntersectWithHorizontalLine(pt0, pt1, left, right, bottom) ||
                IntersectWithVerticalLine(pt0, pt1, top, bottom, left) ||
                IntersectWithVerticalLine(pt0, pt1, top, bottom, right)) {
                return true;

            }
            return false;
        }

        /// <summary>
        /// Test if a point in the vertices of some item is intersected with some rectangle.
        /// </summary>
        /// <param name="rTest">Rectangle to hit test</param>
        /// <param name="vPoints">Point list</param>
        /// <returns>Test result telling if a point is intersected with normal rectangle</returns>
        public static bool IntersectWithPoints(RectangleF rTest, List<PointF> vPoints) {
            if (vPoints == null) {
                return false;
            }
            foreach (PointF pt in vPoints) {
                if (rTest.Contains(pt)) {
                    return true;
                }
            }
            return false;
        }
        #region Ellipse-Related
        /// <summary>
        /// Test if the normal rectangle and an ellipse are intersected
        /// </summary>
        /// <param name="rTest">Rectangle being tested</param>
        /// <param name="rEllipse">Ellipse being tested</param>
        /// <returns>Bool telling the two shapes are intersected</returns>
        public static bool IntersectWithEllipse(RectangleF rTest, RectangleF rEllipse) {
            // The center is taken before the degenerate checks, and the translation step further
            // down uses it.
            PointF ptCenter = UtilGraphic.GetRectangleCenter(rEllipse);

            // A zero-width ellipse collapses to a vertical segment at its left X.
            if (rEllipse.Width <= 0f) {
                return IntersectWithLine(rTest, new PointF(rEllipse.X, rEllipse.Y), new PointF(rEllipse.X, rEllipse.Bottom));
            }
            // A zero-height ellipse collapses to a horizontal segment at its top Y.
            if (rEllipse.Height <= 0f) {
                return IntersectWithLine(rTest, new PointF(rEllipse.X, rEllipse.Y), new PointF(rEllipse.Right, rEllipse.Y));
            }
            // An ellipse lying wholly inside the selection is a hit even though no rectangle edge
            // touches its outline.
            if (rTest.Contains(rEllipse)) {
                return true;
            }
            // Past this point the two bounding boxes overlap.
            if (!rTest.IntersectsWith(rEllipse)) {
                return false;
            }
            // Once the boxes overlap, a selection that spans the center's X or Y takes in part of
            // the ellipse. For example, when it spans the center X, it covers some vertical chord
            // through the center.
            if ((rTest.X <= ptCenter.X && rTest.Right >= ptCenter.X) ||
                rTest.Y <= ptCenter.Y && rTest.Bottom >= ptCenter.Y) {
                return true;
            }
            // A selection corner inside the ellipse covers the case where the selection lies
            // wholly inside the ellipse, which the edge-crossing checks below cannot detect.
            if (EllipseContainsRectangleCorner(rEllipse, rTest)) {
                return true;
            }
            // Translate
            rTest.X -= ptCenter.X;
            // From here rTest is in ellipse-centered coordinates, because the Check* helpers solve
            // x²/a² + y²/b² = 1 around the origin.
            rTest.Y -= ptCenter.Y;
            // The left and right edges of the selection are tested against the ellipse outline,
            // and then the top and bottom edges.
            if (CheckEllipseVerticalIntersection(rTest, rEllipse, rTest.X)) {
                return true;
            }
            if (CheckEllipseVerticalIntersection(rTest, rEllipse, rTest.Right)) {
                return true;
            }
            if (CheckEllipseHorizontalIntersection(rTest, rEllipse, rTest.Y)) {
                return true;
            }
            if (CheckEllipseHorizontalIntersection(rTest, rEllipse, rTest.Bottom)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hit test an ellipse in the view with another rectangle.
        /// </summary>
        /// <param name="rTest">Rectangle not rotated</param>
        /// <param name="rEllipse">Ellipse not rotated, the same as rTest but probably a different rotation point.</param>
        /// <param name="rotation">Rotation in degree</param>
        /// <returns>Tells if the rectangle is hit test with an ellipse</returns>
        public static bool IntersectWithEllipse(RectangleF rTest, RectangleF rEllipse, double rotation) {
            // Unlike the unrotated overload, rotation is applied about the ellipse's own center.
            PointF ptCenter = UtilGraphic.GetRectangleCenter(rEllipse);
            double r = UnitConverter.Degree2Radian(rotation);

            // Special cases first
            if (rEllipse.Width <= 0 && rEllipse.Height <= 0) {
                return rTest.Contains(new PointF(rEllipse.X, rEllipse.Y));
            }

            // The rotated corners of a zero-width rectangle coincide in pairs. pts0[1] and pts0[2]
            // are taken as the two distinct ends of the segment, which relies on the corner order
            // that RotateRectangle returns.
            if (rEllipse.Width <= 0) {
                PointF[] pts0;

                UtilGraphic.RotateRectangle(rEllipse, r, out pts0);
                return IntersectWithLine(rTest, pts0[1], pts0[2]);
            }
            // For zero height, the distinct ends are taken as pts0[0] and pts0[1].
            if (rEllipse.Height <= 0) {
                PointF[] pts0;

                UtilGraphic.RotateRectangle(rEllipse, r, out pts0);
                return IntersectWithLine(rTest, pts0[0], pts0[1]);
            }
            // The ellipse's rotated bounding box lying fully inside rTest means the whole ellipse
            // is selected.
            if (ContainRectangle(rTest, rEllipse, ptCenter, rotation)) {
                return true;
            }
            // The selection is rotated by -rotation, into the ellipse's unrotated frame, so that
            // an axis-aligned point-in-ellipse test can be used on its corners.
            if (EllipseContainsRectangleCorner(rEllipse, rTest, ptCenter, -rotation)) {
                return true;
            }

            // Use scaling information
            double r0 = rEllipse.Width / 2;
            double r1 = rEllipse.Height / 2;
            double rmax = r0 > r1 ? r0 : r1;
            double xScale = rmax/r0;
            double yScale = rmax/r1;
            List<PointF> polygon = TransformRectangle(rTest, ptCenter, -rotation, xScale, yScale);

            // The transformed polygon is centered on the origin, so the circle is tested at (0,0).
            return IntersectCirclePolygon(new PointF(0, 0), rmax, polygon);
        }
      
        /// <summary>
        /// Check if a rotated ellipse is intersected with some normal rectangle
        /// </summary>
        /// <param name="rTest">Normal rectangle to test</param>
        /// <param name="rEllipse">Ellipse to hit test</param>
        /// <param name="rotation">Ellipse's rotation</param>
        /// <param name="ptCenter">Rectangle's rotation center</param>
        /// <returns>If the rectangle and rotated ellipse will be intersected</returns>
        public static bool IntersectWithEllipse(RectangleF rTest, RectangleF rEllipse, double rotation, PointF ptCenter) {
            // Overload for an ellipse that is part of a larger shape rotated about ptCenter. For
            // example, the corner arcs of a rounded rectangle use it.
            double radRotation = UnitConverter.Degree2Radian(rotation);

            PointF ptEllipseCenter = UtilGraphic.GetRectangleCenter(rEllipse);
            // Only the ellipse center is moved by the outer rotation. The ellipse's own
            // orientation is then given by the same rotation angle in the two-argument call.
            UtilGraphic.RotatePoint(ptCenter, ref ptEllipseCenter, radRotation);
            // Get the new rect that is centered at the rotated ellipse center
            rEllipse = UtilGraphic.CreateRectangleFAtCenter(ptEllipseCenter, rEllipse.Width, rEllipse.Height);

            return IntersectWithEllipse(rTest, rEllipse, rotation);
        }
        #endregion

        #region Rectangle-Related
        /// <summary>
        /// Check if the normal rectangle and rotated rectangle are intersected
        /// </summary>
        /// <param name="rTest">Rectangle being tested</param>
        /// <param name="r">Rectangle to test</param>
        /// <param name="rotation">Rectangle rotation in degree</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithRect(RectangleF rTest, RectangleF r, double rotation) {
            // The rectangle is rotated about its own center and then treated as a four-point
            // polygon.
            List<PointF> pts = UtilGraphic.GetCorners(r);
            PointF ptCenter = UtilGraphic.GetRectangleCenter(r);

            UtilShapeOperation.RotatePoints(pts, rotation, ptCenter);

            return IntersectWithPolygon(rTest, pts);
        }

        /// <summary>
        /// Test a rotated rectangle is inside a normal rectangle
        /// </summary>
        /// <param name="rTest">Normal rectangle to test</param>
        /// <param name="r">Rotated rectangle to test</param>
        /// <param name="ptCenter">Rotation center of the rotated rectangle</param>
        /// <param name="rotationDegree">Rotation in degree</param>
        /// <returns>Contain result</returns>
        public static bool ContainRectangle(RectangleF rTest, RectangleF r, PointF ptCenter, double rotationDegree) {
            // Returns true only if every rotated corner lies in rTest. Because rTest is convex,
            // this means the whole rotated rectangle is contained.
            List<PointF> corners = UtilGraphic.GetCorners(r);
            double rotationRadian = UnitConverter.Degree2Radian(rotationDegree);

            UtilGraphic.RotatePoints(ptCenter, corners, rotationRadian);

            foreach (PointF pt in corners) {
                if (!rTest.Contains(pt)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hit testing of the round rectangle shape of the corner radius but each corner's radius is the same.
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="r">Round Rectangle to test with</param>
        /// <param name="radiusCorner">Corner radius for each corner</param>
        /// <returns>The hit-test result</returns>
        public static bool IntersectWithRoundRect(RectangleF rTest, RectangleF r, float radiusCorner) {
            // Special case: zero corner radius
            if (radiusCorner <= 0) {
                // With no rounding, the shape is just r.
                return rTest.IntersectsWith(r);
            }

            // Check the major part of the round rectangle
            List<PointF> pts = UtilShapeGraphic.ConstructMajorPartForRoundRectangle(r, radiusCorner);
            if (IntersectWithPolygon(rTest, pts)) {
                return true;
            }
            // Check the corner ellipse for corner 0
            RectangleF rEllipse = new RectangleF();
            rEllipse.Width = radiusCorner * 2;
            rEllipse.Height = radiusCorner * 2;
            rEllipse.X = r.X;
            rEllipse.Y = r.Y;
            // Each corner circle is tested as a whole. This is enough because the part of the
            // circle outside the rounded outline lies inside the central polygon's coverage, or
            // else outside the shape's bounds.
            if (IntersectWithEllipse(rTest, rEllipse)) {
                return true;
            }
            // Check the corner ellipse for corner 1
            rEllipse.X = r.Right - radiusCorner * 2f;
            rEllipse.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse)) {
                return true;
            }
            // Check the corner ellipse for corner 2
            rEllipse.X = r.Right - radiusCorner * 2f;
            rEllipse.Y = r.Bottom - radiusCorner * 2f;
            if (IntersectWithEllipse(rTest, rEllipse)) {
                return true;
            }
            // Check the corner ellipse for corner 3
            rEllipse.X = r.X;
            rEllipse.Y = r.Bottom - radiusCorner * 2;
            if (IntersectWithEllipse(rTest, rEllipse)) {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Hit testing of the round rectangle shape of the corner radius but each corner's radius is the same. And the shape's rotation is available to transform.
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="r">Round Rectangle to test with</param>
        /// <param name="radiusCorner">Corner radius for each corner</param>
        /// <param name="rotation">Round Rectangle's rotation</param>
        /// <returns>The hit-test result</returns>
        public static bool IntersectWithRoundRect(RectangleF rTest, RectangleF r, float radiusCorner, double rotation) {
            // The whole shape, including the polygon and every corner circle, rotates about the
            // center of r.
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);

            // Special case: zero corner radius
            if (radiusCorner <= 0) {
                // A rounded rectangle with no rounding is a rotated rectangle.
                return IntersectWithRect(rTest, r, rotation);
            }

            // Check the major part of the round rectangle
            List<PointF> pts = UtilShapeGraphic.ConstructMajorPartForRoundRectangle(r, radiusCorner);
            if (IntersectWithPolygon(rTest, pts, ptCenter, rotation)) {
                return true;
            }
            // Check the corner ellipse for corner 0
            RectangleF rEllipse = new RectangleF();
            rEllipse.Width = radiusCorner * 2;
            rEllipse.Height = radiusCorner * 2;
            rEllipse.X = r.X;
            rEllipse.Y = r.Y;
            // Each corner circle's center is rotated about the shape center, using the
            // four-argument overload.
            if (IntersectWithEllipse(rTest, rEllipse, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 1
            rEllipse.X = r.Right - radiusCorner * 2;
            rEllipse.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 2
            rEllipse.X = r.Right - radiusCorner * 2;
            rEllipse.Y = r.Bottom - radiusCorner * 2;
            if (IntersectWithEllipse(rTest, rEllipse, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 3
            rEllipse.X = r.X;
            rEllipse.Y = r.Bottom - radiusCorner * 2;
            if (IntersectWithEllipse(rTest, rEllipse, rotation, ptCenter)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the diagonal round rectangle and the normal rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="r">Diagonal rect to test</param>
        /// <param name="radiusCorner1">Radius for corner1</param>
        /// <param name="radiusCorner2">Radius for corner2</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithDiagonalRoundRect(RectangleF rTest, RectangleF r, float radiusCorner1, float radiusCorner2) {
            // Special case: zero corner radius
            if (radiusCorner1 <= 0 && radiusCorner2 <= 0) {
                return rTest.IntersectsWith(r);
            }

            // Check the major part of the round rectangle
            List<PointF> pts =
                UtilShapeGraphic.ConstructMajorPartForDiagonalRoundRectangle(r, radiusCorner1, radiusCorner2);
            if (IntersectWithPolygon(rTest, pts)) {
                return true;
            }
            // Check the corner ellipse for corner 0
            RectangleF rEllipse1 = new RectangleF();
            rEllipse1.Width = radiusCorner1*2;
            rEllipse1.Height = radiusCorner1*2;
            RectangleF rEllipse2 = new RectangleF();
            rEllipse2.Width = radiusCorner2*2;
            rEllipse2.Height = radiusCorner2*2;

            rEllipse1.X = r.X;
            rEllipse1.Y = r.Y;
            // The ellipse is always tested. When radiusCorner1 is 0, it is degenerate and
            // IntersectWithEllipse reduces it to a line or point at the corner.
            if (IntersectWithEllipse(rTest, rEllipse1)) {
                return true;
            }
            // Check the corner ellipse for corner 1
            rEllipse2.X = r.Right - radiusCorner2 * 2;
            rEllipse2.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse2)) {
                return true;
            }
            // Check the corner ellipse for corner 2
            rEllipse1.X = r.Right - radiusCorner1 * 2;
            rEllipse1.Y = r.Bottom - radiusCorner1 * 2;
            if (IntersectWithEllipse(rTest, rEllipse1)) {
                return true;
            }
            // Check the corner ellipse for corner 3
            rEllipse2.X = r.X;
            rEllipse2.Y = r.Bottom - radiusCorner2 * 2;
            if (IntersectWithEllipse(rTest, rEllipse2)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the diagonal round rectangle and the rotated rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="r">Diagonal rect to test</param>
        /// <param name="radiusCorner1">Radius for corner1</param>
        /// <param name="radiusCorner2">Radius for corner2</param>
        /// <param name="rotation">Rotation in degree</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithDiagonalRoundRect(RectangleF rTest, RectangleF r, float radiusCorner1, float radiusCorner2, double rotation) {
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);

            // Special case: zero corner radius
            if (radiusCorner1 <= 0 && radiusCorner2 <= 0) {
                return IntersectWithRect(rTest, r, rotation);
            }

            // Check the major part of the round rectangle
            List<PointF> pts =
                UtilShapeGraphic.ConstructMajorPartForDiagonalRoundRectangle(r, radiusCorner1, radiusCorner2);
            if (IntersectWithPolygon(rTest, pts, ptCenter, rotation)) {
                return true;
            }
            // Check the corner ellipse for corner 0
            RectangleF rEllipse1 = new RectangleF();
            rEllipse1.Width = radiusCorner1 * 2;
            rEllipse1.Height = radiusCorner1 * 2;
            RectangleF rEllipse2 = new RectangleF();
            rEllipse2.Width = radiusCorner2 * 2;
            rEllipse2.Height = radiusCorner2 * 2;

            rEllipse1.X = r.X;
            rEllipse1.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse1, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 1
            rEllipse2.X = r.Right - radiusCorner2 * 2;
            rEllipse2.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse2, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 2
            rEllipse1.X = r.Right - radiusCorner1 * 2;
            rEllipse1.Y = r.Bottom - radiusCorner1 * 2;
            if (IntersectWithEllipse(rTest, rEllipse1, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 3
            rEllipse2.X = r.X;
            rEllipse2.Y = r.Bottom - radiusCorner2 * 2;
            if (IntersectWithEllipse(rTest, rEllipse2, rotation, ptCenter)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the same-side round rectangle and the normal rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="r">Same-side round rect to test</param>
        /// <param name="radiusCorner1">Radius for corner1</param>
        /// <param name="radiusCorner2">Radius for corner2</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithSameSideRoundRect(RectangleF rTest, RectangleF r, float radiusCorner1, float radiusCorner2) {
            // Special case: zero corner radius
            if (radiusCorner1 <= 0 && radiusCorner2 <= 0) {
                return rTest.IntersectsWith(r);
            }

            // Check the major part of the round rectangle
            List<PointF> pts =
                UtilShapeGraphic.ConstructMajorPartForSameSideRoundRectangle(r, radiusCorner1, radiusCorner2);
            if (IntersectWithPolygon(rTest, pts)) {
                return true;
            }
            // Check the corner ellipse for corner 0
            RectangleF rEllipse1 = new RectangleF();
            rEllipse1.Width = radiusCorner1 * 2;
            rEllipse1.Height = radiusCorner1 * 2;
            RectangleF rEllipse2 = new RectangleF();
            rEllipse2.Width = radiusCorner2 * 2;
            rEllipse2.Height = radiusCorner2 * 2;

            rEllipse1.X = r.X;
            rEllipse1.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse1)) {
                return true;
            }
            // Check the corner ellipse for corner 1
            rEllipse1.X = r.Right - radiusCorner1 * 2;
            rEllipse1.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse1)) {
                return true;
            }
            // Check the corner ellipse for corner 2
            rEllipse2.X = r.Right - radiusCorner2 * 2;
            rEllipse2.Y = r.Bottom - radiusCorner2 * 2;
            if (IntersectWithEllipse(rTest, rEllipse2)) {
                return true;
            }
            // Check the corner ellipse for corner 3
            rEllipse2.X = r.X;
            rEllipse2.Y = r.Bottom - radiusCorner2 * 2;
            if (IntersectWithEllipse(rTest, rEllipse2)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the same-side round rectangle and the rotated rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="r">Same-side round rect to test</param>
        /// <param name="radiusCorner1">Radius for corner1</param>
        /// <param name="radiusCorner2">Radius for corner2</param>
        /// <param name="rotation">Rotation in degree</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithSameSideRoundRect(RectangleF rTest, RectangleF r, float radiusCorner1,
            float radiusCorner2, double rotation) {
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);

            // Special case: zero corner radius
            if (radiusCorner1 <= 0 && radiusCorner2 <= 0) {
                return IntersectWithRect(rTest, r, rotation);
            }

            // Check the major part of the round rectangle
            List<PointF> pts =
                UtilShapeGraphic.ConstructMajorPartForSameSideRoundRectangle(r, radiusCorner1, radiusCorner2);
            if (IntersectWithPolygon(rTest, pts, ptCenter, rotation)) {
                return true;
            }
            // Check the corner ellipse for corner 0
            RectangleF rEllipse1 = new RectangleF();
            rEllipse1.Width = radiusCorner1 * 2;
            rEllipse1.Height = radiusCorner1 * 2;
            RectangleF rEllipse2 = new RectangleF();
            rEllipse2.Width = radiusCorner2 * 2;
            rEllipse2.Height = radiusCorner2 * 2;

            rEllipse1.X = r.X;
            rEllipse1.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse1, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 1
            rEllipse1.X = r.Right - radiusCorner1 * 2;
            rEllipse1.Y = r.Y;
            if (IntersectWithEllipse(rTest, rEllipse1, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 2
            rEllipse2.X = r.Right - radiusCorner2 * 2;
            rEllipse2.Y = r.Bottom - radiusCorner2 * 2;
            if (IntersectWithEllipse(rTest, rEllipse2, rotation, ptCenter)) {
                return true;
            }
            // Check the corner ellipse for corner 3
            rEllipse2.X = r.X;
            rEllipse2.Y = r.Bottom - radiusCorner2 * 2;
            if (IntersectWithEllipse(rTest, rEllipse2, rotation, ptCenter)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the rectangle forming a plaque shape
        /// </summary>
        /// <param name="rTest">Rectangle to check</param>
        /// <param name="r">Rectangle forming the entrance rectangle</param>
        /// <param name="radiusCorner">Corner radius for each corner of the plaque shape</param>
        /// <param name="rotation">Rotation in degree</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithPlaque(RectangleF rTest, RectangleF r, float radiusCorner, double rotation) {
            // The plaque's concave corners are cut out of r, so the corner test below works in r's
            // unrotated frame.
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);

            // Special case: zero corner radius
            if (radiusCorner <= 0) {
                return IntersectWithRect(rTest, r, rotation);
            }

            // Check the entrance part
            List<PointF> pts = UtilShapeGraphic.ConstructCrossPartForRoundRectangle(r, radiusCorner);
            // The cross-shaped polygon, with the corner notches removed, is tested after rotation
            // about the center of r.
            if (IntersectWithPolygon(rTest, pts, ptCenter, rotation)) {
                return true;
            }
            // Rotate rTest
            List<PointF> pts0 = UtilGraphic.GetCorners(rTest);
            // The selection corners are turned back by -rotation about the same center, so that
            // the corner test can use the unrotated r.
            UtilShapeOperation.RotatePoints(pts0, -rotation, ptCenter);

            // Check
            foreach (PointF pt0 in pts0) {
                // Only the selection's corners are tested against the corner regions; the last
                // argument is 0 for the corner regions too.
                if (HitTester.IsPointInPlaqueCorner(pt0, r, radiusCorner, 0)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check the rectangle forming a plaque but not rotated shape
        /// </summary>
        /// <param name="rTest">Rectangle to check</param>
        /// <param name="r">Rectangle forming the entrance rectangle</param>
        /// <param name="radiusCorner">Corner radius for each corner of the plaque shape</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithPlaque(RectangleF rTest, RectangleF r, float radiusCorner) {
            // Special case: zero corner radius
            if (radiusCorner <= 0) {
                // With no corner radius the plaque is plain r.
                return rTest.IntersectsWith(r);
            }
            // Check the entrance part
            List<PointF> pts = UtilShapeGraphic.ConstructCrossPartForRoundRectangle(r, radiusCorner);
            if (IntersectWithPolygon(rTest, pts)) {
                return true;
            }
            // No rotation is needed here: the selection corners are tested directly against r.
            List<PointF> pts0 = UtilGraphic.GetCorners(rTest);
            // Check
            foreach (PointF pt0 in pts0) {
                if (HitTester.IsPointInPlaqueCorner(pt0, r, radiusCorner, 0)) {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Arc-Related
        /// <summary>
        /// Check the pie shape and the normal rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="rPie">Bounding rectangle of the pie</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithPie(RectangleF rTest, RectangleF rPie, double angleStart, double angleSweep) {
            // Simple bound test
            if (!IntersectWithEllipse(rTest, rPie)) {
                return false;
            }
            // Check the four corners if the partial part of the ellipse is dumped
            if (!AnyCornerInOpenPartOfPie(rPie, angleStart, angleSweep, rTest)) {
                return true;
            }
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(rPie);
            // Each edge ray is found by offsetting the angle by 90° for CalcPointOnEllipse. This
            // matches that helper's angle origin, not the one used for arc sweeps.
            PointF ptHand0 = UtilGraphic.CalcPointOnEllipse(rPie, angleStart + 90.0);
            PointF ptHand1 = UtilGraphic.CalcPointOnEllipse(rPie, angleStart + angleSweep + 90.0);

            // Otherwise, the selection has to cross one of the two straight edges from the center
            // to count.
            if (IntersectWithLine(rTest, ptCenter, ptHand0) ||
                IntersectWithLine(rTest, ptCenter, ptHand1)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check the rotated pie shape and the rotated rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="rPie">Bounding rectangle of the pie</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <param name="rotation">Rotation in degree</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithPie(RectangleF rTest, RectangleF rPie, double angleStart, double angleSweep, double rotation) {
            // Simple bound test
            if (!IntersectWithEllipse(rTest, rPie, rotation)) {
                return false;
            }

            // Check the four corners if the partial part of the ellipse is dumped
            double radRotation = UnitConverter.Degree2Radian(rotation);
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(rPie);

            PointF[] pts0;

            // The selection is rotated back into the pie's own frame, so that the sweep test can
            // use unrotated angles.
            UtilGraphic.RotateRectangle(rTest, -radRotation, ptCenter, out pts0);
            if (!AnyPointInOpenPartOfPie(rPie, angleStart, angleSweep, pts0)) {
                return true;
            }
            PointF ptHand0 = UtilGraphic.CalcPointOnEllipse(rPie, angleStart + 90.0);
            PointF ptHand1 = UtilGraphic.CalcPointOnEllipse(rPie, angleStart + angleSweep + 90.0);
            // The edge-ray endpoints are computed unrotated and then rotated forward, because they
            // are tested against the unrotated selection.
            UtilGraphic.RotatePoint(ptCenter, ref ptHand0, radRotation);
            UtilGraphic.RotatePoint(ptCenter, ref ptHand1, radRotation);
            if (IntersectWithLine(rTest, ptCenter, ptHand0) ||
                IntersectWithLine(rTest, ptCenter, ptHand1)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test if an arc is hit test with a normal rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="rArc">Bounding rectangle of the arc</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithArc(RectangleF rTest, RectangleF rArc, double angleStart, double angleSweep) {
            // Special case: one of the corner is in the rectangle
            PointF ptStart = PointF.Empty, ptEnd = PointF.Empty;

            // Endpoints are checked first, because the perimeter test below does not cover an arc
            // that ends inside the selection.
            UtilGraphic.CalcArcEndPoints(rArc, angleStart, angleSweep, out ptStart, out ptEnd);

            // Test if any endpoint of the arc is inside rTest
            if (rTest.Contains(ptStart) || rTest.Contains(ptEnd)) {
                return true;
            }
            // Missing the full ellipse rules out any part of its arc.
            if (!IntersectWithEllipse(rTest, rArc)) {
                return false;
            }
            // Check if the arc rectangle is a line
            if (rArc.Width <= 0 || rArc.Height <= 0) {
                return rTest.IntersectsWith(rArc);
            }

            // Only outline crossings whose angle lies within the sweep count. An arc lying wholly
            // inside the selection was caught by the endpoint test.
            foreach (PointF pt in CalcIntersetionOnEllipse(rArc, rTest)) {
                if (UtilGraphic.IsPointInArcSweepAngle(rArc, angleStart, angleSweep, pt)) {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Test if a rotated arc is hit test with a normal rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="rArc">Bounding rectangle of the arc</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <param name="rotation">Rotation for the arc, in degrees.</param>
        /// <returns>The intersection test result</returns>
        public static bool IntersectWithArc(RectangleF rTest, RectangleF rArc, double angleStart, double angleSweep, double rotation) {
            // Special case: one of the corner is in the rectangle
            PointF ptStart = PointF.Empty, ptEnd = PointF.Empty;

            // This overload rotates the endpoints, so they can be compared with the unrotated
            // selection.
            UtilGraphic.CalcArcEndPoints(rArc, angleStart, angleSweep, out ptStart, out ptEnd, rotation);

            // Test if any endpoint of the arc is inside rTest
            if (rTest.Contains(ptStart) || rTest.Contains(ptEnd)) {
                return true;
            }
            if (!IntersectWithEllipse(rTest, rArc, rotation)) {
                return false;
            }
            // Check if the arc rectangle is a line
            if (rArc.Width <= 0 || rArc.Height <= 0) {
                return IntersectWithRect(rTest, rArc, rotation);
            }

            // Compute the four corners of rTest.
            // Perform line intersection one-by-one.
            List<PointF> pts = UtilGraphic.GetCorners(rTest);
            // The result of GetCorners is guarded against anything other than four corners before
            // it is indexed.
            if (pts == null || pts.Count != 4) {
                return false;
            }
            // Each selection edge, including the closing edge 3→0, is intersected with the rotated
            // ellipse, and each hit is filtered by the sweep.
            if (CheckLineIntersectWithArc(rArc, angleStart, angleSweep, rotation, pts[0], pts[1])) {return true;}
            if (CheckLineIntersectWithArc(rArc, angleStart, angleSweep, rotation, pts[1], pts[2])) {return true;}
            if (CheckLineIntersectWithArc(rArc, angleStart, angleSweep, rotation, pts[2], pts[3])) {return true;}
            if (CheckLineIntersectWithArc(rArc, angleStart, angleSweep, rotation, pts[3], pts[0])) {return true;}

            return false;
        }

        /// <summary>
        /// Test if a flat arc/block arc is intersected with a rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to hit testing</param>
        /// <param name="rArc">Rectangle binding the outer ellipse</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <param name="innerArcSizeFactor">Factor relative to the outer ellipse</param>
        /// <returns>Hit test result</returns>
        public static bool IntersectWithBlockArc(RectangleF rTest, RectangleF rArc, double angleStart, double angleSweep, double innerArcSizeFactor) {
            // The inner arc comes from scaling the outer bounding box by innerArcSizeFactor;
            // ScaleRectangle does the placement.
            RectangleF rArc0 = UtilGraphic.ScaleRectangle(rArc, innerArcSizeFactor);
            PointF p0 = PointF.Empty, p1 = PointF.Empty;
            PointF q0 = PointF.Empty, q1 = PointF.Empty;

            UtilGraphic.CalcArcEndPoints(rArc, angleStart, angleSweep, out p0, out p1);
            UtilGraphic.CalcArcEndPoints(rArc0, angleStart, angleSweep, out q0, out q1);

            // A hit on any of the four end caps, two outer and two inner endpoints, ends the test
            // early.
            if (rTest.Contains(p0) || rTest.Contains(p1) ||
                rTest.Contains(q0) || rTest.Contains(q1)) {
                return true;
            }

            if (!IntersectWithEllipse(rTest, rArc)) {
                return false;
            }
            // Check if the arc rectangle is a line
            if (rArc.Width <= 0 || rArc.Height <= 0) {
                return rTest.IntersectsWith(rArc);
            }
            // A selection corner inside the band region means the selection overlaps the filled
            // block arc.
            foreach (PointF pt in UtilGraphic.GetCorners(rTest)) {
                if (HitTester.HitTestBlockArc(rArc, angleStart, angleSweep, innerArcSizeFactor, pt, 0)) {
                    return true;
                }
            }
            // p0-q0 and p1-q1 are the straight end caps that join the outer and inner arcs.
            if (IntersectWithLine(rTest, p0, q0)) {
                return true;
            }
            if (IntersectWithLine(rTest, p1, q1)) {
                return true;
            }
            // The inner and outer arcs are each tested as curves. Between them, the caps and
            // corners, a selection that crosses the band without containing an endpoint is caught.
            if (IntersectWithArc(rTest, rArc, angleStart, angleSweep)) {
                return true;
            }
            if (IntersectWithArc(rTest, rArc0, angleStart, angleSweep)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test if a flat arc/block arc is intersected with a rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to hit testing</param>
        /// <param name="rArc">Rectangle binding the outer ellipse</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <param name="innerArcSizeFactor">Factor relative to the outer ellipse</param>
        /// <param name="rotation">Arc rotation</param>
        /// <returns>Hit test result</returns>
        public static bool IntersectWithBlockArc(RectangleF rTest, RectangleF rArc, double angleStart, double angleSweep,
                                                 double innerArcSizeFactor, double rotation) {
            // Same structure as the unrotated block-arc test. The endpoints are computed in the
            // rotated frame, while the selection is rotated back for the region and arc tests.
            RectangleF rArc0 = UtilGraphic.ScaleRectangle(rArc, innerArcSizeFactor);
            PointF p0 = PointF.Empty, p1 = PointF.Empty;
            PointF q0 = PointF.Empty, q1 = PointF.Empty;
            double radRotation = UnitConverter.Degree2Radian(rotation);

            UtilGraphic.CalcArcEndPoints(rArc, angleStart, angleSweep, out p0, out p1, rotation);
            UtilGraphic.CalcArcEndPoints(rArc0, angleStart, angleSweep, out q0, out q1, rotation);

            if (rTest.Contains(p0) || rTest.Contains(p1) ||
                rTest.Contains(q0) || rTest.Contains(q1)) {
                return true;
            }
            if (!IntersectWithEllipse(rTest, rArc, rotation)) {
                return false;
            }
            // Check if the arc rectangle is a line
            if (rArc.Width <= 0 || rArc.Height <= 0) {
                return IntersectWithRect(rTest, rArc, rotation);
            }

            // Rotate the rectangle
            PointF center = UtilGraphic.CalcRectangleFCenter(rArc);
            PointF[] pts;

            // From here the work is in the arc's unrotated frame: the selection becomes a rotated
            // polygon, pts.
            UtilGraphic.RotateRectangle(rTest, -radRotation, center, out pts);
            if (pts.Length != 4) {
                return false;
            }
            foreach (PointF pt in pts) {
                if (HitTester.HitTestBlockArc(rArc, angleStart, angleSweep, innerArcSizeFactor, pt, 0)) {
                    return true;
                }
            }
            UtilGraphic.RotatePoint(center, ref p0, -radRotation);
            UtilGraphic.RotatePoint(center, ref p1, -radRotation);
            UtilGraphic.RotatePoint(center, ref q0, -radRotation);
            UtilGraphic.RotatePoint(center, ref q1, -radRotation);
            int count = pts.Length;

            for (int i = 0; i < count; i++) {
                PointF pt0 = pts[i];
                PointF pt1 = pts[(i + 1) % count];

                PointF pt = PointF.Empty;

                // The caps p0-q0 and p1-q1 have been turned back into the unrotated frame, the
                // same frame as pt0 and pt1.
                if (UtilGraphic.IntersectLines(pt0, pt1, p0, q0, out pt)) {
                    return true;
                }
                if (UtilGraphic.IntersectLines(pt0, pt1, p1, q1, out pt)) {
                    return true;
                }
                // The rotation is 0 because pts has already been turned into the arc's frame.
                if (CheckLineIntersectWithArc(rArc, angleStart, angleSweep, 0, pt0, pt1)) {
                    return true;
                }
                if (CheckLineIntersectWithArc(rArc0, angleStart, angleSweep, 0, pt0, pt1)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Test if a chord is hit test with a normal rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="rArc">Bounding rectangle of the arc</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithChord(RectangleF rTest, RectangleF rArc, double angleStart, double angleSweep) {
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(rArc);
            PointF ptStart = PointF.Empty, ptEnd = PointF.Empty;

            // vPoints is the triangle of the two arc endpoints and the center. It is used both as
            // a containment test and as a polygon.
            UtilGraphic.CalcArcEndPoints(rArc, angleStart, angleSweep, out ptStart, out ptEnd);
            List<PointF> vPoints = UtilCollections.CreateList(ptStart, ptEnd, ptCenter);
            // Special case: one of the corner is in the rectangle
            if (rTest.Contains(ptStart) || rTest.Contains(ptEnd)) {
                return true;
            }
            // Crossing the chord line means the selection touches the chord shape's straight edge.
            if (IntersectWithLine(rTest, ptStart, ptEnd)) {
                return true;
            }
            // For sweeps under 180°, the chord region is the pie minus the center triangle.
            if (angleSweep < 180.0) {
                if (!IntersectWithPie(rTest, rArc, angleStart, angleSweep)) {
                    return false;
                }
                // rTest must be inside mixed shape by:
                // 1) triangle
                // 2) partial part of the ellipse
                if (IsRectInTriangle(rTest, vPoints)) {
                    // whole shape
                    return false;
                }
                // It doesn't mean if a point is inside the triangle only
                if (IntersectWithLine(rTest, ptStart, ptCenter) || IntersectWithLine(rTest, ptEnd, ptCenter)) {
                    return false;
                }
                return true;
            }
            // For sweeps of 180° or more, the chord region is the pie plus the center triangle, so
            // a hit on either counts.
            if (IntersectWithPie(rTest, rArc, angleStart, angleSweep)) {
                return true;
            }

            if (IntersectWithPolygon(rTest, vPoints)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test if a chord is hit test with a normal rectangle
        /// </summary>
        /// <param name="rTest">Rectangle to test</param>
        /// <param name="rArc">Bounding rectangle of the arc</param>
        /// <param name="angleStart">Start angle, in degrees.</param>
        /// <param name="angleSweep">Sweep angle, in degrees.</param>
        /// <param name="rotation">Chord rotation, in degrees.</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithChord(RectangleF rTest, RectangleF rArc, double angleStart, double angleSweep, double rotation) {
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(rArc);
            PointF ptStart = PointF.Empty, ptEnd = PointF.Empty;

            // The endpoints and triangle come out in the rotated frame, but ptCenter is the
            // unrotated center of rArc. Rotation is about that center, so the center is unchanged.
            UtilGraphic.CalcArcEndPoints(rArc, angleStart, angleSweep, out ptStart, out ptEnd, rotation);
            List<PointF> vPoints = UtilCollections.CreateList(ptStart, ptEnd, ptCenter);
            // Special case: one of the corner is in the rectangle
            if (rTest.Contains(ptStart) || rTest.Contains(ptEnd)) {
                return true;
            }
            if (IntersectWithLine(rTest, ptStart, ptEnd)) {
                return true;
            }
            if (angleSweep < 180.0) {
                if (!IntersectWithPie(rTest, rArc, angleStart, angleSweep, rotation)) {
                    return false;
                }
                // rTest must be inside mixed shape by:
                // 1) triangle
                // 2) partial part of the ellipse
                if (IsRectInTriangle(rTest, vPoints)) {
                    // whole shape
                    return false;
                }
                // It doesn't mean if a point is inside the triangle only
                if (IntersectWithLine(rTest, ptStart, ptCenter) || IntersectWithLine(rTest, ptEnd, ptCenter)) {
                    return false;
                }
                return true;
            }
            if (IntersectWithPie(rTest, rArc, angleStart, angleSweep, rotation)) {
                return true;
            }

            // The triangle here uses rotated endpoints, so it is tested as an unrotated polygon.
            if (IntersectWithPolygon(rTest, vPoints)) {
                return true;
            }
            return false;
        }
        #endregion

        #region Stadium
        /// <summary>
        /// Test if a normal rectangle is intersected with a stadium
        /// </summary>
        /// <param name="rTest">The rectangle to check for intersection</param>
        /// <param name="r">The smallest circumscribing rectangle for the stadium shape</param>
        /// <param name="physicalArcHeight">The diameter of the circle formed by the two physical arcs at the centre of the shape.</param>
        /// <returns>If the rectangle intersects with stadium shape</returns>
        public static bool IntersectWithStadium(RectangleF rTest, RectangleF r, double physicalArcHeight) {
            // Simple bound check
            if (!rTest.IntersectsWith(r)) {
                return false;
            }

            // Special case: the ellipse part is empty
            if (r.Width <= 0 || r.Height <= 0 || physicalArcHeight <= 0) {
                return rTest.IntersectsWith(r);
            }

            // Compute the supporting rectangles
            RectangleF rBand = new RectangleF((float)(r.X + physicalArcHeight), r.Y,
                                              (float)(r.Width - physicalArcHeight*2.0), r.Height);
            if (rTest.IntersectsWith(rBand)) {
                return true;
            }
            // Check the circles one by one
            double x0 = r.X + physicalArcHeight;
            double y0 = r.Y;
            double x1 = r.Right - physicalArcHeight;
            double y1 = r.Bottom;

            // The order pt0 → pt1, bottom to top at the left band edge, decides which side CalcArc
            // bulges to. The right cap uses top to bottom.
            PointF pt0 = new PointF((float)x0, (float)y1);
            PointF pt1 = new PointF((float)x0, (float)y0);

            RectangleF rArc;
            double angleStart;
            double angleSweep;

            // If CalcArc fails, that cap is skipped silently.
            if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                          out angleSweep)) {
                if (IntersectWithChord(rTest, rArc, angleStart, angleSweep)) {
                    return true;
                }
            }

            pt0 = new PointF((float)x1, (float)y0);
            pt1 = new PointF((float)x1, (float)y1);

            if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                          out angleSweep)) {
                if (IntersectWithChord(rTest, rArc, angleStart, angleSweep)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Test if a rotated rectangle is intersected with a stadium
        /// </summary>
        /// <param name="rTest">The rectangle to check for intersection</param>
        /// <param name="r">The smallest circumscribing rectangle for the stadium shape</param>
        /// <param name="physicalArcHeight">The diameter of the circle formed by the two physical arcs at the centre of the shape.</param>
        /// <param name="rotation">Rotation of the stadium shape, in degrees.</param>
        /// <returns>If the rectangle intersects with stadium shape</returns>
        public static bool IntersectWithStadium(RectangleF rTest, RectangleF r, double physicalArcHeight, double rotation) {
            // Simple bound check
            if (!IntersectWithRect(rTest, r, rotation)) {
                return false;
            }

            // Special case: the ellipse part is empty
            if (r.Width <= 0 || r.Height <= 0 || physicalArcHeight <= 0) {
                return IntersectWithRect(rTest, r, rotation);
            }

            // Compute the supporting rectangles
            RectangleF rBand = new RectangleF((float)(r.X + physicalArcHeight), r.Y,
                                              (float)(r.Width - physicalArcHeight*2.0), r.Height);
            // Whole shape containing is false, let us check the rectangle area
            if (IntersectWithRect(rTest, rBand, rotation)) {
                return true;
            }
            // Check the circles one by one
            double x0 = r.X + physicalArcHeight;
            double y0 = r.Y;
            double x1 = r.Right - physicalArcHeight;
            double y1 = r.Bottom;

            PointF pt0 = new PointF((float)x0, (float)y1);
            PointF pt1 = new PointF((float)x0, (float)y0);

            RectangleF rArc;
            double angleStart;
            double angleSweep;
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);

            if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                          out angleSweep)) {
                // Only the cap circle's center is moved by the outer rotation. The chord test then
                // applies the same rotation about that moved center.
                PointF ptCircle = UtilGraphic.CalcRectangleFCenter(rArc);
                UtilGraphic.RotatePointInDegree(ptCenter, ref ptCircle, rotation);
                UtilGraphic.AlignRectangleFCenterAt(ptCircle, ref rArc); // Rotated arc

                if (IntersectWithChord(rTest, rArc, angleStart, angleSweep, rotation)) {
                    return true;
                }
            }

            pt0 = new PointF((float)x1, (float)y0);
            pt1 = new PointF((float)x1, (float)y1);

            if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                          out angleSweep)) {
                PointF ptCircle = UtilGraphic.CalcRectangleFCenter(rArc);
                UtilGraphic.RotatePointInDegree(ptCenter, ref ptCircle, rotation);
                UtilGraphic.AlignRectangleFCenterAt(ptCircle, ref rArc); // Rotated arc

                if (IntersectWithChord(rTest, rArc, angleStart, angleSweep, rotation)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Test if a normal rectangle is intersected with a semi-stadium
        /// </summary>
        /// <param name="rTest">The rectangle to check for intersection</param>
        /// <param name="r">The smallest circumscribing rectangle for the stadium shape</param>
        /// <param name="physicalArcHeight">The diameter of the circle formed by the two physical arcs at the centre of the shape.</param>
        /// <param name="direction">Direction</param>
        /// <returns>If the rectangle intersects with stadium shape</returns>
        public static bool IntersectWithSemiStadium(RectangleF rTest, RectangleF r, double physicalArcHeight, 
            HorizontalDirection direction) {
            // Simple bound check
            if (!rTest.IntersectsWith(r)) {
                return false;
            }

            // Special case: the ellipse part is empty
            if (r.Width <= 0 || r.Height <= 0 || physicalArcHeight <= 0) {
                return rTest.IntersectsWith(r);
            }

            // Compute the supporting rectangles
            double bandX = (direction == HorizontalDirection.Left ? r.X + physicalArcHeight : r.X);
            RectangleF rBand = new RectangleF((float)bandX, r.Y,
                                              (float)(r.Width - physicalArcHeight), r.Height);
            if (rTest.IntersectsWith(rBand)) {
                return true;
            }
            // Check the circles one by one
            double x0 = r.X + physicalArcHeight;
            double y0 = r.Y;
            double x1 = r.Right - physicalArcHeight;
            double y1 = r.Bottom;
            RectangleF rArc;
            double angleStart;
            double angleSweep;

            if (direction == HorizontalDirection.Left) {
                // Arc intersection
                PointF pt0 = new PointF((float)x0, (float)y1);
                PointF pt1 = new PointF((float)x0, (float)y0);

                if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                              out angleSweep)) {
                    if (IntersectWithChord(rTest, rArc, angleStart, angleSweep)) {
                        return true;
                    }
                }
            } else {
                PointF pt0 = new PointF((float)x1, (float)y0);
                PointF pt1 = new PointF((float)x1, (float)y1);

                if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                              out angleSweep)) {
                    if (IntersectWithChord(rTest, rArc, angleStart, angleSweep)) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Test if a normal rectangle is intersected with a rotated semi-stadium
        /// </summary>
        /// <param name="rTest">The rectangle to check for intersection</param>
        /// <param name="r">The smallest circumscribing rectangle for the stadium shape</param>
        /// <param name="physicalArcHeight">The diameter of the circle formed by the two physical arcs at the centre of the shape.</param>
        /// <param name="direction">Direction</param>
        /// <param name="rotation">Rotation</param>
        /// <returns>If the rectangle intersects with stadium shape</returns>
        public static bool IntersectWithSemiStadium(RectangleF rTest, RectangleF r, double physicalArcHeight,
            HorizontalDirection direction, double rotation) {
            // Simple bound check
            if (!IntersectWithRect(rTest, r, rotation)) {
                return false;
            }

            // Special case: the ellipse part is empty
            if (r.Width <= 0 || r.Height <= 0 || physicalArcHeight <= 0) {
                return IntersectWithRect(rTest, r, rotation);
            }

            // Compute the supporting rectangles
            double bandX = (direction == HorizontalDirection.Left ? r.X + physicalArcHeight : r.X);
            // As in the unrotated case, the band is physicalArcHeight narrower than r, on the
            // capped side.
            RectangleF rBand = new RectangleF((float)bandX, r.Y,
                                              (float)(r.Width - physicalArcHeight), r.Height);
            // Whole shape containing is false, let us check the rectangle area
            if (IntersectWithPolygon(rTest, UtilGraphic.GetCorners(rBand), UtilGraphic.CalcRectangleFCenter(r), rotation)) {
                return true;
            }
            // Check the circles one by one
            double x0 = r.X + physicalArcHeight;
            double y0 = r.Y;
            double x1 = r.Right - physicalArcHeight;
            double y1 = r.Bottom;
            RectangleF rArc;
            double angleStart;
            double angleSweep;
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);

            if (direction == HorizontalDirection.Left) {
                // Arc intersection
                PointF pt0 = new PointF((float)x0, (float)y1);
                PointF pt1 = new PointF((float)x0, (float)y0);

                if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                              out angleSweep)) {
                    PointF ptCircle = UtilGraphic.CalcRectangleFCenter(rArc);
                    UtilGraphic.RotatePointInDegree(ptCenter, ref ptCircle, rotation);
                    UtilGraphic.AlignRectangleFCenterAt(ptCircle, ref rArc); // Rotated arc
                    if (IntersectWithChord(rTest, rArc, angleStart, angleSweep, rotation)) {
                        return true;
                    }
                }
            } else {
                PointF pt0 = new PointF((float)x1, (float)y0);
                PointF pt1 = new PointF((float)x1, (float)y1);

                if (ShapeArc2.CalcArc(pt0, pt1, physicalArcHeight, out rArc, out angleStart,
                              out angleSweep)) {
                    PointF ptCircle = UtilGraphic.CalcRectangleFCenter(rArc);
                    UtilGraphic.RotatePointInDegree(ptCenter, ref ptCircle, rotation);
                    UtilGraphic.AlignRectangleFCenterAt(ptCircle, ref rArc); // Rotated arc
                    if (IntersectWithChord(rTest, rArc, angleStart, angleSweep, rotation)) {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Test if a normal rectangle and a polygon are intersected
        /// </summary>
        /// <param name="rTest">Normal rectangle to intersection test</param>
        /// <param name="pts">Polygon's vertices in here</param>
        /// <returns>Intersection result</returns>
        public static bool IntersectWithPolygon(RectangleF rTest, List<PointF> pts) {
            // A null or empty vertex list never intersects.
            int vPointCount = pts?.Count ?? 0;

            if (vPointCount <= 0) {
                return false;
            }
            // Check the bound box
            RectangleF extent = UtilGraphic.CalcExtents(pts);

            if (!rTest.IntersectsWith(extent)) {
                return false;
            }

            // Check each point inside the rectangle
            if (UtilGraphic.ContainAnyPoint(pts, rTest)) {
                return true;
            }
            // Whether the rectangle corner is inside polygon
            if (TestRectCornerInPolygon(rTest, pts)) {
                return true;
            }


            // Each edge, including the closing one, is tested with rect.
            for (int i = 0; i < vPointCount; i++) {
                // The modulo wraps the last vertex back to the first, so the closing edge is
                // tested too.
                if (IntersectWithLine(rTest, pts[i], pts[(i + 1) % vPointCount])) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Test a normal rectangle and a rotated polygon are intersected
        /// </summary>
        /// <param name="rTest">Normal rectangle to intersection test</param>
        /// <param name="pts">Polygon's vertices in here</param>
        /// <param name="ptCenter">Rotation center</param>
        /// <param name="rotation">Polygon rotation</param>
        /// <returns>Intersection test result</returns>
        public static bool IntersectWithPolygon(RectangleF rTest, List<PointF> pts, PointF ptCenter, double rotation) {
            // The vertices are copied so that RotatePoints does not modify the caller's list.
            List<PointF> points = UtilData.ClonePoints(pts);

            UtilShapeOperation.RotatePoints(points, rotation, ptCenter);
            return IntersectWithPolygon(rTest, points);
        }

        #region Helper Methods
        /// <summary>
        /// Test if a line is intersected with a horizontal segment.
        /// </summary>
        /// <param name="pt0">The first point of the given line</param>
        /// <param name="pt1">The second point of the given line</param>
        /// <param name="x0">First point x</param>
        /// <param name="x1">Second point x</param>
        /// <param name="y">Y of the two points</param>
        /// <returns>Intersection result - yes/no</returns>
        private static bool IntersectWithHorizontalLine(PointF pt0, PointF pt1, float x0, float x1, float y) {
            bool fIntersect = false;
            PointF pt2 = new PointF(x0, y);
            PointF pt3 = new PointF(x1, y);
            PointF ptOut = new PointF();

            // The crossing point is accepted only within x0..x1, which assumes x0 ≤ x1. The
            // callers pass left and right.
            if (UtilGraphic.IntersectLines(pt0, pt1, pt2, pt3, out ptOut) && ptOut.X >= x0 && ptOut.X <= x1) {
                fIntersect = true;
            }
            return fIntersect;
        }

        /// <summary>
        /// Test if a line is intersected with a vertical segment.
        /// </summary>
        /// <param name="pt0">The first point of the given line</param>
        /// <param name="pt1">The second point of the given line</param>
        /// <param name="y0">First point y</param>
        /// <param name="y1">Second point y</param>
        /// <param name="x">X of the two points</param>
        /// <returns>Intersection result - yes/no</returns>
        private static bool IntersectWithVerticalLine(PointF pt0, PointF pt1, float y0, float y1, float x) {
            bool fIntersect = false;
            PointF pt2 = new PointF(x, y0);
            PointF pt3 = new PointF(x, y1);
            PointF ptOut = new PointF();

            // Likewise, y0 ≤ y1 is assumed here; the callers pass top and bottom.
            if (UtilGraphic.IntersectLines(pt0, pt1, pt2, pt3, out ptOut) && ptOut.Y >= y0 && ptOut.Y <= y1) {
                fIntersect = true;
            }
            return fIntersect;
        }

        /// <summary>
        /// Test if the corners of the rectangle is inside the polygon
        /// </summary>
        /// <param name="r">Rectangle to test</param>
        /// <param name="pts">Polygon's vertices in here</param>
        /// <returns>The rectangle's corner is intersected with the polygon or not</returns>
        private static bool TestRectCornerInPolygon(RectangleF r, List<PointF> pts) {
            bool fValue = false;
            List<PointF> rectCorners = UtilGraphic.GetCorners(r);

            if (pts == null) {
                return false;
            }
            PointF[] vPolygonPoints = pts.ToArray();

            foreach (PointF pt in rectCorners) {
                int result = HitTestPolygonHelper.InPolygon(pt, vPolygonPoints);

                // Interior, vertex and on-edge results all count, so a selection corner that just
                // touches the polygon still hits.
                if (result == HitTestPolygonHelper.TestResultInterior ||
                    result == HitTestPolygonHelper.TestResultVertex ||
                    result == HitTestPolygonHelper.TestResultOnEdge) {
                    fValue = true;
                    break;
                }
            }

            return fValue;
        }

        /// <summary>
        /// Whether the ellipse and a rectangle is intersected and test if any corner of the rectangle is inside
        /// </summary>
        /// <param name="rOval">Ellipse circumscribing rectangle</param>
        /// <param name="r">Rectangle to test</param>
        /// <returns>Intersection result</returns>
        private static bool EllipseContainsRectangleCorner(RectangleF rOval, RectangleF r) {
            foreach (PointF pt in UtilGraphic.GetCorners(r)) {
                if (UtilGraphic.IsPointInEllipse(rOval, pt)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the ellipse and a rotated rectangle is intersected and test if any corner of the rectangle is inside
        /// </summary>
        /// <param name="rEllipse">Ellipse circumscribing rectangle</param>
        /// <param name="r">Rectangle to test</param>
        /// <param name="ptCenter">The rotation center of the rectangle</param>
        /// <param name="rotation">The rectangle rotation in degree</param>
        /// <returns>Intersection result</returns>
        private static bool EllipseContainsRectangleCorner(RectangleF rEllipse, RectangleF r, PointF ptCenter, double rotation) {
            List<PointF> corners = UtilGraphic.GetCorners(r); // Get the unrotated corner points

            // The degrees parameter is reused to hold radians before RotatePoints.
            rotation = UnitConverter.Degree2Radian(rotation);
            UtilGraphic.RotatePoints(ptCenter, corners, rotation); // Get the rotated corners
            foreach (PointF pt in corners) {
                if (UtilGraphic.IsPointInEllipse(rEllipse, pt)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Find if any point is intersected with a given vertical line in an ellipse
        /// </summary>
        /// <param name="r">The rectangle</param>
        /// <param name="rEllipse">Rectangle circumscribing an ellipse</param>
        /// <param name="x">The X position of the line</param>
        /// <returns>If intersected with an vertical line in an ellipse</returns>
        private static bool CheckEllipseVerticalIntersection(RectangleF r, RectangleF rEllipse, float x) {
            double halfWidth = rEllipse.Width / 2;
            double halfHeight = rEllipse.Height / 2;
            // (x/a)^2 = (1-y^2/b^2)
            // y = b * sqrt(1-(x/a)^2)
            double fMult = 1 - x / halfWidth * (x / halfWidth);
            double fSquare = fMult * halfHeight * halfHeight;

            // A tangent line gives fSquare = 0 and is not counted.
            if (fSquare > 0) {
                double y0 = Math.Sqrt(fSquare);

                // Check if y0 is inside the inner rectangle
                if ((y0 >= r.Y && y0 <= r.Bottom) || (-y0 >= r.Y && -y0 <= r.Bottom)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Find if any point is intersected with a given horizontal line in an ellipse
        /// </summary>
        /// <param name="r">The rectangle</param>
        /// <param name="rEllipse">The ellipse</param>
        /// <param name="y">The Y of the line</param>
        /// <returns>If intersected with an horizontal line in an ellipse</returns>
        private static bool CheckEllipseHorizontalIntersection(RectangleF r, RectangleF rEllipse, float y) {
            double halfWidth = rEllipse.Width / 2;
            double halfHeight = rEllipse.Height / 2;
            // (y/b)^2 = (1-x^2/a^2)
            // x = a * sqrt(1-(y/b)^2)
            double fMult = 1 - y / halfHeight * (y / halfHeight);
            double fSquare = fMult * halfWidth * halfWidth;

            if (fSquare > 0) {
                double x0 = Math.Sqrt(fSquare);

                // Check if x0 is inside the inner rectangle
                if ((x0 >= r.X && x0 <= r.Right) || (-x0 >= r.X && -x0 <= r.Right)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get a collection of intersected points of a given vertical line and the ellipse, not step from no-intersection to intersect suddenly.
        /// The returned points will only appear if the result will be valid.
        /// </summary>
        /// <param name="r">The rectangle</param>
        /// <param name="rEllipse">Rectangle circumscribing an ellipse</param>
        /// <param name="x">The X position of the line</param>
        /// <returns>The intersection points inside the rectangle</returns>
        private static List<PointF> CheckEllipseVerticalIntersectionPoints(RectangleF r, RectangleF rEllipse, float x) {
            List<PointF> pts = new List<PointF>();
            double halfWidth = rEllipse.Width/2;
            double halfHeight = rEllipse.Height/2;
            // (x/a)^2 = (1-y^2/b^2)
            // y = b * sqrt(1-(x/a)^2)
            double fMult = 1 - x / halfWidth * (x / halfWidth);
            double fSquare = fMult * halfHeight * halfHeight;

            if (fSquare > 0) {
                double y0 = Math.Sqrt(fSquare);

                // Check if y0 is inside the inner rectangle
                if (y0 >= r.Y && y0 <= r.Bottom) {
                    pts.Add(new PointF(x, (float)y0));
                }
                if (-y0 >= r.Y && -y0 <= r.Bottom) {
                    pts.Add(new PointF(x, -(float)y0));
                }
            }
            return pts;
        }

        /// <summary>
        /// Get a collection of intersected points of a given horizontal line and the ellipse, not step from no-intersection to intersect suddenly
        /// The returned points will only appear if the result will be valid.
        /// </summary>
        /// <param name="r">The normal rectangle</param>
        /// <param name="rEllipse">The ellipse to check with </param>
        /// <param name="y">The Y of the line</param>
        /// <returns>The intersection points inside the rectangle</returns>
        private static List<PointF> CheckEllipseHorizontalIntersectionPoints(RectangleF r, RectangleF rEllipse, float y) {
            List<PointF> pts = new List<PointF>();
            double halfWidth = rEllipse.Width / 2;
            double halfHeight = rEllipse.Height / 2;
            // (y/b)^2 = (1-x^2/a^2)
            // x = a * sqrt(1-(y/b)^2)
            double fMult = 1 - y / halfHeight * (y / halfHeight);
            double fSquare = fMult * halfWidth * halfWidth;

            if (fSquare > 0) {
                double x0 = Math.Sqrt(fSquare);

                // Check if x0 is inside the inner rectangle
                if (x0 >= r.X && x0 <= r.Right) {
                    pts.Add(new PointF((float)x0, y));
                }
                if (-x0 >= r.X && -x0 <= r.Right) {
                    pts.Add(new PointF(-(float)x0, y));
                }
            }
            return pts;
        }

        /// <summary>
        /// Transform the rectangle around a given center by the specified degree, produce the rotated rectangle corners.
        /// </summary>
        /// <param name="r">Rectangle</param>
        /// <param name="ptCenter">Center to align</param>
        /// <param name="rotationDegree">Rotation in degree</param>
        /// <param name="xScale">X scale</param>
        /// <param name="yScale">Y scale</param>
        /// <returns>Scaled rotated rectangle's polygonal list</returns>
        private static List<PointF> TransformRectangle(RectangleF r, PointF ptCenter, double rotationDegree, double xScale, double yScale) {
            // Rotates each corner about ptCenter. The coordinates are taken relative to ptCenter
            // before scaling, since the scale must apply around the ellipse center: the circle
            // test uses origin (0,0).
            SimpleTransformer t = new SimpleTransformer();
            t.Init(rotationDegree, ptCenter.X, ptCenter.Y);

            // Get the corners of the rectangle
            List<PointF> pts = UtilGraphic.GetCorners(r);

            // Rotate the points around ptCenter
            for (int i = 0, count = pts.Count; i < count; i++) {
                PointF pt = pts[i];

                t.TransformPointAroundCenter(ref pt);
                // Scaling for the elliptic
                pt.X = (float)(pt.X * xScale);
                pt.Y = (float)(pt.Y * yScale);
                pts[i] = pt;
            }
            return pts;
        }

        /// <summary>
        /// Test if a circle is intersected with a polygon
        /// </summary>
        /// <param name="ptCenter">The center of the circle</param>
        /// <param name="r">The circle's radius</param>
        /// <param name="polygon">The polygon to test</param>
        /// <returns>Intersection test result</returns>
        private static bool IntersectCirclePolygon(PointF ptCenter, double r, List<PointF> polygon) {
            double r2 = r*r;
            int polygonCount = polygon?.Count ?? 0;

            if (polygonCount <= 0) {
                return false;
            }
            // A circle center inside the polygon intersects even if no edge comes near it.
            if (HitTestPolygonHelper.IsInPolygon(ptCenter, polygon)) {
                return true;
            }

            for (int i = 0; i < polygonCount; i++) {
                PointF ptStart = polygon[i];
                PointF ptEnd = polygon[(i + 1) % polygonCount];

                // A vertex within the radius is a hit.
                if (UtilGraphic.CalcDistSqForPoints(ptCenter, ptStart) <= r2
                    || UtilGraphic.CalcDistSqForPoints(ptCenter, ptEnd) <= r2) {
                    return true;
                }
                // A repeated vertex gives a zero-length edge that cannot be projected.
                if(ptStart == ptEnd) {
                    continue;
                }

                double distSq = 0, edgeLenSq = 0, projOnEdgeLength = 0;

                UtilVector2D.ProjectAndResolve(ptStart, ptEnd, ptCenter, out distSq, out edgeLenSq, out projOnEdgeLength);
                // The perpendicular distance counts only when the foot of the perpendicular lies
                // on the segment. projOnEdgeLength is compared against the squared edge length,
                // following the scale that ProjectAndResolve returns.
                if (distSq <= r2
                    && projOnEdgeLength >= 0
                    && projOnEdgeLength <= edgeLenSq
                    ) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check any corner intersects with a pie shape (The arc shape from an ellipse)
        /// </summary>
        /// <param name="rPie">A rectangle binding the ellipse</param>
        /// <param name="angleStart">Start angle</param>
        /// <param name="angleSweep">Span angle</param>
        /// <param name="rTest">The rectangle to test</param>
        /// <returns>If any corner of the given "rTest" is in the open part of the ellipse</returns>
        private static bool AnyCornerInOpenPartOfPie(RectangleF rPie, double angleStart, double angleSweep,  RectangleF rTest) {
            // 1. List all the four corners
            foreach (PointF pt in UtilGraphic.GetCorners(rTest)) {
                // A corner outside the sweep but still inside the ellipse lies in the removed
                // wedge.
                if (!UtilGraphic.IsPointInArcSweepAngle(rPie, angleStart, angleSweep, pt)) {
                    if (UtilGraphic.IsPointInEllipse(rPie, pt)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Check any point intersects with a pie shape (The arc shape from an ellipse)
        /// </summary>
        /// <param name="rPie">A rectangle binding the ellipse</param>
        /// <param name="angleStart">Start angle</param>
        /// <param name="angleSweep">Span angle</param>
        /// <param name="pts">The points to check</param>
        /// <returns>If any of the given points is in the open part of the ellipse</returns>
        private static bool AnyPointInOpenPartOfPie(RectangleF rPie, double angleStart, double angleSweep, PointF[] pts) {
            if (pts == null) {
                return false;
            }
            // 1. List all the points
            foreach (PointF pt in pts) {
                // Same wedge test as AnyCornerInOpenPartOfPie, but for points the caller has
                // already moved into the pie's frame.
                if (!UtilGraphic.IsPointInArcSweepAngle(rPie, angleStart, angleSweep, pt)) {
                    if (UtilGraphic.IsPointInEllipse(rPie, pt)) {
                        return true;
                    }
                }
            }
            return false;
        }

       
        /// <summary>
        /// Compute the points that lies on the perimeter of <paramref name="rEllipse"/> and inside rectangle <paramref name="rTest"/>
        /// </summary>
        /// <param name="rEllipse">Ellipse</param>
        /// <param name="rTest">Rectangle to test</param>
        /// <returns>All the intersecting points if any</returns>
        private static List<PointF> CalcIntersetionOnEllipse(RectangleF rEllipse, RectangleF rTest) {
            List<PointF> pts = new List<PointF>(); // Points will be added here
            PointF ptCenter = UtilGraphic.GetRectangleCenter(rEllipse);
            // Create a rectangle that is translated to the same Cartesian coordinates system as ellipse i.e. origin = center of ellipse
            rTest.X -= ptCenter.X;
            rTest.Y -= ptCenter.Y;

            // Check four lines of rectangle, line has to be bounded by the vertical/horizontal line range
            List<PointF> vPoints = CheckEllipseVerticalIntersectionPoints(rTest, rEllipse, rTest.X);

            UtilCollections.AddToArray(pts, vPoints);

            vPoints = CheckEllipseVerticalIntersectionPoints(rTest, rEllipse, rTest.Right);
            UtilCollections.AddToArray(pts, vPoints);

            vPoints = CheckEllipseHorizontalIntersectionPoints(rTest, rEllipse, rTest.Y);
            UtilCollections.AddToArray(pts, vPoints);

            vPoints = CheckEllipseHorizontalIntersectionPoints(rTest, rEllipse, rTest.Bottom);
            UtilCollections.AddToArray(pts, vPoints);

            // Restore to the Non-Ellipse Based Coordinate
            List<PointF> results = new List<PointF>();

            // The points are translated back by the ellipse center to the caller's coordinates.
            foreach (PointF pt in pts) {
                PointF newPt = new PointF(pt.X + ptCenter.X, pt.Y + ptCenter.Y);

                results.Add(newPt);
            }
            return results;
        }

        /// <summary>
        /// Check the line intersects with an arc.
        /// </summary>
        /// <param name="rArc">Arc's containing rectangle</param>
        /// <param name="angleStart">Angle at Starting point</param>
        /// <param name="angleSweep">Angle spanning</param>
        /// <param name="rotation">Arc' rotation</param>
        /// <param name="pt0">Line's Point-0</param>
        /// <param name="pt1">Line's Point-1</param>
        /// <returns>Check result</returns>
        private static bool CheckLineIntersectWithArc(RectangleF rArc, double angleStart, double angleSweep, double rotation, PointF pt0, PointF pt1) {
            // A null result means the segment misses the rotated ellipse.
            List<PointF> pts = UtilGraphic.IntersectEllipseWithLine(rArc, rotation, pt0, pt1);

            if(pts == null) {
                return false;
            }
            // Crossings are turned back to the unrotated frame, because IsPointInArcSweepAngle
            // works on the unrotated rArc.
            UtilGraphic.RotatePointsInDegree(UtilGraphic.CalcRectangleFCenter(rArc), pts, -rotation);
            // Now pts contains the points of rArc that lies on the perimeter
            foreach (PointF pt in pts) {
                // The said point should lies in the range of the sweep angle.
                if (UtilGraphic.IsPointInArcSweepAngle(rArc, angleStart, angleSweep, pt)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check whether a rectangle lies inside a triangle
        /// </summary>
        /// <param name="rTest">Rectangle to check</param>
        /// <param name="ptsTriangle">Triangle to check against</param>
        /// <returns>Result</returns>
        private static bool IsRectInTriangle(RectangleF rTest, List<PointF> ptsTriangle) {
            // The rectangle is inside the triangle only if every corner is inside; a triangle is
            // convex, so the corners are enough.
            List<PointF> rectPts = UtilGraphic.GetCorners(rTest);

            foreach (PointF pt in rectPts) {
                if (!HitTestPolygonHelper.IsInPolygon(pt, ptsTriangle)) {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
