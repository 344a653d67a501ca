using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render;

/// <summary>
///     chord shape class
/// </summary>
public class ShapeChord : ShapeArc
{
    /// <summary>
    /// A chord reuses the arc's rectangle, start angle and sweep angle; only the path joins the arc
    /// ends with a straight line, so the default angles are set here.
    /// </summary>
    public ShapeChord()
    {
        _type = (int)ShapeType.Chord;
        _angleStart = Constants.DefaultChordStartAngle;
        _angleSweep = Constants.DefaultChordSweepAngle;
    }

    /// <summary>
    ///     clone the object
    /// </summary>
    /// <returns>cloned object</returns>
    public override object Clone()
    {
        // The rectangle is set before the angles so the clone keeps the source's angles, not the
        // constructor defaults; common style data is copied last.
        var clonedShape = new ShapeChord();
        clonedShape.SetData(_rect);
        clonedShape.StartAngle = _angleStart;
        clonedShape.SweepAngle = _angleSweep;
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
        // Same order as Clone, but common data is copied without the effect resources, so the
        // undo/redo copy carries geometry and style only.
        var clonedShape = new ShapeChord();
        clonedShape.SetData(_rect);
        clonedShape.StartAngle = _angleStart;
        clonedShape.SweepAngle = _angleSweep;
        clonedShape.CopyCommonDataWithoutEffectFrom(this);
        return clonedShape;
    }

    /// <summary>
    ///     Generates a graphics path for the content region of the shape
    /// </summary>
    /// <param name="r">The rectangle that the shape is bounded by</param>
    /// <returns>The graphics path for the content region of the shape</returns>
    public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
    {
        return DrawHelper.CreateChordPath(r, _angleStart, _angleSweep);
    }

    /// <summary>
    ///     draw content region of the shape
    /// </summary>
    /// <param name="g">Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="r">The rectangle that the shape is bounded by</param>
    protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
        RectangleF r)
    {
        // The chord path is built in view coordinates from the rectangle passed in, and the using
        // block disposes the GDI+ path after drawing.
        using (var path = DrawHelper.CreateChordPath(r,
                   _angleStart,
                   _angleSweep))
        {
            DrawGraphicsPathContent(g, imageSpaceConverter, path, r, _styleSettings);
        }
    }

    /// <summary>
    ///     draw content region of the shape with the specified style
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="r">The rectangle that the shape is bounded by</param>
    /// <param name="styleSettings">The object specify the style to draw</param>
    protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
        RectangleF r, StyleSettings styleSettings)
    {
        using (var path = DrawHelper.CreateChordPath(r,
                   _angleStart,
                   _angleSweep))
        {
            DrawGraphicsPathContent(g, imageSpaceConverter, path, r, styleSettings);
        }
    }

    /// <summary>
    ///     Draw the content of the shape. When some effects are activated, this method is needed to be reimplemented.
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="rBox">The rectangle that the shape is bounded by</param>
    /// <param name="bodyDrawer">The Graphics object used to draw the body content of the shape</param>
    protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
        RectangleF rBox, IShapeBodyDrawer bodyDrawer)
    {
        // The body drawer paints only inside the chord path; the clip setter restores the clip
        // when disposed, so the border drawn after it is not clipped.
        using (new AutoClipRegionSetter(g, CreateGraphicsPathForContent(rBox)))
        {
            bodyDrawer.DrawBody(g, imageSpaceConverter);
        }

        // The border uses the body drawer's line settings rather than the shape's own, so a
        // substituted body draws a matching outline.
        DrawBorder(g, imageSpaceConverter, rBox, bodyDrawer.LineSettings);
    }

    /// <summary>
    ///     Draw the border of the shape.
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="rBox">The rectangle that the shape is bounded by</param>
    protected override void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter,
        RectangleF rBox)
    {
        DrawBorder(g, imageSpaceConverter, rBox, _styleSettings.LineSettings);
    }

    protected override void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter,
        RectangleF rBox, OutlineSettings lineSettings)
    {
        using (var path = DrawHelper.CreateChordPath(rBox,
                   _angleStart,
                   _angleSweep))
        {
            // The points list is null unless the line style needs a flattened path; the path is
            // then drawn as it is.
            var lstPoints = ConstructOutlinePathPoints(rBox, lineSettings);
            ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, lineSettings, path, lstPoints, true);
        }
    }

    protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
    {
        // Returning null tells the caller to stroke the GDI+ path directly instead of a point
        // list.
        if (!LineStyleHelper.NeedFlattenGraphicsPath(settings)) return null;
        return DrawHelper.CreateChordPathPoints(r, _angleStart, _angleSweep);
    }
}
