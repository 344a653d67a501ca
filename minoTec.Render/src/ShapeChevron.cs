using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Chevron arrow: a band bent into a point. The tip takes the last HeadWidth fraction of the
    /// box along the direction, and the tail is notched by the same depth.
    /// </summary>
    public class ShapeChevron : ShapeBlockArrow
    {
        public ShapeChevron()
        {
            _type = (int)ShapeType.ChevronArrow;
        }

        public ShapeChevron(ArrowDirection direction)
            : this()
        {
            _direction = direction;
        }

        #region Clone

        public override object Clone()
        {
            ShapeChevron shape = new ShapeChevron(_direction);
            shape.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            shape.HeadWidth = _headWidth;
            shape.CopyCommonDataFrom(this);
            shape.UpdateOutlinePoints();
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeChevron shape = new ShapeChevron(_direction);
            shape.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            shape.HeadWidth = _headWidth;
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        #endregion

        #region Outline

        /// <summary>
        /// Clockwise from the top-left corner; with Width 100 and HeadWidth 0.3 the shoulders sit
        /// at Left + 70 and the notch at Left + 30.
        /// </summary>
        protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
        {
            float depth = (float)(r.Width * _headWidth);
            float yMid = (r.Top + r.Bottom) / 2;
            pts.Clear();
            pts.Add(new PointF(r.Left, r.Top));
            pts.Add(new PointF(r.Right - depth, r.Top));
            pts.Add(new PointF(r.Right, yMid));
            pts.Add(new PointF(r.Right - depth, r.Bottom));
            pts.Add(new PointF(r.Left, r.Bottom));
            pts.Add(new PointF(r.Left + depth, yMid));
        }

        protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
        {
            float depth = (float)(r.Width * _headWidth);
            float yMid = (r.Top + r.Bottom) / 2;
            pts.Clear();
            pts.Add(new PointF(r.Left, yMid));
            pts.Add(new PointF(r.Left + depth, r.Top));
            pts.Add(new PointF(r.Right, r.Top));
            pts.Add(new PointF(r.Right - depth, yMid));
            pts.Add(new PointF(r.Right, r.Bottom));
            pts.Add(new PointF(r.Left + depth, r.Bottom));
        }

        protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
        {
            float depth = (float)(r.Height * _headWidth);
            float xMid = (r.Left + r.Right) / 2;
            pts.Clear();
            pts.Add(new PointF(xMid, r.Top));
            pts.Add(new PointF(r.Right, r.Top + depth));
            pts.Add(new PointF(r.Right, r.Bottom));
            pts.Add(new PointF(xMid, r.Bottom - depth));
            pts.Add(new PointF(r.Left, r.Bottom));
            pts.Add(new PointF(r.Left, r.Top + depth));
        }

        protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
        {
            float depth = (float)(r.Height * _headWidth);
            float xMid = (r.Left + r.Right) / 2;
            pts.Clear();
            pts.Add(new PointF(r.Left, r.Top));
            pts.Add(new PointF(xMid, r.Top + depth));
            pts.Add(new PointF(r.Right, r.Top));
            pts.Add(new PointF(r.Right, r.Bottom - depth));
            pts.Add(new PointF(xMid, r.Bottom));
            pts.Add(new PointF(r.Left, r.Bottom - depth));
        }

        #endregion

        #region Area

        /// <summary>
        /// The tip cuts away two triangles and the notch one, together depth x side: the area is
        /// Width x Height x (1 - HeadWidth).
        /// </summary>
        public override double CalcArea()
        {
            return _rect.Width * _rect.Height * (1.0 - _headWidth);
        }

        #endregion
    }
}
