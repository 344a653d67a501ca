/*
 * Draws a callout: a rectangular box with a block arrow sticking out of one side. The arrow's
 * shape comes from fractions of the box (tip position along the side, arrow width, arrow length)
 * plus the head and base widths held by the base class. Each fraction setter normalizes its value
 * and rebuilds the outline. The per-direction ConstructOutlinePoints methods turn the fractions
 * into an 11-point polygon through CalcArrowPhysicalSize, which first clamps the tip so the shaft
 * fits. Drawing converts the extents and the text box (MainBodyBox, the box without the arrow
 * strip) to view coordinates, then paints shadow, glow, fill, clipped text and outline in that
 * order; the transformation path does the same relative to the view-space center.
 */
namespace minoTec.Render
{
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

public class ShapeArrowCallout : ShapeBlockArrow
{
    /// <summary>
    /// Arrow length as a fraction of the box side along the arrow: the width for Left/Right, the
    /// height for Up/Down; CalcArrowPhysicalSize multiplies it out.
    /// </summary>
    protected double _arrowLength = Constants.DefaultBlockArrowLength;
    /// <summary>
    /// Full width of the arrow head as a fraction of the side the arrow sits on; the shaft is this
    /// width times BaseWidth.
    /// </summary>
    protected double _arrowWidth = Constants.DefaultBlockArrowWidth;
    /// <summary>
    /// Where the tip sits along that side, as a fraction from the top edge (Left/Right) or the left
    /// edge (Up/Down); it is clamped when used by GetResonableTipPosition, not when stored.
    /// </summary>
    protected double _tipPosition = Constants.DefaultBlockArrowTipPosition;

    /// <summary>
    /// Defaults to a right-pointing arrow with the default block-arrow head and base widths.
    /// </summary>
    public ShapeArrowCallout()
    {
        _type = (int)ShapeType.ArrowCallout;
        _direction = ArrowDirection.Right;

        _headWidth = Constants.DefaultBlockArrowHeadWidth;
        _baseWidth = Constants.DefaultBlockArrowBaseWidth;
    }

    /// <summary>
    /// Same defaults as the parameterless constructor except for the direction.
    /// </summary>
    public ShapeArrowCallout(ArrowDirection direction)
    {
        _type = (int)ShapeType.ArrowCallout;
        _direction = direction;

        _headWidth = Constants.DefaultBlockArrowHeadWidth;
        _baseWidth = Constants.DefaultBlockArrowBaseWidth;
    }

    public double ArrowLength
    {
        get
        {
            return _arrowLength;
        }

        set
        {
            // Each of the three setters stores the value, lets NormalizeValue adjust it in place,
            // then rebuilds the outline, so the change shows in the next draw without further
            // calls.
            _arrowLength = value;
            NormalizeValue(ref _arrowLength);
            UpdateOutlinePoints();
        }
    }

    public double ArrowWidth
    {
        get
        {
            return _arrowWidth;
        }

        set
        {
            _arrowWidth = value;
            NormalizeValue(ref _arrowWidth);
            UpdateOutlinePoints();
        }
    }

    public double TipPosition
    {
        get
        {
            return _tipPosition;
        }

        set
        {
            _tipPosition = value;
            NormalizeValue(ref _tipPosition);
            UpdateOutlinePoints();
        }
    }

    /// <summary>
    /// The direction is written straight to the field and the tip goes through its setter, so the
    /// outline is rebuilt once, after both values are in place.
    /// </summary>
    public void SetArrowCalloutData(ArrowDirection direction, double tipPosition)
    {
        _direction = direction;
        TipPosition = tipPosition;
    }

    /// <summary>Flip the shape.</summary>
    public override void FlipShape(FlipResult flip)
    {
        // The tip position is measured from the top edge for Left/Right and from the left edge
        // for Up/Down. Only a mirror across the arrow axis (FlipY for Left/Right, FlipX for
        // Up/Down, FlipXY for both) moves it to the other side, so 0.3 becomes 0.7. Other flip
        // values only change the direction.
        bool isHorizontal = _direction == ArrowDirection.Left || _direction == ArrowDirection.Right;
        _direction = UtilFlip.FlipArrow(_direction, flip);
        if (flip == FlipResult.FlipXY || flip == (isHorizontal ? FlipResult.FlipY : FlipResult.FlipX))
        {
            _tipPosition = 1.0 - _tipPosition;
        }

        // Rebuild only after both the direction and the tip position have changed, so the outline
        // matches the flipped state.
        UpdateOutlinePoints();
    }

    public override object Clone()
    {
        var c = new ShapeArrowCallout();
        // SetData takes the two corners (left, top, right, bottom), not a width and height.
        c.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
        // Each setter below rebuilds the outline on the copy; the common data and the round-corner
        // points follow once the geometry is complete.
        c.ArrowLength = _arrowLength;
        c.ArrowWidth = _arrowWidth;
        c.BaseWidth = _baseWidth;
        c.HeadWidth = _headWidth;
        c.TipPosition = _tipPosition;
        c.Direction = _direction;

        c.CopyCommonDataFrom(this);
        c.UpdateRoundCornerPoints();

        return c;
    }

    public override IShape CloneWithoutEffectResources()
    {
        var c = new ShapeArrowCallout();
        // Same copy as Clone, except CopyCommonDataWithoutEffectFrom is used and the round-corner
        // points are not refreshed here.
        c.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
        c.ArrowLength = _arrowLength;
        c.ArrowWidth = _arrowWidth;
        c.BaseWidth = _baseWidth;
        c.HeadWidth = _headWidth;
        c.TipPosition = _tipPosition;
        c.Direction = _direction;

        c.CopyCommonDataWithoutEffectFrom(this);

        return c;
    }

    /// <summary>
    /// Builds the right-pointing outline from the top-left: box top, down to the shaft's upper
    /// edge, out to the head, the tip, then back along the shaft and the box bottom. With r =
    /// 0,0,100,50, tip 0.5, arrow width 0.4, length 0.3, head 0.5 and base 0.5 the sizes are x1 25,
    /// x2 20, y0 30, y1 15, y2 5, giving (0,0), (70,0), (70,20), (85,20), (85,15), (100,25),
    /// (85,35), (85,30), (70,30), (70,50), (0,50).
    /// </summary>
    protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
    {
        double x1, x2, y0, y1, y2;
        // x1 is the tip offset, x2 the full head width, y0 the arrow length, y1 the head length
        // along the arrow and y2 half the shaft width, all in the units of r.
        CalcArrowPhysicalSize(r, out x1, out x2, out y0, out y1, out y2);
        double xb = x2 / 2, left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
        // Right edge of the box part; the arrow takes the last y0 of the width.
        double xr = right - y0;

        // The list is cleared first, so a reused list holds only this outline.
        pts.Clear();

        // start from top-left
        pts.Add(new PointF((float)left, (float)top));

        // to top-right
        pts.Add(new PointF((float)xr, (float)top));

        // down to the arrow base
        pts.Add(new PointF((float)xr, (float)(top + x1 - y2)));
        pts.Add(new PointF((float)(right - y1), (float)(top + x1 - y2)));

        // arrow point
        pts.Add(new PointF((float)(right - y1), (float)(top + x1 - xb)));
        pts.Add(new PointF((float)right, (float)(top + x1)));

        // back to left of the arrow point
        pts.Add(new PointF((float)(right - y1), (float)(top + x1 + xb)));

        // back along the arrow base
        float y = (float)(top + x1 + y2);
        // Only the lower shaft edge is clamped. With the clamped tip it can still pass the bottom
        // when arrowWidth * baseWidth is above 1: a tip of 0.2 with a half shaft of 0.6 is moved
        // to 0.6, and 0.6 + 0.6 is 1.2 of the height.
        if (y > bottom)
        {
            y = (float)bottom;
        }

        pts.Add(new PointF((float)(right - y1), y));
        pts.Add(new PointF((float)xr, y));
        pts.Add(new PointF((float)xr, (float)bottom));

        // bottom-left
        pts.Add(new PointF((float)left, (float)bottom));
    }

    /// <summary>
    /// Mirror of the right-pointing outline: the box starts at xl and the tip sits on the left edge
    /// at top + x1.
    /// </summary>
    protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
    {
        double x1, x2, y0, y1, y2;
        CalcArrowPhysicalSize(r, out x1, out x2, out y0, out y1, out y2);
        double xb = x2 / 2, left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
        double xl = r.Left + y0;

        pts.Clear();

        // top-right
        pts.Add(new PointF((float)right, (float)top));

        // to top-left
        pts.Add(new PointF((float)xl, (float)top));

        // down to the arrow base
        pts.Add(new PointF((float)xl, (float)(top + x1 - y2)));
        pts.Add(new PointF((float)(left + y1), (float)(top + x1 - y2)));

        // arrow point
        pts.Add(new PointF((float)(left + y1), (float)(top + x1 - xb)));
        pts.Add(new PointF((float)left, (float)(top + x1)));

        // back to right of the arrow point
        pts.Add(new PointF((float)(left + y1), (float)(top + x1 + xb)));

        // back along the arrow base
        float y = (float)(top + x1 + y2);
        if (y > bottom)
        {
            y = (float)bottom;
        }

        pts.Add(new PointF((float)(left + y1), y));
        pts.Add(new PointF((float)xl, y));
        pts.Add(new PointF((float)xl, (float)bottom));

        // bottom-right
        pts.Add(new PointF((float)right, (float)bottom));
    }

    /// <summary>
    /// Here the offsets run across the width from the left edge, and the arrow takes the top y0 of
    /// the height, so the box starts at ytop.
    /// </summary>
    protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
    {
        double x1, x2, y0, y1, y2;
        CalcArrowPhysicalSize(r, out x1, out x2, out y0, out y1, out y2);
        double xb = x2 / 2, left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
        double ytop = top + y0;

        pts.Clear();

        // bottom-left
        pts.Add(new PointF((float)left, (float)bottom));

        // top-left
        pts.Add(new PointF((float)left, (float)ytop));

        // to top-right (arrow head)
        pts.Add(new PointF((float)(left + x1 - y2), (float)ytop));
        pts.Add(new PointF((float)(left + x1 - y2), (float)(top + y1)));

        // arrow point
        pts.Add(new PointF((float)(left + x1 - xb), (float)(top + y1)));
        pts.Add(new PointF((float)(left + x1), (float)top));

        // back to bottom of the arrow point
        pts.Add(new PointF((float)(left + x1 + xb), (float)(top + y1)));

        // back along the arrow base
        float x = (float)(left + x1 + y2);
        // As in the sideways cases, only the far shaft edge is clamped, here to the right edge.
        if (x > right)
        {
            x = (float)right;
        }

        pts.Add(new PointF(x, (float)(top + y1)));
        pts.Add(new PointF(x, (float)ytop));

        // right
        pts.Add(new PointF((float)right, (float)ytop));

        // bottom-right
        pts.Add(new PointF((float)right, (float)bottom));
    }

    /// <summary>
    /// Same layout as Up, with the arrow taking the bottom y0 of the height and the tip on the
    /// bottom edge.
    /// </summary>
    protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
    {
        double x1, x2, y0, y1, y2;
        CalcArrowPhysicalSize(r, out x1, out x2, out y0, out y1, out y2);
        double xb = x2 / 2, left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
        double ybottom = bottom - y0;

        pts.Clear();

        // left-top
        pts.Add(new PointF((float)left, (float)top));

        // left
        pts.Add(new PointF((float)left, (float)ybottom));

        // to left of arrow head
        pts.Add(new PointF((float)(left + x1 - y2), (float)ybottom));
        pts.Add(new PointF((float)(left + x1 - y2), (float)(bottom - y1)));

        // point
        pts.Add(new PointF((float)(left + x1 - xb), (float)(bottom - y1)));
        pts.Add(new PointF((float)(left + x1), (float)bottom));

        // back to right of arrow head
        pts.Add(new PointF((float)(left + x1 + xb), (float)(bottom - y1)));

        float x = (float)(left + x1 + y2);
        if (x > right)
        {
            x = (float)right;
        }

        pts.Add(new PointF(x, (float)(bottom - y1)));
        pts.Add(new PointF(x, (float)ybottom));

        // right
        pts.Add(new PointF((float)right, (float)ybottom));

        // top-right
        pts.Add(new PointF((float)right, (float)top));
    }

    protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        // A null body drawer makes the overload below paint this shape's own polygon.
        DrawShape(g, imageSpaceConverter, (IShapeBodyDrawer)null);
    }

    protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
    {
        DrawShapeWithTransformation(g, imageSpaceConverter, null);
    }

    /// <summary>Draw the shape.</summary>
    /// <param name="g">The g.</param>
    protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
    {
        if (g != null)
        {
            // The full extents bound the fill brush and the solid shadow; the converted
            // MainBodyBox limits where the text goes.
            RectangleF rExtents = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rExtents);
            RectangleF rMainBox = MainBodyBox;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rMainBox);

            // Shadow and glow go first so the body is painted over them.
            DrawContentShadow(g, imageSpaceConverter, rExtents, rMainBox);
            DrawContentGlow(g, imageSpaceConverter);
            // With a body drawer the base class draws the body from the extents, and this class's
            // polygon fill, text and outline path is not used.
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rExtents, rMainBox);
            }
            else
            {
                base.DrawContent(g, imageSpaceConverter, rExtents, bodyDrawer);
            }
        }
    }

    protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
    {
        if (g != null)
        {
            RectangleF rExtents = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rExtents);
            RectangleF rMainBox = MainBodyBox;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rMainBox);

            // Everything is moved to coordinates relative to the view-space center: the rectangles
            // through RelateToPoint, and the outline points later through xOffset and yOffset,
            // which are the negated center.
            PointF center = Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            UtilGraphic.RelateToPoint(ref rExtents, center);
            UtilGraphic.RelateToPoint(ref rMainBox, center);

            double xOffset = 0f - center.X, yOffset = 0f - center.Y;

            DrawContentShadowWithTransformation(g, imageSpaceConverter, rExtents, xOffset, yOffset);
            DrawContentGlow(g, imageSpaceConverter);
            if (bodyDrawer == null)
            {
                DrawContentWithTransformation(g, imageSpaceConverter, rExtents, rMainBox, xOffset, yOffset);
            }
            else
            {
                base.DrawContentWithTransformation(g, imageSpaceConverter, rExtents, bodyDrawer, xOffset, yOffset);
            }
        }
    }

    /// <summary>Calculate the area of the shape.</summary>
    /// <returns>the area of the shape.</returns>
    public override double CalcArea()
    {
        // The outline is built from the model-space rectangle, so the area is in model units and
        // includes the arrow as well as the box.
        var pts = new List<PointF>();
        ConstructOutlinePoints(_rect, pts);
        return AreaMeasurementHelper.CalcAreaForPolygon(pts);
    }

    /// <summary>
    /// Text box: the body box with the arrow strip cut off the side it points to. Of the five
    /// computed sizes only the arrow length is used; a right-pointing callout 100 wide with arrow
    /// length 0.3 leaves a 70-wide box at the same x.
    /// </summary>
    private RectangleF MainBodyBox
    {
        get
        {
            double tipPositionReal, arrowWidthReal, arrowLengthReal, headWidthReal, baseWidthReal;
            CalcArrowPhysicalSize(BodyBox, out tipPositionReal, out arrowWidthReal, out arrowLengthReal, out headWidthReal, out baseWidthReal);

            RectangleF bodybox = BodyBox;

            float x = bodybox.X, y = bodybox.Y;

            switch (Direction)
            {
                case ArrowDirection.Up:
                    return new RectangleF(x, (float)(y + arrowLengthReal), bodybox.Width, (float)(bodybox.Height - arrowLengthReal));

                case ArrowDirection.Left:
                    return new RectangleF((float)(x + arrowLengthReal), y, (float)(bodybox.Width - arrowLengthReal), bodybox.Height);

                case ArrowDirection.Down:
                    return new RectangleF(x, y, bodybox.Width, (float)(bodybox.Height - arrowLengthReal));

                default:
                    return new RectangleF(x, y, (float)(bodybox.Width - arrowLengthReal), bodybox.Height);
            }
        }
    }

    private void CalcArrowPhysicalSize(RectangleF rBox, out double tipPosition, out double arrowWidth, out double arrowLength, out double headWidth, out double baseWidth)
    {
        // Feeds the current direction and fraction properties into the static calculation.
        CalcArrowPhysicalSize(rBox, Direction, TipPosition, ArrowWidth, ArrowLength, HeadWidth, BaseWidth, out tipPosition, out arrowWidth, out arrowLength, out headWidth, out baseWidth);
    }

    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents, RectangleF rMainBox)
    {
        DrawContent(g, imageSpaceConverter, rExtents, rMainBox, _styleSettings);
    }

    private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents, RectangleF rMainBox, double xOffset, double yOffset)
    {
        DrawContentWithTransformation(g, imageSpaceConverter, rExtents, rMainBox, _styleSettings, xOffset, yOffset);
    }

    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents, RectangleF rMainBox, StyleSettings styleSettings)
    {
        // Outline points are in view coordinates, matching rExtents, which bounds the color or
        // gradient brush.
        PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter).ToArray();

        // Fill types not listed leave the polygon unfilled; the text and outline are still drawn.
        switch (styleSettings.FillSettings.FillType)
        {
            case FillType.Color:
            case FillType.Gradient:
                {
                    using (Brush brush = DrawHelper.CreateBrush(styleSettings.FillSettings, rExtents))
                    {
                        // A null brush from CreateBrush means no fill.
                        if (brush != null)
                        {
                            g.FillPolygon(brush, pts);
                        }
                    }

                    break;
                }

            case FillType.Image:
                {
                    FillImageContent(g, imageSpaceConverter, pts);
                    break;
                }

            case FillType.CurrentImage:
                {
                    FillCurrentImageContent(g, imageSpaceConverter, pts);
                    break;
                }
        }

        // Text goes before the outline so the outline stays on top of it.
        DrawBlockText(g, imageSpaceConverter, rMainBox, pts, styleSettings);

        ShapeHelper.DrawPolygon(g, imageSpaceConverter, styleSettings.LineSettings, pts);
    }

    private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents, RectangleF rMainBox, StyleSettings styleSettings, double xOffset, double yOffset)
    {
        List<PointF> ptsList = GetOutlinePointsInViewCoord(imageSpaceConverter);
        // The points get the same shift as the rectangles, so fill, text and outline line up.
        UtilGraphic.TranslatePoints(ptsList, (float)xOffset, (float)yOffset);
        PointF[] pts = ptsList.ToArray();

        switch (styleSettings.FillSettings.FillType)
        {
            case FillType.Color:
            case FillType.Gradient:
                {
                    using (Brush brush = DrawHelper.CreateBrush(styleSettings.FillSettings, rExtents))
                    {
                        if (brush != null)
                        {
                            g.FillPolygon(brush, pts);
                        }
                    }

                    break;
                }

            case FillType.Image:
                {
                    FillImageContent(g, imageSpaceConverter, pts);
                    break;
                }

            case FillType.CurrentImage:
                {
                    FillCurrentImageContent(g, imageSpaceConverter, pts);
                    break;
                }
        }

        DrawBlockText(g, imageSpaceConverter, rMainBox, pts, styleSettings);

        ShapeHelper.DrawPolygon(g, imageSpaceConverter, styleSettings.LineSettings, pts);
    }

    private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents, RectangleF rMainBox)
    {
        // Blurred shadows take no rectangle; the solid shadow is sized from the view-space
        // extents.
        if (IsNecessaryToDrawShadow())
        {
            if (IsBlurShadow)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else
            {
                DrawSolidContentShadow(g, imageSpaceConverter, rExtents);
            }
        }
    }

    private void DrawBlockText(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBody, PointF[] pts, StyleSettings styleSettings)
    {
        // Clipping needs a polygon of at least two points; otherwise, or when no text is needed,
        // nothing is drawn.
        if (!IsNecessaryToDrawBlockText() || pts == null || pts.Length <= 1)
        {
            return;
        }

        using (var path = new GraphicsPath())
        {
            // The current clip is saved and restored in finally, so the narrower clip does not
            // carry over to later drawing, even if drawing the text throws.
            Region bk = g.Clip;
            try
            {
                path.AddPolygon(pts);
                // Text is clipped first to the outline and then to the margin-reduced text box, so
                // it stays inside the shape and out of the arrow.
                g.SetClip(path);
                UpdateRectangleWithMargin(ref rBody, imageSpaceConverter);

                g.SetClip(rBody, CombineMode.Intersect);

                DrawBlockText(g, imageSpaceConverter, rBody, styleSettings);
            }
            finally
            {
                g.Clip = bk;
            }
        }
    }

    public static void CalcArrowPhysicalSize(RectangleF rBox, ArrowDirection arrowDirection, double arrowTipPosition, double arrowWidth, double arrowLength, double headWidth, double baseWidth, out double arrowTipPositionReal, out double arrowWidthReal, out double arrowLengthReal, out double headWidthReal, out double baseWidthReal)
    {
        double resonableTipPosition = GetResonableTipPosition(arrowTipPosition, arrowWidth, baseWidth);

        if (arrowDirection == ArrowDirection.Left || arrowDirection == ArrowDirection.Right)
        {
            // For a sideways arrow the tip position and width scale with the box height and the
            // length with its width; for Up/Down the roles swap.
            arrowTipPositionReal = rBox.Height * resonableTipPosition;
            arrowWidthReal = rBox.Height * arrowWidth;
            arrowLengthReal = rBox.Width * arrowLength;
        }
        else
        {
            arrowTipPositionReal = rBox.Width * resonableTipPosition;
            arrowWidthReal = rBox.Width * arrowWidth;
            arrowLengthReal = rBox.Height * arrowLength;
        }

        // Head length is a fraction of the arrow length, and the base value is halved, so
        // baseWidthReal is half the shaft width: height 50, arrow width 0.4 and base width 0.5
        // give arrowWidthReal 20 and baseWidthReal 5.
        headWidthReal = arrowLengthReal * headWidth;
        baseWidthReal = (arrowWidthReal * baseWidth) / 2;
    }

    public static double GetResonableTipPosition(double tipPosition, double arrowWidth, double baseWidth)
    {
        // Works in fractions of the side: the half shaft width is arrowWidth * baseWidth / 2, and
        // the tip is kept at least that far from both ends so the shaft fits. With arrow width 0.4
        // and base width 0.5 the limit is 0.1, so 0.05 becomes 0.1 and 0.95 becomes 0.9. The low
        // end is tested first, so if the half width exceeds 0.5 any tip below it returns the half
        // width.
        baseWidth = (arrowWidth * baseWidth) / 2;

        // if overflow, clamp to the range the arrow base allows
        if (tipPosition < baseWidth)
        {
            return baseWidth;
        }
        else if (tipPosition > 1.0 - baseWidth)
        {
            return 1.0 - baseWidth;
        }

        return tipPosition;
    }
}
}
