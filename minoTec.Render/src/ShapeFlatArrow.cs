/*
 * Builds the nine-point outline of an arrow whose head has a slanted back edge parallel to its
 * front edge, in any of four directions inside a bounding rectangle. The base width is a fraction
 * of the cross-axis size that sets shaft thickness. The two head widths are fractions of the
 * arrow-axis size, measured from the tip, that place the shaft end and the head's outer corners.
 * Instance overrides pass the stored fractions to static builders, which CalcOutlinePoints and
 * ValidateOutlinePoints also use to test proposed values without a shape.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// arrow
    /// </summary>
    public class ShapeFlatArrow : ShapeBlockArrow
    {
        /// <summary>
        /// Distance from the tip to the head's outer corners, as a fraction of the rectangle along
        /// the arrow axis.
        /// </summary>
        protected double _headWidth2;
        public double HeadWidth2
        {
            get { return _headWidth2; }
            set
            {
                _headWidth2 = value;
                // The value is normalized before the outline is rebuilt, so the rebuild sees the
                // adjusted value.
                NormalizeValue(ref _headWidth2);
                UpdateOutlinePoints();
            }
        }

        #region Constructors

        /// <summary>
        /// Fields are set directly, so no outline is built here.
        /// </summary>
        public ShapeFlatArrow()
        {
            _type = (int)ShapeType.FlatArrow;
            _direction = ArrowDirection.Right;
            _headWidth = Constants.DefaultFlatArrowHeadWidth1;
            _baseWidth = Constants.DefaultFlatArrowBaseWidth;
            _headWidth2 = Constants.DefaultFlatArrowHeadWidth2;
        }

        public ShapeFlatArrow(ArrowDirection direction)
        {
            _type = (int)ShapeType.FlatArrow;
            _direction = direction;
            _headWidth = Constants.DefaultFlatArrowHeadWidth1;
            _baseWidth = Constants.DefaultFlatArrowBaseWidth;
            _headWidth2 = Constants.DefaultFlatArrowHeadWidth2;
        }

        #endregion

        #region IShape

        public override object Clone()
        {
            var clone = new ShapeFlatArrow();
            // Geometry and fractions are copied first and the common data after that, and the
            // outline is rebuilt last from the copied values.
            clone.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            clone.BaseWidth = _baseWidth;
            clone.HeadWidth = _headWidth;
            clone.HeadWidth2 = _headWidth2;
            clone.Direction = _direction;
            clone.CopyCommonDataFrom(this);
            clone.UpdateOutlinePoints();

            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            var clone = new ShapeFlatArrow();
            clone.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            clone.BaseWidth = _baseWidth;
            clone.HeadWidth = _headWidth;
            clone.HeadWidth2 = _headWidth2;
            clone.Direction = _direction;
            clone.CopyCommonDataWithoutEffectFrom(this);

            return clone;
        }

        protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
        {
            // The instance overrides only supply this shape's stored fractions to the static
            // builders.
            ConstructOutlinePointsRight(r, _baseWidth, _headWidth, _headWidth2, pts);
        }

        protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsLeft(r, _baseWidth, _headWidth, _headWidth2, pts);
        }

        protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsUp(r, _baseWidth, _headWidth, _headWidth2, pts);
        }

        protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsDown(r, _baseWidth, _headWidth, _headWidth2, pts);
        }

        public override double CalcArea()
        {
            var pts = new List<PointF>();
            // The area is that of the nine-point polygon built from _rect.
            ConstructOutlinePoints(_rect, pts);

            return AreaMeasurementHelper.CalcAreaForPolygon(pts);
        }

        #endregion

        #region Static Functions

        public static List<PointF> CalcOutlinePoints(RectangleF r, ArrowDirection direction,
                    double baseWidth, double headWidth, double headWidth2)
        {
            var pts = new List<PointF>();
            // A direction outside the four cases leaves the list empty.
            switch (direction)
            {
                case ArrowDirection.Left:
                    ConstructOutlinePointsLeft(r, baseWidth, headWidth, headWidth2, pts);
                    break;

                case ArrowDirection.Right:
                    ConstructOutlinePointsRight(r, baseWidth, headWidth, headWidth2, pts);
                    break;

                case ArrowDirection.Up:
                    ConstructOutlinePointsUp(r, baseWidth, headWidth, headWidth2, pts);
                    break;

                case ArrowDirection.Down:
                    ConstructOutlinePointsDown(r, baseWidth, headWidth, headWidth2, pts);
                    break;
            }

            return pts;
        }

        public static bool ValidateOutlinePoints(RectangleF r, ArrowDirection direction,
                double baseWidth, double headWidth, double headWidth2)
        {
            bool b = false;
            List<PointF> pts = CalcOutlinePoints(r, direction, baseWidth, headWidth, headWidth2);
            // Each builder yields exactly nine points, so any other count means the outline could
            // not be built.
            if (pts == null || pts.Count != 9)
            {
                return b;
            }

            switch (direction)
            {
                case ArrowDirection.Left:
                    // Index 3 is the head's outer corner nearest the tip and index 2 is the back
                    // corner. The outline is accepted only when the back corner is no nearer the
                    // tip than the outer corner and still lies inside the rectangle.
                    b = (pts[3].X <= pts[2].X && pts[2].X <= r.Right);
                    break;

                case ArrowDirection.Up:
                    b = (pts[3].Y <= pts[2].Y && pts[2].Y <= r.Bottom);
                    break;

                case ArrowDirection.Down:
                    b = (pts[3].Y >= pts[2].Y && pts[2].Y >= r.Y);
                    break;

                default:
                    // Covers Right and any other value.
                    b = (pts[3].X >= pts[2].X && pts[2].X >= r.X);
                    break;
            }

            return b;
        }

        #region Private

        /// <summary>
        /// Points run clockwise: shaft top-left, shaft/head joint, back corner, outer corner, tip,
        /// then the mirrored bottom half. For r = (0,0,100,40) with base 0.5, head 0.3 and head2
        /// 0.2, the points are (0,10), (70,10), (60,0), (80,0), (100,20), (80,40), (60,40),
        /// (70,30), (0,30).
        /// </summary>
        private static void ConstructOutlinePointsRight(RectangleF r, double baseWidth, double headWidth, double headWidth2, List<PointF> pts)
        {
            double x0 = r.Left;
            double y0 = r.Top;
            double x1 = r.Right;
            double y1 = r.Bottom;

            // Gap between the rectangle edge and the shaft edge; here 40 × 0.5 / 2 = 10.
            double dy = r.Height * (1 - baseWidth) / 2;

            pts.Clear();
            float x = (float)x0;
            float y = (float)(y0 + dy);
            pts.Add(new PointF(x, y));

            x = (float)(x0 + r.Width * (1 - headWidth));
            y = pts[0].Y;
            pts.Add(new PointF(x, y));

            // Placeholder that keeps the outer corner at index 3, because index 2 can only be
            // computed after it.
            pts.Add(new PointF(x, y));

            x = (float)(x0 + r.Width * (1 - headWidth2));
            y = (float)y0;
            // The outer corner is adjusted by UtilGraphic.ConstrainPoint against r before it is
            // stored.
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));

            double d10 = dy;
            double d20 = r.Height / 2f;
            double dx = x1 - pts[3].X;
            if (d20 > 0)
            {
                // Shifts back from the joint by dx × dy / (height/2), making joint→back corner
                // parallel to outer corner→tip. In the example, 20 × 10 / 20 = 10, giving 70 − 10
                // = 60.
                double dx2 = d10 / d20 * dx;
                x = (float)(pts[1].X - dx2);
            }
            else
            {
                // With zero height the slope is undefined, so the back corner falls to the left
                // edge.
                x = (float)x0;
            }
            y = (float)y0;
            pts[2] = new PointF(x, y);

            x = (float)x1;
            y = (float)((y0 + y1) / 2d);
            // The tip sits at the middle of the right edge, and the remaining points mirror
            // indices 3, 2 and 1 and the shaft start onto the bottom.
            pts.Add(new PointF(x, y));

            x = pts[3].X;
            y = (float)y1;
            pts.Add(new PointF(x, y));

            x = pts[2].X;
            y = (float)y1;
            pts.Add(new PointF(x, y));

            x = pts[1].X;
            y = (float)(y1 - dy);
            pts.Add(new PointF(x, y));

            x = (float)x0;
            y = pts[7].Y;
            pts.Add(new PointF(x, y));
        }

        /// <summary>
        /// Mirror of the right-pointing layout with the tip on the left edge.
        /// </summary>
        private static void ConstructOutlinePointsLeft(RectangleF r, double baseWidth, double headWidth, double headWidth2, List<PointF> pts)
        {
            double x0 = r.Left;
            double y0 = r.Top;
            double x1 = r.Right;
            double y1 = r.Bottom;

            double dy = r.Height * (1 - baseWidth) / 2;

            pts.Clear();
            float x = (float)x1;
            float y = (float)(y0 + dy);
            pts.Add(new PointF(x, y));

            // Head fractions are measured from the left edge here, because the tip is on that
            // side.
            x = (float)(x0 + r.Width * (headWidth));
            y = pts[0].Y;
            pts.Add(new PointF(x, y));

            pts.Add(new PointF(x, y));

            x = (float)(x0 + r.Width * (headWidth2));
            y = (float)y0;
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));

            double d10 = dy;
            double d20 = r.Height / 2f;
            double dx = pts[3].X - x0;
            if (d20 > 0)
            {
                double dx2 = d10 / d20 * dx;
                // The back corner lies to the right of the joint, by the same parallel-slope
                // offset.
                x = (float)(pts[1].X + dx2);
            }
            else
            {
                x = (float)x0;
            }
            y = (float)y0;
            pts[2] = new PointF(x, y);

            x = (float)x0;
            y = (float)((y0 + y1) / 2d);
            pts.Add(new PointF(x, y));

            x = pts[3].X;
            y = (float)y1;
            pts.Add(new PointF(x, y));

            x = pts[2].X;
            y = (float)y1;
            pts.Add(new PointF(x, y));

            x = pts[1].X;
            y = (float)(y1 - dy);
            pts.Add(new PointF(x, y));

            x = (float)x1;
            y = pts[7].Y;
            pts.Add(new PointF(x, y));
        }

        /// <summary>
        /// Tip at the middle of the top edge. The base fraction now applies to width, and the head
        /// fractions to height measured from the top.
        /// </summary>
        private static void ConstructOutlinePointsUp(RectangleF r, double baseWidth, double headWidth, double headWidth2, List<PointF> pts)
        {
            double x0 = r.Left;
            double y0 = r.Top;
            double x1 = r.Right;
            double y1 = r.Bottom;

            double dx = r.Width * (1 - baseWidth) / 2;

            double dy = r.Height * (headWidth);

            pts.Clear();
            float x = (float)(x0 + dx);
            float y = (float)y1;
            pts.Add(new PointF(x, y));

            x = pts[0].X;
            y = (float)(y0 + dy);
            pts.Add(new PointF(x, y));

            pts.Add(new PointF(x, y));

            x = (float)x0;
            y = (float)(y0 + r.Height * (headWidth2));
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));

            double d10 = dx;
            double d20 = r.Width / 2f;
            // Offset along Y: dd × dx / (width/2) below the joint, keeping the back edge parallel
            // to the front edge. Zero width falls back to the bottom edge.
            double dd = pts[3].Y - y0;
            if (d20 > 0)
            {
                double dd2 = d10 / d20 * dd;
                y = (float)(pts[1].Y + dd2);
            }
            else
            {
                y = (float)y1;
            }
            x = (float)x0;
            pts[2] = new PointF(x, y);

            x = (float)((x0 + x1) / 2d);
            y = (float)y0;
            // Tip, then the right-side mirror of indices 3, 2 and 1, then back down to the bottom
            // edge.
            pts.Add(new PointF(x, y));

            x = (float)x1;
            y = pts[3].Y;
            pts.Add(new PointF(x, y));

            x = (float)x1;
            y = pts[2].Y;
            pts.Add(new PointF(x, y));

            x = (float)(x1 - dx);
            y = pts[1].Y;
            pts.Add(new PointF(x, y));

            x = pts[7].X;
            y = (float)y1;
            pts.Add(new PointF(x, y));
        }

        /// <summary>
        /// Mirror of the upward layout, with the tip at the middle of the bottom edge and head
        /// fractions measured up from the bottom.
        /// </summary>
        private static void ConstructOutlinePointsDown(RectangleF r, double baseWidth, double headWidth, double headWidth2, List<PointF> pts)
        {
            double x0 = r.Left;
            double y0 = r.Top;
            double x1 = r.Right;
            double y1 = r.Bottom;

            double dx = r.Width * (1 - baseWidth) / 2;

            double dy = r.Height * (headWidth);

            pts.Clear();
            float x = (float)(x0 + dx);
            float y = (float)y0;
            pts.Add(new PointF(x, y));

            x = pts[0].X;
            y = (float)(y1 - dy);
            pts.Add(new PointF(x, y));

            pts.Add(new PointF(x, y));

            x = (float)x0;
            y = (float)(y1 - r.Height * headWidth2);
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));

            double d10 = dx;
            double d20 = r.Width / 2f;
            double dd = y1 - pts[3].Y;
            if (d20 > 0)
            {
                double dd2 = d10 / d20 * dd;
                // The back corner lies above the joint by the parallel-slope offset.
                y = (float)(pts[1].Y - dd2);
            }
            else
            {
                y = (float)y1;
            }
            x = (float)x0;
            pts[2] = new PointF(x, y);

            x = (float)((x0 + x1) / 2d);
            y = (float)y1;
            pts.Add(new PointF(x, y));

            x = (float)x1;
            y = pts[3].Y;
            pts.Add(new PointF(x, y));

            x = (float)x1;
            y = pts[2].Y;
            pts.Add(new PointF(x, y));

            x = (float)(x1 - dx);
            y = pts[1].Y;
            pts.Add(new PointF(x, y));

            x = pts[7].X;
            y = (float)y0;
            pts.Add(new PointF(x, y));
        }

        #endregion

        #endregion
    }
}
