using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Curve;
using minoTec.Utility;

namespace minoTec.Render;

/// <summary>
///     cloud shape class
/// </summary>
public class ShapeCloud : Shape
{
    /// <summary>
    /// Holds the cloud outline and curve edges in image coordinates; every change of rectangle or
    /// flip must rebuild it through UpdateOutlinePoints.
    /// </summary>
    private readonly CloudData _cloudData;

    private FlipResult _currentFlip;

    public ShapeCloud()
    {
        _type = (int)ShapeType.Cloud;
        _currentFlip = FlipResult.None;
        _cloudData = new CloudData();
    }

    /// <summary>
    ///     [ShapeProperty] outline points of the cloud shape
    /// </summary>
    public List<PointF> OutlinePoints => _cloudData.Border.Points;

    /// <summary>
    ///     [ShapeProperty]Property of the cloud shape's current flip state
    /// </summary>
    public FlipResult CurrentFlip
    {
        get => _currentFlip;
        // Changing the flip rebuilds the outline, the round-corner points and the
        // geometry-dependent effect resources, in that order, so effects see the new outline.
        set
        {
            _currentFlip = value;
            UpdateOutlinePoints();
            UpdateRoundCornerPoints();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }
    }

    /// <summary>
    ///     Extent Info of this shape
    /// </summary>
    public override RectangleF Extent
    {
        get => _rect;
        // Setting the extent rebuilds only the outline; round-corner points and effect resources
        // are not refreshed here.
        set
        {
            _rect = value;
            UpdateOutlinePoints();
        }
    }

    /// <summary>
    ///     Read and write the body box of the shape
    /// </summary>
    public override RectangleF BodyBox
    {
        get => _rect;
        set
        {
            _rect = value;
            UpdateOutlinePoints();
        }
    }

    /// <summary>
    ///     set the data of the cloud shape
    /// </summary>
    /// <param name="rect">bounding rectangle of the shape</param>
    /// <param name="flip">flip state of the shape</param>
    public void SetData(RectangleF rect, FlipResult flip)
    {
        // Both fields are assigned before UpdateOutlinePoints because that method reads the
        // rectangle and the flip state together.
        _rect = rect;
        _currentFlip = flip;
        UpdateOutlinePoints();
        UpdateRoundCornerPoints();
        UpdateShapeEffectResource(ShapeSettingsType.All);
    }

    /// <summary>
    ///     draw the shape
    /// </summary>
    /// <param name="g">Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        DrawShape(g, imageSpaceConverter, null);
    }

    protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        DrawShapeWithTransformation(g, imageSpaceConverter, null);
    }

    /// <summary>
    ///     draw the shape
    /// </summary>
    /// <param name="g">Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="bodyDrawer">The IShapeBodyDrawer object used to draw the body of the shape</param>
    protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter,
        IShapeBodyDrawer bodyDrawer)
    {
        if (g != null)
        {
            // Drawing works on a view-coordinate copy so the stored image-space outline is never
            // changed by drawing.
            var cloudData = new CloudData();
            cloudData.CopyFrom(_cloudData);
            CloudDataHelper.ConvertCloudData2ViewCoord(imageSpaceConverter, cloudData);

            DrawContentShadow(g, imageSpaceConverter, cloudData);
            DrawContentGlow(g, imageSpaceConverter);

            // A null body drawer draws with the shape's own style; otherwise the drawer paints
            // inside the outline and supplies the edge line style.
            if (bodyDrawer == null)
                DrawContent(g, imageSpaceConverter, cloudData);
            else
                DrawContent(g, imageSpaceConverter, cloudData, bodyDrawer);
        }
    }

    /// <summary>
    ///     draw the shape
    ///     we use this function in transformation to make the shape move and rotate easily.
    /// </summary>
    /// <param name="g">Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="bodyDrawer">The IShapeBodyDrawer object used to draw the body of the shape</param>
    protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter,
        IShapeBodyDrawer bodyDrawer)
    {
        if (g != null)
        {
            // As in DrawShape, but the copy is then made relative to the view-space centre so the
            // caller's transform can rotate it about that centre.
            var cloudData = new CloudData();
            cloudData.CopyFrom(_cloudData);
            CloudDataHelper.ConvertCloudData2ViewCoord(imageSpaceConverter, cloudData);

            // rotate around the center first, and then translate to the destination, we handle the rotate here.
            var viewCenter = Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref viewCenter);
            CloudDataHelper.RelateToPoint(cloudData, viewCenter);

            DrawContentShadow(g, imageSpaceConverter, cloudData);
            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
                DrawContent(g, imageSpaceConverter, cloudData);
            else
                DrawContent(g, imageSpaceConverter, cloudData, bodyDrawer);
        }
    }

    /// <summary>
    ///     clone the object
    /// </summary>
    /// <returns>cloned object</returns>
    public override object Clone()
    {
        var clone = new ShapeCloud();
        // SetData rebuilds the outline from the rectangle and flip, so the cloud data itself needs
        // no separate copy.
        clone.SetData(_rect, _currentFlip);
        clone.CopyCommonDataFrom(this);
        return clone;
    }

    /// <summary>
    ///     clone the object
    ///     this method is only called in undo/redo function.
    ///     so it doesn't copy any out-of-data resources.
    /// </summary>
    /// <returns></returns>
    public override IShape CloneWithoutEffectResources()
    {
        var clone = new ShapeCloud();
        clone.SetData(_rect, _currentFlip);
        clone.CopyCommonDataWithoutEffectFrom(this);
        return clone;
    }

    /// <summary>
    ///     Move function of the shape.
    /// </summary>
    /// <param name="xDelta">Delta value of the X axis</param>
    /// <param name="yDelta">Delta value of the Y axis</param>
    public override void TranslateShape(float xDelta, float yDelta)
    {
        // Only the rectangle is moved; the outline is then rebuilt from it rather than translated
        // point by point.
        _rect.X += xDelta;
        _rect.Y += yDelta;
        UpdateOutlinePoints();
    }

    /// <summary>
    ///     Draw the shape mask
    /// </summary>
    /// <param name="g">Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="maskType">enum of shape mask type</param>
    public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter,
        ShapeMaskType maskType)
    {
        // A view-space copy is drawn with style settings derived for the requested mask type,
        // leaving the stored outline and style untouched.
        var viewData = new CloudData();
        viewData.CopyFrom(_cloudData);
        CloudDataHelper.ConvertCloudData2ViewCoord(imageSpaceConverter, viewData);

        var setting = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
        DrawContent(g, imageSpaceConverter, viewData, setting);
    }

    /// <summary>
    ///     Apply flip to the shape, this is called by the Frame function.
    /// </summary>
    /// <param name="flip">New flip state</param>
    public override void FlipShape(FlipResult flip)
    {
        // The new flip is combined with the current state rather than replacing it, so applying
        // the same flip twice can return to the earlier state.
        _currentFlip = UtilFlip.ApplyFlip(_currentFlip, flip);

        UpdateOutlinePoints();
        UpdateRoundCornerPoints();
        UpdateShapeEffectResource(ShapeSettingsType.All);
    }

    /// <summary>
    ///     set the data of the cloud shape
    /// </summary>
    /// <param name="rect">bounding rectangle of the shape</param>
    public virtual void SetData(RectangleF rect)
    {
        _rect = rect;
        UpdateOutlinePoints();
    }

    /// <summary>
    ///     Draw the shape content
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="cloudData">The outline data of the shape</param>
    protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, CloudData cloudData)
    {
        DrawContent(g, imageSpaceConverter, cloudData, _styleSettings);
    }

    /// <summary>
    ///     Draw the shape content
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="cloudData">The outline data of the shape</param>
    /// <param name="styleSettings">The object specify the style to draw</param>
    protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, CloudData cloudData,
        StyleSettings styleSettings)
    {
        // The border points serve as the fill polygon, the picture fill area and the text area;
        // other fill types draw no fill.
        var vPoints = cloudData.Border.Points.ToArray();

        switch (styleSettings.FillSettings.FillType)
        {
            case FillType.Color:
            case FillType.Gradient:
                // The brush is sized to the bounding box of the view-space points so gradients
                // stretch across the drawn cloud.
                var extents = UtilGraphic.CalcExtents(vPoints);
                using (var br = DrawHelper.CreateBrush(styleSettings.FillSettings, extents))
                {
                    // A null brush skips the fill, but the text and the edges are still drawn.
                    if (br != null) g.FillPolygon(br, vPoints);
                }

                break;
            case FillType.Image:
                FillImageContent(g, imageSpaceConverter, vPoints);
                break;
            case FillType.CurrentImage:
                FillCurrentImageContent(g, imageSpaceConverter, vPoints);
                break;
        }

        DrawTextBlock(g, imageSpaceConverter, vPoints);

        // draw curve edges.
        foreach (var edge in cloudData.CurveLines)
        {
            var vCurvePoints = edge.Points.ToArray();
            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, vCurvePoints, styleSettings.LineSettings);
        }
    }

    /// <summary>
    ///     Draw the shape content
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="cloudData">The outline data of the shape</param>
    /// <param name="bodyDrawer">The IShapeBodyDrawer object used to draw the body of the shape</param>
    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, CloudData cloudData,
        IShapeBodyDrawer bodyDrawer)
    {
        var vPoints = cloudData.Border.Points.ToArray();

        // The polygon path clips the body drawing to the cloud border; the clip is restored before
        // the edges are drawn.
        using (new AutoClipRegionSetter(g, DrawHelper.CreatePolygonPath(vPoints)))
        {
            bodyDrawer.DrawBody(g, imageSpaceConverter);
        }

        // draw curve edges.
        foreach (var edge in cloudData.CurveLines)
        {
            var vCurvePoints = edge.Points.ToArray();
            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, vCurvePoints, bodyDrawer.LineSettings);
        }
    }

    /// <summary>
    ///     Update the outline points of the shape based on the current states
    /// </summary>
    private void UpdateOutlinePoints()
    {
        _cloudData.SetExtents(_rect, _currentFlip);
    }

    /// <summary>
    ///     Draw the shadow of the shape
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="cloudData">The outline data of the shape</param>
    private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, CloudData cloudData)
    {
        if (IsNecessaryToDrawShadow())
        {
            if (IsBlurShadow)
                DrawBlurContentShadow(g, imageSpaceConverter);
            else
                DrawSolidContentShadow(g, imageSpaceConverter, cloudData);
        }
    }

    /// <summary>
    ///     Draw the solid shadow of the shape
    /// </summary>
    /// <param name="g">The Graphics object used to draw</param>
    /// <param name="imageSpaceConverter">The object which is used to convert the coordinates between the image space andthe view space</param>
    /// <param name="cloudData">The outline data of the shape</param>
    private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
        CloudData cloudData)
    {
        // The shadow is a copy of the view-space cloud moved by the shadow offset and drawn with
        // shadow style, so it goes under the content drawn afterwards.
        CalcShadowOffsetInViewCooord(imageSpaceConverter, out var xOffsetToView, out var yOffsetToView);
        var translatedData = new CloudData();
        translatedData.CopyFrom(cloudData);
        translatedData.Translate(xOffsetToView, yOffsetToView);

        // draw shadow content
        var shadow = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
        DrawContent(g, imageSpaceConverter, translatedData, shadow);
    }
}
