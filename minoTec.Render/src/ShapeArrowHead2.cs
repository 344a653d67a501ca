/*
 * Builds the outline of an arrow head whose back edge is a quadratic Bezier curve and whose tip is
 * one point at the middle of the opposite side of the bounding rectangle. Each of the four
 * directional builders fills a list with the curve's interpolation points and then the tip. The
 * instance overrides feed the builders the clamped base curve position stored in the shape, and
 * CalcOutlinePoints runs the same builders without an instance. CalcLength measures the stored
 * outline as the curved back plus two straight sides meeting at the tip.
 */
using System.Drawing;
using System.Collections.Generic;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    public class ShapeArrowHead2 : ShapeBlockArrow
    {
        #region Member variables
        /// <summary>
        /// Fraction of the rectangle width at which the Bezier control point sits, measured from
        /// the back edge toward the tip; the property setter keeps it within the Min/Max constants.
        /// </summary>
        private double _baseCurvePosition = Constants.DefaultArrowHeadBaseControlPointPosition;
        #endregion

        #region Properties
        public double BaseCurvePointPosition
        {
            get
            {
                return _baseCurvePosition;
            }
            // Clamps in place, so an out-of-range value is stored at the nearest limit rather than
            // rejected; every assignment then rebuilds the outline.
            set
            {
                _baseCurvePosition = value;
                UtilValueRange.ClampDouble(ref _baseCurvePosition, Constants.MinArrowHeadBaseControlPointPosition, Constants.MaxArrowHeadBaseControlPointPosition);
                UpdateOutlinePoints();
            }
        }
        #endregion

        #region Construction/Destruction
        /// <summary>
        /// Points up when no direction is given.
        /// </summary>
        public ShapeArrowHead2()
        {
            _type = (int)ShapeType.ArrowHead2;
            _direction = ArrowDirection.Up;
        }

        public ShapeArrowHead2(ArrowDirection direction)
        {
            _type = (int)ShapeType.ArrowHead2;
            _direction = direction;
        }
        #endregion

        #region Pubic Methods
        /// <summary>
        /// The BaseCurvePointPosition setter already rebuilds the outline, but the explicit rebuild
        /// below runs after CopyCommonDataFrom, so the outline is built once everything has been
        /// copied.
        /// </summary>
        public override object Clone()
        {
            ShapeArrowHead2 shape = new ShapeArrowHead2();
            shape.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            shape.BaseWidth = _baseWidth;
            shape.HeadWidth = _headWidth;
            shape.Direction = _direction;
            shape.BaseCurvePointPosition = _baseCurvePosition;
            shape.CopyCommonDataFrom(this);

            shape.UpdateOutlinePoints();

            return shape;
        }

        /// <summary>
        /// Copies the same geometry as Clone, but takes common data through
        /// CopyCommonDataWithoutEffectFrom; the last outline rebuild here is the one triggered by
        /// the BaseCurvePointPosition setter.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeArrowHead2 shape = new ShapeArrowHead2();
            shape.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            shape.BaseWidth = _baseWidth;
            shape.HeadWidth = _headWidth;
            shape.Direction = _direction;
            shape.BaseCurvePointPosition = _baseCurvePosition;
            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }
        #endregion

        #region Non-public methods
        /// <summary>
        /// The four overrides pass the stored base curve position to the matching static builder,
        /// so an instance and CalcOutlinePoints give the same points for the same rectangle and
        /// direction.
        /// </summary>
        protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsRight(r, _baseCurvePosition, pts);
        }

        protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsLeft(r, _baseCurvePosition, pts);
        }

        protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsUp(r, _baseCurvePosition, pts);
        }

        protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsDown(r, _baseCurvePosition, pts);
        }
        #endregion
  
        #region Length Measurement
        public override LengthMeasurement CalcLength()
        {
            LengthMeasurement result = null;

            // Works on a copy so the stored outline is not altered when the tip is removed below.
            List<PointF> lstOutlinePts = new List<PointF>();
            lstOutlinePts.AddRange(_ptsOutline);
            int numPts = lstOutlinePts == null ? 0 : lstOutlinePts.Count;
            // Fewer than three points cannot hold both a curve and a tip, so the base class
            // measurement is used instead.
            if (numPts <= 2)
            {
                // Something is really wrong
                result = base.CalcLength();
                return result;
            }

            // The builders append the tip last, so F is the tip, C is the first curve point and B
            // is the last curve point once F has been removed.
            PointF ptF = lstOutlinePts[numPts - 1];
            lstOutlinePts.RemoveAt(numPts - 1);

            PointF ptC = lstOutlinePts[0];
            PointF ptB = lstOutlinePts[numPts - 2];

            // Only the curve points are measured here, as connected line segments.
            result = LengthMeasurementHelper.CalcLengthForLines(
                lstOutlinePts, false, false);

            double distCF, distBF;
            distCF = UtilGraphic.CalcDistForPoints(ptC, ptF);
            distBF = UtilGraphic.CalcDistForPoints(ptB, ptF);

            // The two straight sides are appended B to F first, then C to F. For a right arrow in
            // (0,0,100,40), C = (0,0), B = (0,40) and F = (100,20), so each side is about 101.98
            // long.
            result.AddSegment( distBF );
            result.AddSegment( distCF );

            return result;
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// Returns a new list; a direction outside the four handled cases leaves it empty.
        /// </summary>
        static public List<PointF> CalcOutlinePoints(RectangleF r, ArrowDirection direction, double baseCurvePointPosition)
        {
            List<PointF> pts = new List<PointF>();
            switch (direction)
            {
                case ArrowDirection.Right:
                    ConstructOutlinePointsRight(r, baseCurvePointPosition, pts);
                    break;
                case ArrowDirection.Left:
                    ConstructOutlinePointsLeft( r, baseCurvePointPosition, pts);
                    break;
                case ArrowDirection.Up:
                    ConstructOutlinePointsUp(r, baseCurvePointPosition, pts);
                    break;
                case ArrowDirection.Down:
                    ConstructOutlinePointsDown(r, baseCurvePointPosition, pts);
                    break;
            }
            return pts;
        }

        /// <summary>
        /// The back edge is the right side: the curve runs from the top-right corner to the
        /// bottom-right corner, with its control point pulled left by the position times the width.
        /// The tip is the middle of the left side, so r = (0,0,100,40) and position 0.3 give
        /// control (70,20) and tip (0,20).
        /// </summary>
        private static void ConstructOutlinePointsLeft(RectangleF r, double baseCurvePointPosition, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            double xh = right - left;
            double xA = left;

            double yC = (top + bottom) / 2;
            double yCStart = (top + bottom) / 2;

            double xCStart = right - baseCurvePointPosition * xh;
            double yCStop = (top + bottom) / 2;

            PointF ptCStart = new PointF((float)right, (float)top);
            PointF ptCStop = new PointF((float)right, (float)bottom);
            PointF ptC = new PointF((float)xCStart, (float)yCStop);
            PointF ptA = new PointF((float)xA, (float)yC);

            List<PointF> ptsInterpolation =
                QuadraticBezier.CalcBezierInterpolationPoints(ptCStart, ptCStop, ptC);

            // Clearing first lets a caller reuse its list; the tip goes last, which CalcLength
            // relies on.
            pts.Clear();
            pts.AddRange(ptsInterpolation);
            pts.Add(ptA);
        }

        /// <summary>
        /// Mirror of the left builder: the curve spans the left side, the control point moves right
        /// by the position times the width, and r = (0,0,100,40) with 0.3 gives control (30,20) and
        /// tip (100,20).
        /// </summary>
        private static void ConstructOutlinePointsRight(RectangleF r, double baseCurvePointPosition, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            double xh = right - left;
            double xA = right;

            double yC = (top + bottom) / 2;
            double yCStart = (top + bottom) / 2;

            double xCStart = left + baseCurvePointPosition * xh;
            double yCStop = (top + bottom) / 2;

            PointF ptCStart = new PointF((float)left, (float)top);
            PointF ptCStop = new PointF((float)left, (float)bottom);
            PointF ptC = new PointF((float)xCStart, (float)yCStop);
            PointF ptA = new PointF((float)xA, (float)yC);

            List<PointF> ptsInterpolation =
                QuadraticBezier.CalcBezierInterpolationPoints(ptCStart, ptCStop, ptC);

            pts.Clear();
            pts.AddRange(ptsInterpolation);
            pts.Add(ptA);
        }

        /// <summary>
        /// The curve spans the bottom edge and the tip is the top middle. The control point rises
        /// from the bottom by the position times the rectangle width, so r = (0,0,40,100) with 0.3
        /// puts it at (20,88).
        /// </summary>
        private static void ConstructOutlinePointsUp(RectangleF r, double baseCurvePointPosition, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            double xw = right - left;

            double xA = (left + right) / 2;
            double yA = top;


            double xCStart = (left + right) / 2;
            double yCStart = (left + right) / 2;

            double xCStop = (left + right) / 2;
            double yCStop = bottom - baseCurvePointPosition * xw;

            PointF ptCStart = new PointF((float)left, (float)bottom);
            PointF ptCStop = new PointF((float)right, (float)bottom);
            PointF ptC = new PointF((float)xCStop, (float)yCStop);
            PointF ptA = new PointF((float)xA, (float)yA);

            List<PointF> ptsInterpolation =
                QuadraticBezier.CalcBezierInterpolationPoints(ptCStart, ptCStop, ptC);

            pts.Clear();
            pts.AddRange(ptsInterpolation);
            pts.Add(ptA);
        }

        /// <summary>
        /// Vertical mirror of the up builder: the curve runs along the top edge and the control
        /// point drops from the top by the position times the width, so r = (0,0,40,100) with 0.3
        /// gives control (20,12) and tip (20,100).
        /// </summary>
        private static void ConstructOutlinePointsDown(RectangleF r, double baseCurvePointPosition, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            double xw = right - left;

            double xA = (left + right) / 2;
            double yA = bottom;


            double xCStart = (left + right) / 2;
            double yCStart = (left + right) / 2;

            double xCStop = (left + right) / 2;
            double yCStop = top + baseCurvePointPosition * xw;

            PointF ptCStart = new PointF((float)left, (float)top);
            PointF ptCStop = new PointF((float)right, (float)top);
            PointF ptC = new PointF((float)xCStop, (float)yCStop);
            PointF ptA = new PointF((float)xA, (float)yA);

            List<PointF> ptsInterpolation =
                QuadraticBezier.CalcBezierInterpolationPoints(ptCStart, ptCStop, ptC);

            pts.Clear();
            pts.AddRange(ptsInterpolation);
            pts.Add(ptA);
        }

        #endregion
    }
}
