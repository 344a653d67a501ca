using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Open curve drawn through all its vertices as a cardinal spline (the freehand and spline
    /// tools create it). _pts holds the vertices in image coordinates; the interpolation points
    /// are rebuilt in view coordinates on every draw.
    /// </summary>
    public class ShapeCardinalSpline : ShapeCurve
    {
        #region Member variables

        private minoTec.Curve.CardinalSpline _spline;

        #endregion

        #region Construction

        public ShapeCardinalSpline()
        {
            _type = (int)ShapeType.CardinalSpline;
            _spline = new minoTec.Curve.CardinalSpline();
        }

        #endregion

        #region Public methods

        public override object Clone()
        {
            ShapeCardinalSpline shape = new ShapeCardinalSpline();
            shape.Points = UtilData.ClonePoints(_pts);
            shape.InterpolationPoints = UtilData.ClonePoints(_interpolationPoints);
            shape.CopyCommonDataFrom(this);
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeCardinalSpline shape = new ShapeCardinalSpline();
            shape.Points = UtilData.ClonePoints(_pts);
            shape.InterpolationPoints = UtilData.ClonePoints(_interpolationPoints);
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        public override void UpdateInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
        {
            _interpolationPoints = ConstructInterpolationPoints(imageSpaceConverter);
        }

        /// <summary>
        /// The spline of the vertices in view coordinates; fewer than two vertices give them
        /// unchanged.
        /// </summary>
        public override List<PointF> ConstructInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
        {
            List<PointF> vPoints;
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, _pts, out vPoints);
            return Interpolate(vPoints, out _);
        }

        /// <summary>
        /// The spline in image coordinates, with the map from each vertex's index to its index
        /// among the interpolation points (hit testing maps a segment back to its vertex).
        /// </summary>
        public override void CalcInterpolationPoints(out List<PointF> vInterpolationPoints, out Dictionary<int, int> vPointMappings)
        {
            vInterpolationPoints = Interpolate(_pts, out vPointMappings);
        }

        #endregion

        #region Private methods

        private List<PointF> Interpolate(List<PointF> vPoints, out Dictionary<int, int> vPointMappings)
        {
            vPointMappings = new Dictionary<int, int>();
            if (vPoints == null || vPoints.Count < 2)
            {
                List<PointF> copy = new List<PointF>();
                if (vPoints != null)
                {
                    for (int i = 0; i < vPoints.Count; i++)
                    {
                        copy.Add(vPoints[i]);
                        vPointMappings[i] = i;
                    }
                }
                return copy;
            }
            return _spline.CalcLineInterPoints(vPoints, false, out vPointMappings);
        }

        #endregion
    }
}
