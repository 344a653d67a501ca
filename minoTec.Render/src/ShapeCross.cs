using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render;

/// <summary>
///     cross shape class
/// </summary>
public class ShapeCross : ShapeBlock
{
    public ShapeCross()
    {
        _type = (int)ShapeType.Cross;
    }

    /// <summary>
    ///     clone the object
    /// </summary>
    /// <returns>cloned object</returns>
    public override object Clone()
    {
        // CXInternal and CYInternal are copied after SetData, so round-corner points are rebuilt
        // last, once all the geometry is set.
        var clonedShape = new ShapeCross();
        clonedShape.SetData(_rect);
        clonedShape.CXInternal = _cxInternal;
        clonedShape.CYInternal = _cyInternal;
        clonedShape.CopyCommonDataFrom(this);
        clonedShape.UpdateRoundCornerPoints();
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
        var clone = new ShapeCross();
        clone.SetData(_rect);
        clone.CXInternal = _cxInternal;
        clone.CYInternal = _cyInternal;
        clone.CopyCommonDataWithoutEffectFrom(this);
        return clone;
    }

    /// <summary>
    ///     Calculate the Area of the shape
    /// </summary>
    /// <returns>Area of the shape</returns>
    public override double CalcArea()
    {
        // Area is the full rectangle minus the four empty corner squares. Example: 100x100 with cx
        // = cy = 20 gives corners of 30x30, so 10000 - 3600 = 6400.
        var width = (double)_rect.Width;
        var height = (double)_rect.Height;
        CalcInternalSize(_rect, out var cx, out var cy);

        var w1 = width / 2.0 - cx;
        var h1 = height / 2.0 - cy;
        return width * height - w1 * h1 * 4;
    }

    /// <summary>
    ///     Construct the outline Points of the shape
    /// </summary>
    /// <param name="r">the container rectangle</param>
    /// <param name="pts">the list of outline points </param>
    protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
    {
        var existCenter = UtilGraphic.CalcRectangleFCenter(r);
        var x = existCenter.X;
        var y = existCenter.Y;
        CalcInternalSize(r, out var cx, out var cy);
        var l = r.Left;
        var t = r.Top;
        var rt = r.Right;
        var btn = r.Bottom;

        // Twelve points go clockwise from the left end of the upper horizontal arm; each reuses an
        // earlier coordinate so the edges stay axis-aligned.
        pts.Clear();
        pts.Add(new PointF(l, (float)(y - cy))); // 0
        pts.Add(new PointF((float)(x - cx), pts[0].Y)); // 1
        pts.Add(new PointF(pts[1].X, t)); // 2
        pts.Add(new PointF((float)(x + cx), t)); // 3
        pts.Add(new PointF(pts[3].X, pts[1].Y)); // 4
        pts.Add(new PointF(rt, pts[4].Y)); // 5
        pts.Add(new PointF(pts[5].X, (float)(y + cy))); // 6
        pts.Add(new PointF(pts[4].X, pts[6].Y)); // 7
        pts.Add(new PointF(pts[4].X, btn)); // 8
        pts.Add(new PointF(pts[2].X, pts[8].Y)); // 9
        pts.Add(new PointF(pts[2].X, pts[6].Y)); // 10
        pts.Add(new PointF(pts[0].X, pts[6].Y)); // 11
    }

    /// <summary>
    ///     calculate the internal size of the shape
    /// </summary>
    /// <param name="r">The rectangle that the shape is bounded by</param>
    /// <param name="cx">calculated inner width value for x direction</param>
    /// <param name="cy">calculated inner width value for y direction</param>
    private void CalcInternalSize(RectangleF r, out double cx, out double cy)
    {
        // The internal values are fractions of the half-size. Example: 0.4 on a width of 100 gives
        // cx = 20, so the vertical arm is 40 wide.
        cx = _cxInternal * r.Width / 2.0;
        cy = _cyInternal * r.Height / 2.0;
    }
}
