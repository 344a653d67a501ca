using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render;

/// <summary>
///     curve shape class
/// </summary>
public abstract class ShapeCurve : ShapeLine
{
    /// <summary>
    /// Interpolation points are in view coordinates and are rebuilt on every draw, so the stored
    /// list only reflects the last draw.
    /// </summary>
    protected List<PointF> _interpolationPoints;

    /// <summary>
    ///     constructor
    /// </summary>
    public ShapeCurve()
    {
        _interpolationPoints = new List<PointF>();
    }

    /// <summary>
    ///     Access the interpolation points list of the curve shape
    /// </summary>
    public List<PointF> InterpolationPoints
    {
        get => _interpolationPoints;
        set => _interpolationPoints = value;
    }

    /// <summary>
    ///     Caculate the interpolation points of the shape. This menthod is called by Draw method.
    /// </summary>
    public abstract void UpdateInterpolationPoints(IImageSpaceConverter imageSpaceConverter);

    public virtual void CalcInterpolationPoints(out List<PointF> vInterpolationPoints, out Dictionary<int, int> vPointMappings)
    {
        vInterpolationPoints = null;
        vPointMappings = null;
    }

    public abstract List<PointF> ConstructInterpolationPoints(IImageSpaceConverter imageSpaceConverter);

    /// <summary>
    ///     draw the shape
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        // The points are recomputed before each draw because they depend on the current view
        // conversion.
        UpdateInterpolationPoints(imageSpaceConverter);

        if (g != null && _interpolationPoints != null)
        {
            DrawContentShadow(g, imageSpaceConverter, _interpolationPoints);

            // Draw extra surrounding effect.
            DrawContentGlow(g, imageSpaceConverter);

            DrawContent(g, imageSpaceConverter, _interpolationPoints);
        }
    }

    protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        UpdateInterpolationPoints(imageSpaceConverter);

        if (g != null && _interpolationPoints != null)
        {
            // Work on a copy so the relative-to-centre shift does not change the cached
            // interpolation points.
            var vPoints = new List<PointF>();

            // Always get a copy of original view points.
            UtilCollections.CopyArray(_interpolationPoints, vPoints);
            var center = Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            // rotate around the center first, and then translate to the destination, we handle the rotate here.
            UtilGraphic.RelateToPoint(vPoints, center);

            DrawContentShadow(g, imageSpaceConverter, vPoints);

            // Draw extra surrounding effect.
            DrawContentGlow(g, imageSpaceConverter);

            DrawContent(g, imageSpaceConverter, vPoints);
        }
    }

    protected override void DrawShapeWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter,
        int indexFromBottom)
    {
        if (g != null)
        {
            // Only the line style layer at the given index from the bottom is drawn, with no
            // shadow or glow.
            UpdateInterpolationPoints(imageSpaceConverter);

            if (_interpolationPoints != null)
                DrawContentWithLineStyleIndex(g, imageSpaceConverter, _interpolationPoints.ToArray(), indexFromBottom);
        }
    }

    protected override void DrawShapeWithStyleLayerInTransformation(Graphics g,
        IImageSpaceConverter imageSpaceConverter,
        int indexFromBottom)
    {
        UpdateInterpolationPoints(imageSpaceConverter);

        if (g != null && _interpolationPoints != null)
        {
            var vPoints = new List<PointF>();

            // Always get a copy of original view points.
            UtilCollections.CopyArray(_interpolationPoints, vPoints);
            var center = Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            // rotate around the center first, and then translate to the destination, we handle the rotate here.
            UtilGraphic.RelateToPoint(vPoints, center);

            DrawContentWithLineStyleIndex(g, imageSpaceConverter, vPoints.ToArray(), indexFromBottom);
        }
    }

    /// <summary>
    /// Shadow comes before glow so the glow is painted over the shadow.
    /// </summary>
    protected override void DrawShapeShadowAndGlow(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        UpdateInterpolationPoints(imageSpaceConverter);

        if (g != null && _interpolationPoints != null)
        {
            // Draw shadow first.
            DrawContentShadow(g, imageSpaceConverter, _interpolationPoints);

            // Draw extra surrounding effect.
            DrawContentGlow(g, imageSpaceConverter);
        }
    }

    protected override void DrawShapeShadowAndGlowInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        UpdateInterpolationPoints(imageSpaceConverter);

        if (g != null && _interpolationPoints != null)
        {
            var vPoints = new List<PointF>();

            // Always get a copy of original view points.
            UtilCollections.CopyArray(_interpolationPoints, vPoints);
            var center = Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            // rotate around the center first, and then translate to the destination, we handle the rotate here.
            UtilGraphic.RelateToPoint(vPoints, center);

            DrawContentShadow(g, imageSpaceConverter, vPoints);

            // Draw extra surrounding effect.
            DrawContentGlow(g, imageSpaceConverter);
        }
    }

    /// <summary>
    ///     Draw the shape mask
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="maskType">enum of shape mask type</param>
    public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter,
        ShapeMaskType maskType)
    {
        // The points are built fresh instead of reading the cache, so a mask can be drawn without
        // a draw having run first.
        var interpolationPoints = ConstructInterpolationPoints(imageSpaceConverter);
        var setting = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
        DrawContent(g, imageSpaceConverter, interpolationPoints, setting);
    }

    /// <summary>
    ///     calculate the shape length
    /// </summary>
    /// <returns>calculated length</returns>
    public override LengthMeasurement CalcLength()
    {
        // A null converter is passed, so the length is measured from the points as given rather
        // than in view coordinates.
        return LengthMeasurementHelper.CalcLengthForLines(ConstructInterpolationPoints(null), false, false);
    }

    /// <summary>
    ///     Draw the shape content
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="pts">the list of outline points</param>
    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, List<PointF> pts)
    {
        DrawContent(g, imageSpaceConverter, pts, _styleSettings);
    }

    /// <summary>
    ///     Draw the shape content
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="pts">the list of outline points</param>
    /// <param name="styleSettings">The object specify the style to draw</param>
    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, List<PointF> pts,
        StyleSettings styleSettings)
    {
        // A null list draws nothing; drawing is only stroking, since a curve has no fill.
        if (pts != null)
        {
            var vPoints = pts.ToArray();

            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, vPoints, styleSettings.LineSettings);
        }
    }

    /// <summary>
    ///     Draw the shadow of the shape
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="pts">the list of outline points</param>
    private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, List<PointF> pts)
    {
        if (IsNecessaryToDrawShadow())
        {
            if (IsBlurShadow)
                DrawBlurContentShadow(g, imageSpaceConverter);
            else
                DrawSolidContentShadow(g, imageSpaceConverter, pts);
        }
    }

    /// <summary>
    ///     Draw the solid shadow of the shape
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="pts">the list of outline points</param>
    private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
        List<PointF> pts)
    {
        CalcShadowOffsetInViewCooord(imageSpaceConverter, out var xOffsetToView, out var yOffsetToView);
        // The shadow draws a moved copy of the points in shadow style, so the real points are
        // unchanged.
        var translatedData = new List<PointF>();
        UtilCollections.CopyArray(pts, translatedData);
        UtilGraphic.TranslatePoints(translatedData, (float)xOffsetToView, (float)yOffsetToView);

        var shadow = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
        DrawContent(g, imageSpaceConverter, translatedData, shadow);
    }
}
