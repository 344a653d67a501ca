using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Curve;
using minoTec.Utility;

namespace minoTec.Render;

public class ShapeCubicBezierCurve : ShapeCurve
{
    /// <summary>
    /// Holds the curve evaluator; _pts holds the two end points and _vBezierControlPoints the two
    /// control points, all in image coordinates.
    /// </summary>
    private CubicBezier _cubicBezier;
    private List<PointF> _vBezierControlPoints;

    public ShapeCubicBezierCurve()
    {
        _type = (int)ShapeType.CubicBezierCurve;
        _cubicBezier = new CubicBezier();
    }

    /// <summary>
    ///     [GeneralProperty]Access the bezier control points list of the cubic Bezier curve shape
    /// </summary>
    public List<PointF> BezierControlPoints
    {
        get => _vBezierControlPoints;
        set => _vBezierControlPoints = value;
    }

    /// <summary>
    ///     clone the object
    /// </summary>
    /// <returns>cloned object</returns>
    public override object Clone()
    {
        var clonedShape = new ShapeCubicBezierCurve();
        // Each point list is cloned so the copy shares no list with the source.
        clonedShape.Points = UtilData.ClonePoints(_pts);
        clonedShape.BezierControlPoints = UtilData.ClonePoints(_vBezierControlPoints);
        clonedShape.InterpolationPoints = UtilData.ClonePoints(_interpolationPoints);
        clonedShape.CopyCommonDataFrom(this);
        return clonedShape;
    }

    /// <summary>
    ///     clone the object
    ///     this method is only called in undo/redo function.
    ///     so it doesn't copy any out-of-data resources.
    /// </summary>
    /// <returns></returns>
    public override IShape CloneWithoutEffectResources()
    {
        var clone = new ShapeCubicBezierCurve();
        clone.Points = UtilData.ClonePoints(_pts);
        clone.BezierControlPoints = UtilData.ClonePoints(_vBezierControlPoints);
        clone.InterpolationPoints = UtilData.ClonePoints(_interpolationPoints);
        clone.CopyCommonDataWithoutEffectFrom(this);
        return clone;
    }

    /// <summary>
    ///     Caculate the interpolation points of the shape. This menthod is called by Draw method.
    /// </summary>
    public override void UpdateInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
    {
        _interpolationPoints = ConstructInterpolationPoints(imageSpaceConverter);
    }

    public override List<PointF> ConstructInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
    {
        // End points and control points are converted to view space before sampling, so the
        // resulting points are in view coordinates.
        var vPoints = new List<PointF>();

        List<PointF> vViewPoints;
        CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, _pts, out vViewPoints);

        List<PointF> vViewControlPoints;
        CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, _vBezierControlPoints, out vViewControlPoints);

        var countPoints = vViewPoints == null ? 0 : vViewPoints.Count;
        var countControlPoints = vViewControlPoints == null ? 0 : vViewControlPoints.Count;

        // With fewer than two end points the result is an empty list; with fewer than two control
        // points it falls back to a straight segment.
        if (countPoints >= 2)
        {
            if (countControlPoints >= 2)
            {
                vPoints = _cubicBezier.CalcInterpolationPoints(vViewPoints[0], vViewPoints[1],
                    vViewControlPoints[0], vViewControlPoints[1]);
            }
            else
            {
                vPoints.Add(vViewPoints[0]);
                vPoints.Add(vViewPoints[1]);
            }
        }

        return vPoints;
    }

    public override void TranslateShape(float xDelta, float yDelta)
    {
        UtilGraphic.TranslatePoints(_pts, xDelta, yDelta);
        // Control points move with the end points so the curve keeps its shape.
        UtilGraphic.TranslatePoints(_vBezierControlPoints, xDelta, yDelta);
    }

    /// <summary>
    ///     set the data of the cubic bezier curve. NOTE: The two points are fixed interpolation points, the other points
    ///     are control points which control the smooth degree of bezier curve between the two points.
    /// </summary>
    /// <param name="vLinePoints">Points of the curve shape</param>
    /// <param name="vBezierControlPoints">the bezier control points</param>
    public void SetData(List<PointF> vLinePoints, List<PointF> vBezierControlPoints)
    {
        // The lists are stored by reference, so later changes the caller makes to them change the
        // curve.
        _pts = vLinePoints;
        _vBezierControlPoints = vBezierControlPoints;
    }

    /// <summary>
    ///     Update a specified point. The pt must be in same coordinate system with the curve points.
    /// </summary>
    /// <param name="index">the index of point to set</param>
    /// <param name="pt"></param>
    public void SetVertex(int index, PointF pt)
    {
        if (_pts == null) _pts = new List<PointF>();
        // An index out of range is ignored silently, while GetVertex throws on it.
        if (index >= 0 && index < _pts.Count) _pts[index] = pt;
    }

    /// <summary>
    ///     Get the interpolation point with specified index
    /// </summary>
    /// <param name="index">index of the point</param>
    /// <returns>the specified point</returns>
    public PointF GetVertex(int index)
    {
        return _pts[index];
    }

    public void SetBezierControlPoint(PointF pt0, PointF pt1)
    {
        if (_vBezierControlPoints == null) _vBezierControlPoints = new List<PointF>();
        _vBezierControlPoints.Clear();
        _vBezierControlPoints.Add(pt0);
        _vBezierControlPoints.Add(pt1);
    }

    public void GetBezierControlPoint(out PointF pt0, out PointF pt1)
    {
        // This throws if there are not exactly two control points and throws
        // NullReferenceException if none were ever set.
        if (_vBezierControlPoints.Count == 2)
        {
            pt0 = _vBezierControlPoints[0];
            pt1 = _vBezierControlPoints[1];
        }
        else
        {
            throw new IndexOutOfRangeException("Invalid number of control point for Bezier curve.");
        }
    }

    public void SetBezierControlPoint(int index, PointF pt)
    {
        if (_vBezierControlPoints == null) _vBezierControlPoints = new List<PointF>();
        if (index >= 0 && index < _vBezierControlPoints.Count) _vBezierControlPoints[index] = pt;
    }
}
