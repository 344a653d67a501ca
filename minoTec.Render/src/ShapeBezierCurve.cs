/*
 * Holds a curve made of two vertices and a Bezier control point and turns them into a quadratic
 * Bezier polyline in view coordinates. Vertices and control points live in separate lists, and
 * translating and flipping move both lists together. The interpolation points are recomputed only
 * when UpdateInterpolationPoints is called. The indexed setters replace existing entries and
 * ignore indexes that are not already present.
 */
using System.Drawing;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Curve;

namespace minoTec.Render
{
    public class ShapeBezierCurve : ShapeCurve
    {
        #region Member variables
        /// <summary>
        /// Only the first entry is used when interpolating; the property hands out this list
        /// itself, while GetBezierControlPointsCopy returns a separate list.
        /// </summary>
        private List<PointF> _bezierControlPoints = null;

        private QuadraticBezier _quadraticBezier = null;
        #endregion

        #region Properties
        public List<PointF> BezierControlPoints
        {
            get
            {
                return _bezierControlPoints;
            }
            set
            {
                _bezierControlPoints = value;
            }
        }
        #endregion

        #region Construction/Destruction
        public ShapeBezierCurve()
        {
            _type = (int)ShapeType.BezierCurve;
            _quadraticBezier = new QuadraticBezier();
        }
        #endregion

        #region Public methods
        public override object Clone()
        {
            ShapeBezierCurve shape = new ShapeBezierCurve();
            shape.Points = UtilData.ClonePoints(_pts);
            shape.BezierControlPoints = UtilData.ClonePoints(_bezierControlPoints);
            shape.InterpolationPoints = UtilData.ClonePoints(_interpolationPoints);
            shape.CopyCommonDataFrom(this);

            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeBezierCurve shape = new ShapeBezierCurve();
            shape.Points = UtilData.ClonePoints(_pts);
            shape.BezierControlPoints = UtilData.ClonePoints(_bezierControlPoints);
            shape.InterpolationPoints = UtilData.ClonePoints(_interpolationPoints);
            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        /// <summary>
        /// Caches the result in _interpolationPoints, which both clone methods copy along with the
        /// vertices and control points.
        /// </summary>
        public override void UpdateInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
        {
            _interpolationPoints = ConstructInterpolationPoints(imageSpaceConverter);
        }

        public override List<PointF> ConstructInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
        {
            List<PointF> pts = new List<PointF>();
            List<PointF> ptsDataCoords;    // Copy of the Points
            List<PointF> ptsCoords;       // Copy of the bezier control points

            // Transform the vertices and the bezier control points into view coordinates
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, _pts, out ptsDataCoords);
            // Both lists go through the same converter, so the vertices and the control point end
            // up in one coordinate space.
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, _bezierControlPoints, out ptsCoords);

            // There must be at least 2 points before we start doing this.
            int numPts = ptsDataCoords == null ? 0 : ptsDataCoords.Count;
            int numBezControls = ptsCoords == null ? 0 : ptsCoords.Count;
            // Only the first two vertices and the first control point take part, and any further
            // points are ignored. With fewer than two vertices the result is an empty list.
            if (numPts >= 2)
            {
                if (numBezControls >= 1)
                {
                    pts = this._quadraticBezier.CalcInterpolationPoints(
                                        ptsDataCoords[0],    // Start point
                                        ptsDataCoords[1],    // End point
                                        ptsCoords[0]);       // Control point
                }
                else // Assume a linear line in this pathological case
                {
                    pts.Add(ptsDataCoords[0]);
                    pts.Add(ptsDataCoords[1]);
                }
            }
            return pts;
        }


        public override void TranslateShape(float xDelta, float yDelta)
        {
            UtilGraphic.TranslatePoints(_pts, xDelta, yDelta);
            UtilGraphic.TranslatePoints(_bezierControlPoints, xDelta, yDelta);
        }

        public override void FlipShape(FlipResult flip)
        {
            // The center comes from the vertices before they are flipped, and the control points
            // are flipped about that same center.
            PointF ptCenter = UtilGraphic.CalcPointsCenter(_pts);
            UtilFlip.FlipPoints(_pts, flip);
            UtilFlip.FlipPoints(_bezierControlPoints, flip, ptCenter);
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// Only replaces an existing vertex; an index outside the list, including any index into a
        /// freshly created empty list, is ignored.
        /// </summary>
        public void SetVertex(int index, PointF pt)
        {
            if (_pts == null)
            {
                _pts = new List<PointF>();
            }
            if ((index >= 0) && (index < _pts.Count))
            {
                _pts[index] = pt;
            }
        }

        /// <summary>
        /// Replaces all control points with this single one, creating the list if needed.
        /// </summary>
        public void SetBezierControlPoint(PointF pt)
        {
            if (_bezierControlPoints == null)
            {
                _bezierControlPoints = new List<PointF>();
            }
            _bezierControlPoints.Clear();
            _bezierControlPoints.Add(pt);
        }
        /// <summary>
        /// Same bounds rule as SetVertex: indexes not already present are ignored.
        /// </summary>
        public void SetBezierControlPoint(int index, PointF pt)
        {
            if (_bezierControlPoints == null)
            {
                _bezierControlPoints = new List<PointF>();
            }
           if ((index >=0 ) && (index < _bezierControlPoints.Count))
            {
                _bezierControlPoints[index] = pt;
            }
        }

        /// <summary>
        /// A null or empty argument leaves the matching list unchanged. A non-empty argument is
        /// copied element by element, so later changes to the caller's list do not reach the shape.
        /// Effect resources are refreshed in either case.
        /// </summary>
        public void SetCurveData(List<PointF> vertexPoints, List<PointF> bezierControlPoints)
        {
            if (vertexPoints != null
                && vertexPoints.Count > 0)
            {
                _pts.Clear();
                _pts.AddRange(vertexPoints);
            }

            if (bezierControlPoints != null
                && bezierControlPoints.Count > 0)
            {
                if (_bezierControlPoints == null)
                {
                    _bezierControlPoints = new List<PointF>();
                }
                _bezierControlPoints.Clear();
                _bezierControlPoints.AddRange(bezierControlPoints);
            }
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        public List<PointF> GetBezierControlPointsCopy()
        {
            List<PointF> lstCopy = new List<PointF>();
            if (_bezierControlPoints != null)
            {
                lstCopy.AddRange(_bezierControlPoints);
            }

            return lstCopy;
        }
        #endregion
    }
}
