/*
 * Draws an arrowhead: a four-point dart with a notch cut into its back, pointing in one of four
 * directions inside the shape rectangle. The head width is the distance from the tip to the notch
 * as a fraction of the rectangle along the arrow, so 1 puts the notch on the base edge and 0 puts
 * it at the tip. The instance outline overrides hand the stored head width to static builders,
 * which CalcOutlinePoints also exposes to callers without a shape, and CalcArea uses the same
 * geometry in closed form.
 */
namespace minoTec.Render
{
    using System.Collections.Generic;
    using System.Drawing;

    using minoTec.Interface;

    public class ShapeArrowHead : ShapeBlockArrow
    {
        public ShapeArrowHead()
        {
            // Defaults to pointing up.
            _type = (int)ShapeType.ArrowHead;
            _direction = ArrowDirection.Up;
        }

        public ShapeArrowHead(ArrowDirection direction)
        {
            _type = (int)ShapeType.ArrowHead;
            _direction = direction;
        }

        public override object Clone()
        {
            var a = new ShapeArrowHead();
            // Geometry and direction are copied before the common data, and the outline is rebuilt
            // at the end from the final state.
            a.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            a.BaseWidth = _baseWidth;
            a.HeadWidth = _headWidth;
            a.Direction = _direction;

            a.CopyCommonDataFrom(this);
            a.UpdateOutlinePoints();

            return a;
        }

        public override IShape CloneWithoutEffectResources()
        {
            // Same copy as Clone, using CopyCommonDataWithoutEffectFrom and without the final
            // outline rebuild.
            var a = new ShapeArrowHead();
            a.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            a.BaseWidth = _baseWidth;
            a.HeadWidth = _headWidth;
            a.Direction = _direction;

            a.CopyCommonDataWithoutEffectFrom(this);

            return a;
        }

        protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
        {
            // Each override passes the stored head width to the matching static builder.
            ConstructOutlinePointsRight(r, _headWidth, pts);
        }

        protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsLeft(r, _headWidth, pts);
        }

        protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsUp(r, _headWidth, pts);
        }

        protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsDown(r, _headWidth, pts);
        }

        /// <summary>Calculate the area of the shape.</summary>
        /// <returns>the area of the shape.</returns>
        public override double CalcArea()
        {
            // Closed form of the polygon: the outer triangle W*H/2 minus the notch triangle behind
            // the head, which reduces to W*H*headWidth/2. For 100 by 50 with head width 0.6: 2500
            // - 50*40/2 = 1500. A direction outside the four cases returns 0.
            double area = 0;
            switch (_direction)
            {
                case ArrowDirection.Left:
                case ArrowDirection.Right:
                {
                    double headWidth = _rect.Width * _headWidth;
                    area = _rect.Width * _rect.Height / 2 - _rect.Height * (_rect.Width - headWidth) / 2;
                    break;
                }

                case ArrowDirection.Up:
                case ArrowDirection.Down:
                {
                    double headHeight = _rect.Height * _headWidth;
                    area = _rect.Width * _rect.Height / 2 - _rect.Width * (_rect.Height - headHeight) / 2;
                    break;
                }
            }

            return area;
        }

        public static List<PointF> CalcOutlinePoints(RectangleF r, ArrowDirection direction, double headWidth)
        {
            // A direction outside the four cases returns an empty list.
            var pts = new List<PointF>();
            switch (direction)
            {
                case ArrowDirection.Left:
                    ConstructOutlinePointsLeft(r, headWidth, pts);
                    break;

                case ArrowDirection.Right:
                    ConstructOutlinePointsRight(r, headWidth, pts);
                    break;

                case ArrowDirection.Up:
                    ConstructOutlinePointsUp(r, headWidth, pts);
                    break;

                case ArrowDirection.Down:
                    ConstructOutlinePointsDown(r, headWidth, pts);
                    break;
            }

            return pts;
        }

        /// <summary>
        /// Points go base corner, notch, other base corner, tip; the polygon closes from the tip
        /// back to the first corner. The notch sits W*(1 - headWidth) from the left, so for width
        /// 100 and head width 0.6 it is at x 40, 60 short of the tip.
        /// </summary>
        private static void ConstructOutlinePointsRight(RectangleF r, double headWidth, List<PointF> pts)
        {
            double left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            // Each builder clears the list first, so a reused list holds only this outline.
            pts.Clear();

            // start from top-left
            pts.Add(new PointF((float)left, (float)top));

            // to the inner middle of the arrow head
            pts.Add(new PointF((float)(left + r.Width * (1 - headWidth)), (float)((top + bottom) / 2)));

            // to bottom-left
            pts.Add(new PointF((float)left, (float)bottom));

            // to the right tip
            pts.Add(new PointF((float)right, (float)((top + bottom) / 2)));
        }

        /// <summary>
        /// The tip is on the left, so the notch is measured from the left edge at left +
        /// W*headWidth, the same distance from the tip as in the right-pointing case.
        /// </summary>
        private static void ConstructOutlinePointsLeft(RectangleF r, double headWidth, List<PointF> pts)
        {
            double left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            pts.Clear();

            // start from top-right
            pts.Add(new PointF((float)right, (float)top));

            // to the inner middle of the arrow head
            pts.Add(new PointF((float)(left + r.Width * headWidth), (float)((top + bottom) / 2)));

            // to bottom-right
            pts.Add(new PointF((float)right, (float)bottom));

            // to the left tip
            pts.Add(new PointF((float)left, (float)((top + bottom) / 2)));
        }

        /// <summary>
        /// The tip is at the top middle and the notch at top + H*headWidth on the center line.
        /// </summary>
        private static void ConstructOutlinePointsUp(RectangleF r, double headWidth, List<PointF> pts)
        {
            double left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            pts.Clear();

            // start from bottom-left
            pts.Add(new PointF((float)left, (float)bottom));

            // to the inner middle of the arrow head
            pts.Add(new PointF((float)((left + right) / 2), (float)(top + r.Height * headWidth)));

            // to bottom-right
            pts.Add(new PointF((float)right, (float)bottom));

            // to top-middle
            pts.Add(new PointF((float)((left + right) / 2), (float)top));
        }

        /// <summary>
        /// The tip is at the bottom middle and the notch H*headWidth above the bottom on the center
        /// line.
        /// </summary>
        private static void ConstructOutlinePointsDown(RectangleF r, double headWidth, List<PointF> pts)
        {
            double left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            pts.Clear();

            // start from top-left
            pts.Add(new PointF((float)left, (float)top));

            // to the inner middle of the arrow head
            pts.Add(new PointF((float)((left + right) / 2), (float)(bottom - r.Height * headWidth)));

            // to top-right
            pts.Add(new PointF((float)right, (float)top));

            // to bottom-middle
            pts.Add(new PointF((float)((left + right) / 2), (float)bottom));
        }
    }
}
