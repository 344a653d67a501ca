/*
 * Static drawing and geometry helpers for shapes rendered with System.Drawing: text, outlines
 * (lines, arcs, polygons, rectangles, ovals, paths), fills, and shape extent, spacing,
 * corner-radius and property utilities. Many outline methods first ask IsNecessaryToDrawBorder
 * whether anything is visible, then branch on OutlineType. Color goes to a pen-based drawer, and
 * LineStyle goes to LineStyleHelper with the thickness converted from image to view distance. Text
 * drawing picks either a single Graphics.DrawString call or a custom path that lays out paragraphs
 * line by line with spacing, indents and list symbols. Where the code reads the zoom itself, a
 * null IImageSpaceConverter means a factor of 1. The class has no fields; handle appearance is
 * read from the Settings singleton.
 */
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace minoTec.Render
{
    /// <summary>
    /// All members are static, so every call passes its own Graphics, converter and settings;
    /// nothing is cached between calls.
    /// </summary>
    public class ShapeHelper
    {
        #region "Font/Text"
        /// <summary>
        /// The font is built in pixel units. With a converter, the stored size is multiplied by
        /// ZoomFactor: size 12 at zoom 1.5 gives an 18-pixel font. Without a converter, the stored
        /// size is used unchanged. The caller owns the returned Font and must dispose it.
        /// </summary>
        public static Font ConstructFont(IImageSpaceConverter imageSpaceConverter, FontSettings fntSettings)
        {
            float size = imageSpaceConverter == null ? fntSettings.Size :
               (float)(imageSpaceConverter.ZoomFactor * fntSettings.Size);
            return new Font(fntSettings.Name, size, fntSettings.FontStyle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// A temporary solid brush is created for this one call and disposed right after drawing.
        /// Because a layout rectangle is passed, the default StringFormat wraps text inside r.
        /// </summary>
        public static void DrawString(Graphics g, string text, Color cr, Font font, RectangleF r)
        {
            using (Brush br = new SolidBrush(cr)) g.DrawString(text, font, br, r);
        }

        /// <summary>
        /// With only a point and no layout box, the text is not wrapped; it breaks only at its own
        /// line breaks.
        /// </summary>
        public static void DrawString(Graphics g, string text, Color cr, Font font, PointF point)
        {
            using (Brush br = new SolidBrush(cr)) g.DrawString(text, font, br, point);
        }

        /// <summary>
        /// The alignment and right-to-left format is built first. When no custom line spacing,
        /// first-line indent or text list is set, one DrawString call is enough. Otherwise the work
        /// goes to DrawTextWithCustomSettings, which measures and places each line itself. The
        /// format and brush are disposed whichever path runs.
        /// </summary>
        public static void DrawString(Graphics g, IImageSpaceConverter imageSpaceConverter, string text, Color cr, Font font,
            RectangleF r, TextRightToLeft rtl, TextHorizontalAlign hAlign, TextVerticalAlign vAlign,
            LineSpacing lineSpacing, FirstLineIndent firstLineIndent, TextListSettings textListSettings,
            ShapeResourcesManager resManager)
        {
            using (StringFormat format = UtilDrawing.ConstructStringFormat(rtl, hAlign, vAlign))
            {
                using (Brush br = new SolidBrush(cr))
                {
                    if (IsSimpleTextDrawing(lineSpacing, firstLineIndent, textListSettings))
                        g.DrawString(text, font, br, r, format);
                    else DrawTextWithCustomSettings(g, imageSpaceConverter, text, font, br, cr, r, rtl, format,
                        lineSpacing, firstLineIndent, textListSettings, resManager);
                }
            }
        }

        /// <summary>
        /// Centre alignment on both axes makes (x, y) the middle of the drawn text.
        /// ConfigStringFormatRTL then adds the right-to-left direction on top of that alignment.
        /// </summary>
        public static void DrawStringAtCenter(Graphics g, string text, TextRightToLeft rtl, Color cr, Font ft,
            float x, float y)
        {
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            UtilDrawing.ConfigStringFormatRTL(format, rtl);

            using (Brush br = new SolidBrush(cr))
                g.DrawString(text, ft, br, x, y, format);
        }

        /// <summary>
        /// angle is in radians and is converted to degrees for RotateTransform; for example, π/2
        /// becomes 90. Translating to (x, y) before rotating makes the text turn about that point,
        /// so the text is then drawn centred at the new origin. The Graphics state is saved first
        /// and restored in finally, so the caller's transform is left as it was even if drawing
        /// throws.
        /// </summary>
        public static void DrawStringAtCenter(Graphics g, string text, TextRightToLeft rtl, Color cr, Font ft,
            float x, float y, double angle)
        {
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            UtilDrawing.ConfigStringFormatRTL(format, rtl);

            GraphicsState state = g.Save();
            try
            {
                using (Brush br = new SolidBrush(cr))
                {
                    g.TranslateTransform(x, y);
                    angle = UnitConverter.Radian2Degree(angle);
                    g.RotateTransform((float)angle);
                    g.DrawString(text, ft, br, 0f, 0f, format);
                }
            }
            finally
            {
                g.Restore(state);
            }
        }
        #endregion

        /// <summary>
        /// Draws a selection handle as a filled, outlined square around an image-space point
        /// converted to view coordinates. Without a converter, the point is used as it is. With
        /// handle size 8 at view point (100, 50), the rectangle is (96, 46, 8, 8).
        /// </summary>
        public static void DrawShapeHandler(Graphics g, IImageSpaceConverter imageSpaceConverter, Point ptImage)
        {
            float x = 0, y = 0;
            if (imageSpaceConverter == null) { x = ptImage.X; y = ptImage.Y; }
            else imageSpaceConverter.ImageToView(ptImage.X, ptImage.Y, out x, out y);

            // Colours and size are read from the Settings singleton on every call, so a change
            // there shows on the next redraw.
            Color cr = Settings.GetInstance().HandleFillColor;
            Color cbOutlineColor = Settings.GetInstance().HandleOutlineColor;
            float handleSize = Settings.GetInstance().HandleSize;
            float handleSizeHalf = handleSize;
            RectangleF r = new RectangleF(x - handleSize / 2, y - handleSizeHalf / 2, handleSize, handleSizeHalf);

            using (Pen pen = new Pen(cbOutlineColor))
            {
                using (Brush br = new SolidBrush(cr))
                {
                    g.FillRectangle(br, r);
                }

                // The outline is drawn after the fill so that it stays visible on top of it.
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <summary>
        /// Dispatches a polyline on outline type without calling IsNecessaryToDrawBorder, so any
        /// check of thickness or alpha is left to ShapeDrawingHelper. A null settings object or
        /// OutlineType.None draws nothing.
        /// </summary>
        public static void DrawLineWithStyle(Graphics g, IImageSpaceConverter imageSpaceConverter,
            PointF[] pts, OutlineSettings settings)
        {
            if (settings == null) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    ShapeDrawingHelper.DrawLineWithSimpleColorInViewCoord(g, imageSpaceConverter, pts, settings);
                    break;

                case OutlineType.LineStyle:
                    ShapeDrawingHelper.DrawLineWithStyleInViewCoord(g, imageSpaceConverter, pts, settings);
                    break;
                case OutlineType.None:
                    break;
            }
        }

        /// <summary>
        /// Draws one layer of a layered line, counted from the bottom. A plain colour line has only
        /// one layer, so it is drawn only when the index is 0. A caller that walks through all
        /// layers therefore draws a colour line exactly once.
        /// </summary>
        public static void DrawLineWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter,
            PointF[] pts, OutlineSettings settings, int lineStyleIndexFromBottom)
        {
            if (settings == null) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    if (lineStyleIndexFromBottom == 0) ShapeDrawingHelper.DrawLineWithSimpleColorInViewCoord(g, imageSpaceConverter, pts, settings);
                    break;

                case OutlineType.LineStyle:
                    ShapeDrawingHelper.DrawLineWithLayerInViewCoord(g, imageSpaceConverter, pts, settings, lineStyleIndexFromBottom);
                    break;

                case OutlineType.None:
                    break;
            }
        }

        // Simple line drawing except for arrows
        public static void DrawLineInViewCoordNoArrows(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, OutlineSettings settings)
        {
            float penWidth = (float)settings.Thickness;

            // DrawLines needs at least two points. A null or shorter array, or an outline that
            // IsNecessaryToDrawBorder rejects, draws nothing.
            if (pts == null || pts.Length <= 1 || !IsNecessaryToDrawBorder(settings)) return;

            // The width becomes thickness times zoom: thickness 2 at zoom 3 gives a 6-pixel pen.
            // Dash pattern, offset, join and caps go into the same pen, so the whole polyline is
            // one stroke.
            ScalePenWidth(imageSpaceConverter, ref penWidth);

            Color cr = UtilGeneralConversion.SimpleColorToColor(settings.Color);
            using (Pen penBorder = UtilPen.CreatePen(settings.Color, penWidth, settings.DashPattern, settings.DashOffset,
                    settings.Join, settings.StartRoundCap, settings.EndRoundCap))
            {
                g.DrawLines(penBorder, pts);
            }
        }

        // Simplified version for single line segments
        public static void DrawStraightLineInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptStart,
            PointF ptEnd, OutlineSettings settings)
        {
            // The two points are wrapped as a two-point polyline, so the null and outline-type
            // handling of DrawLineWithStyle applies unchanged.
            DrawLineWithStyle(g, imageSpaceConverter, new PointF[] { ptStart, ptEnd }, settings);
        }

        /// <summary>
        /// Angles are in degrees. AdjustArcForArrows first shortens the arc where an arrow has an
        /// end-point offset, so the stroke stops at the arrow base. Next the shortened arc is
        /// stroked. Last, each arrow head is drawn at the end points of the original arc.
        /// </summary>
        public static void DrawArcInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rArc,
            double angleStart, double angleSweep, OutlineSettings settings)
        {
            bool shouldIncludeStartArrow, shouldIncludeEndArrow;
            double angleStartNew, angleSweepNew;

            if (!IsNecessaryToDrawBorder(settings)) return;
            AdjustArcForArrows(imageSpaceConverter, rArc, angleStart, angleSweep, settings,
                out angleStartNew, out angleSweepNew, out shouldIncludeStartArrow, out shouldIncludeEndArrow);

            DrawArcWithStyle(g, imageSpaceConverter, rArc, angleStartNew, angleSweepNew, settings);

            float zoomFactor = imageSpaceConverter == null ? 1f : imageSpaceConverter.ZoomFactor;
            Color cr = SimpleColor.ToDotNetColor(settings.Color);

            PointF ptStart = new PointF(), ptEnd = new PointF();
            // End points of the original arc, where the arrow tips sit.
            UtilGraphic.CalcArcEndPoints(rArc, angleStart, angleSweep, out ptStart, out ptEnd);

            PointF ptStart1 = new PointF(), ptEnd1 = new PointF();
            // End points of the shortened arc, used as arrow bases when an offset is set.
            UtilGraphic.CalcArcEndPoints(rArc, angleStartNew, angleSweepNew, out ptStart1, out ptEnd1);

            if (settings.StartArrow.HasData && shouldIncludeStartArrow)
            {
                // With zero offset, the head points along the tangent at the start: start angle
                // minus 90, normalised. For example, a start of 30 gives -60 before normalising.
                // With an offset, the head runs from the shortened start point to the original
                // one.
                if (UtilValue.IsZero(settings.StartArrow.EndPointOffset))
                {
                    double angle = UtilValue.NormalizeRotation(angleStart - 90);
                    LineArrowHeadDrawer.DrawArrowHead(g, cr, settings.Thickness, ptStart, angle, settings.StartArrow, imageSpaceConverter);
                }
                else LineArrowHeadDrawer.DrawArrowHead(g, cr, settings.Thickness, ptStart1, ptStart, settings.StartArrow, imageSpaceConverter);
            }

            if (settings.EndArrow.HasData && shouldIncludeEndArrow)
            {
                if (UtilValue.IsZero(settings.EndArrow.EndPointOffset))
                {
                    // For the end arrow the tangent is the end angle plus 90: start 30 and sweep
                    // 60 give 180. With an offset, the head runs from the shortened end point to
                    // the original end.
                    double angle = UtilValue.NormalizeRotation(angleStart + angleSweep + 90);
                    LineArrowHeadDrawer.DrawArrowHead(g, cr, settings.Thickness, ptEnd, angle, settings.EndArrow, imageSpaceConverter);
                }
                else LineArrowHeadDrawer.DrawArrowHead(g, cr, settings.Thickness, ptEnd1, ptEnd, settings.EndArrow, imageSpaceConverter);
            }
        }

        /// <summary>
        /// Convenience overload that unpacks ArcDef; a null arc draws nothing.
        /// </summary>
        public static void DrawArcInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter, ArcDef arc, OutlineSettings settings)
        {
            if (arc == null) return;
            DrawArcInViewCoord(g, imageSpaceConverter, arc.BoundaryRect, arc.StartAngle, arc.SweepAngle, settings);
        }

        /// <summary>
        /// Requires a Graphics, at least two points and a visible outline, then hands off to the
        /// ShapeDrawingHelper polygon drawer for the outline type.
        /// </summary>
        public static void DrawPolygon(Graphics g, IImageSpaceConverter imageSpaceConverter, OutlineSettings settings,
            PointF[] pts)
        {
            if (g == null) return;
            if (pts == null || pts.Length <= 1) return;

            if (!IsNecessaryToDrawBorder(settings)) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    ShapeDrawingHelper.DrawPolygonWithSimpleColorInViewCoord(g, imageSpaceConverter, pts, settings);
                    break;
                case OutlineType.LineStyle:
                    ShapeDrawingHelper.DrawPolygonWithStyleInViewCoord(g, imageSpaceConverter, pts, settings);
                    break;
                case OutlineType.None:
                    break;
            }
        }

        #region Rectangle drawing

        /// <summary>
        /// Colour outlines go to ShapeDrawingHelper with corner radius 0. Line-style outlines go to
        /// LineStyleHelper with the thickness converted to view distance, so the style pattern
        /// scales with zoom. No None case is needed, because IsNecessaryToDrawBorder already
        /// returns false for it.
        /// </summary>
        public static void DrawRectangle(Graphics g, IImageSpaceConverter imageSpaceConverter, OutlineSettings settings,
            RectangleF r)
        {
            if (g == null) return;

            if (!IsNecessaryToDrawBorder(settings)) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    ShapeDrawingHelper.DrawRectangleWithSimpleColor(g, imageSpaceConverter, settings, r, 0);
                    break;
                case OutlineType.LineStyle:
                    {
                        double thickness = ImageSpaceConverterHelper.ConvertDistanceFromImageToView(imageSpaceConverter, settings.Thickness);

                        LineStyleHelper.DrawRectangle(g, r, 0, settings.LineStyle, thickness);
                    }

                    break;
            }
        }

        /// <summary>
        /// Uses the same dispatch as DrawRectangle, with the caller's corner radius passed to both
        /// drawers as given; the radius is not clamped here.
        /// </summary>
        public static void DrawRoundRectangle(Graphics g, IImageSpaceConverter imageSpaceConverter, OutlineSettings settings,
            RectangleF r, float cornerRadius)
        {
            if (g == null) return;

            if (!IsNecessaryToDrawBorder(settings)) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    ShapeDrawingHelper.DrawRectangleWithSimpleColor(g, imageSpaceConverter, settings, r, cornerRadius);
                    break;
                case OutlineType.LineStyle:
                    {
                        double thickness = ImageSpaceConverterHelper.ConvertDistanceFromImageToView(imageSpaceConverter, settings.Thickness);

                        LineStyleHelper.DrawRectangle(g, r, cornerRadius, settings.LineStyle, thickness);
                    }
                    break;
            }
        }

        #endregion

        #region Arc drawing
        /// <summary>
        /// Strokes an arc without arrow heads. Colour outlines use DrawHelper.DrawArc with the
        /// converter. Line styles also pass join and start/end round-cap flags to LineStyleHelper.
        /// </summary>
        public static void DrawArcWithStyle(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rArc,
            double angleStart, double angleSweep, OutlineSettings settings)
        {
            if (g == null) return;

            if (!IsNecessaryToDrawBorder(settings)) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    DrawHelper.DrawArc(g, rArc, angleStart, angleSweep, settings, imageSpaceConverter);
                    break;
                case OutlineType.LineStyle:
                    {
                        double thickness = ImageSpaceConverterHelper.ConvertDistanceFromImageToView(imageSpaceConverter, settings.Thickness);
                        LineStyleHelper.DrawArc(g, rArc, angleStart, angleSweep, settings.LineStyle, thickness, settings.Join,
                            settings.StartRoundCap, settings.EndRoundCap);
                    }
                    break;
            }
        }

        /// <summary>
        /// Layer variant of the arc drawer. It skips IsNecessaryToDrawBorder and draws a colour arc
        /// only for layer 0, matching DrawLineWithStyleLayer.
        /// </summary>
        public static void DrawArcWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rArc,
            double angleStart, double angleSweep, OutlineSettings settings, int styleLayerIndexFromBottom)
        {
            if (settings == null) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    if (styleLayerIndexFromBottom == 0) DrawHelper.DrawArc(g, rArc, angleStart, angleSweep, settings, imageSpaceConverter);
                    break;
                case OutlineType.LineStyle:
                    {
                        double thickness = ImageSpaceConverterHelper.ConvertDistanceFromImageToView(imageSpaceConverter, settings.Thickness);
                        LineStyleHelper.DrawArcWithStyleLayer(g, rArc, angleStart, angleSweep, settings.LineStyle,
                            thickness, styleLayerIndexFromBottom);
                    }
                    break;
                case OutlineType.None:
                    break;
            }
        }
        #endregion

        #region Oval drawing

        public static void DrawOvalWithStyle(Graphics g, IImageSpaceConverter imageSpaceConverter, OutlineSettings settings,
            RectangleF r)
        {
            if (g == null) return;

            if (!IsNecessaryToDrawBorder(settings)) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    {
                        using (Pen pen = DrawHelper.CreatePen(settings, imageSpaceConverter))
                        {
                            // CreatePen may return null, and then nothing is drawn. The using
                            // block still ends cleanly, because a null resource is allowed in
                            // using.
                            if (pen == null) return;
                            g.DrawEllipse(pen, r);
                        }

                        break;
                    }
                case OutlineType.LineStyle:
                    {
                        double thickness = ImageSpaceConverterHelper.ConvertDistanceFromImageToView(imageSpaceConverter, settings.Thickness);
                        LineStyleHelper.DrawOval(g, r, settings.LineStyle, thickness);
                    }
                    break;
            }
        }
        #endregion


        #region GraphicsPath/Drawing

        // Does not change the graphics path in anyway for special effect to draw on the path such as transformation,
        // smoothing, etc.
        public static void DrawPathWithStyle(Graphics g, IImageSpaceConverter imageSpaceConverter, OutlineSettings settings, GraphicsPath path,
           System.Collections.Generic.List<PointF> ptsPath = null, bool closedPath = true)
        {
            // Colour outlines stroke the path with a zoom-aware pen. Line-style outlines also pass
            // the optional point list and the closed flag, which only LineStyleHelper.DrawPath
            // receives.
            if (g == null) return;

            if (!IsNecessaryToDrawBorder(settings)) return;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:

                    using (Pen pen = DrawHelper.CreatePen(settings, imageSpaceConverter))
                    {
                        if (pen == null) return;
                        g.DrawPath(pen, path);
                    }

                    break;

                case OutlineType.LineStyle:
                    {
                        double thickness = ImageSpaceConverterHelper.ConvertDistanceFromImageToView(imageSpaceConverter, settings.Thickness);
                        LineStyleHelper.DrawPath(g, path, settings.LineStyle, thickness, ptsPath, closedPath);
                    }
                    break;
            }
        }
        /// <summary>
        /// Apart from the IsNecessaryToDrawBorder check, OutlineType is ignored here: the path is
        /// always stroked with the single pen that CreatePen builds from the settings. A null pen
        /// draws nothing.
        /// </summary>
        public static void DrawPathWithSimpleColor(Graphics g, GraphicsPath path, IImageSpaceConverter imageSpaceConverter,
            OutlineSettings settings)
        {
            if (g == null || path == null) return;
            if (!IsNecessaryToDrawBorder(settings)) return;

            using (Pen penOutline = DrawHelper.CreatePen(settings, imageSpaceConverter))
            {
                if (penOutline == null) return;
                g.DrawPath(penOutline, path);
            }
            return;
        }

        /// <summary>
        /// Only g and path are checked, so settings must not be null. Colour fills use a solid
        /// brush. Gradient fills build the brush for the path's bounding box, so the gradient spans
        /// the whole shape. A null brush draws nothing, and fill types without a case draw nothing.
        /// </summary>
        public static void FillPath(Graphics g, GraphicsPath path, FillSettings settings)
        {
            if (g == null || path == null) return;

            switch (settings.FillType)
            {
                case FillType.Color:

                    using (Brush br = DrawHelper.CreateSolidBrush(settings.Color))
                    {
                        if (br == null) return;
                        g.FillPath(br, path);
                    }

                    break;

                case FillType.Image:
                    FillPathWithImage(g, path, settings.EmbeddedImage);
                    break;

                case FillType.Gradient:
                    RectangleF r = path.GetBounds();
                    using (Brush br = DrawHelper.CreateBrush(settings, r))
                    {
                        if (br == null) return;
                        g.FillPath(br, path);
                    }
                    break;
            }
        }

        /// <summary>
        /// Solid-colour overload; a null Graphics, a null path or a null brush from
        /// CreateSolidBrush draws nothing.
        /// </summary>
        public static void FillPath(Graphics g, GraphicsPath path, SimpleColor cr)
        {
            if (g == null || path == null) return;

            using (Brush br = DrawHelper.CreateSolidBrush(cr))
            {
                if (br == null) return;
                g.FillPath(br, path);
            }
        }

        public static void FillPathWithImage(Graphics g, GraphicsPath path, EmbeddedImage embeddedImage)
        {
            if (g == null) return;
        }

        #endregion

        #region Shape Extent

        /// <summary>
        /// Changes only the size and keeps the top-left location. Shapes with a body box resize
        /// that box; the rest resize their extent. RectangleF is a struct, so the rectangle is
        /// copied, changed and assigned back; setting shape.BodyBox.Size directly would not
        /// compile.
        /// </summary>
        public static void SetShapeSize(IShape shape, SizeF size)
        {
            if (shape == null) return;
            if (shape.HasBodyBox)
            {
                RectangleF r = shape.BodyBox;
                r.Size = size;
                shape.BodyBox = r;
            }
            else
            {
                RectangleF r = shape.Extent;
                r.Size = size;
                shape.Extent = r;
            }
        }

        /// <summary>
        /// Reads the same box that SetShapeSize writes. A null shape gives 0 by 0.
        /// </summary>
        public static SizeF GetShapeSize(IShape shape)
        {
            SizeF szInvlaid = new SizeF(0, 0);
            if (shape == null) return szInvlaid;

            if (shape.HasBodyBox) return shape.BodyBox.Size;
            return shape.Extent.Size;
        }

        /// <summary>
        /// Without rotation, the body box or extent is returned as it is. Otherwise that box goes
        /// through SimpleTransformer.TransformExtents, using the shape's rotation about its centre.
        /// shape must not be null.
        /// </summary>
        public static RectangleF GetShapeExtentsInRotation(IShape shape)
        {
            RectangleF r = shape.HasBodyBox ? shape.BodyBox : shape.Extent;

            if (shape.InRotation)
            {
                SimpleTransformer tr = new SimpleTransformer();
                tr.Init(shape.Rotation, shape.Center.X, shape.Center.Y);
                r = tr.TransformExtents(r);
            }

            return r;
        }

        /// <summary>
        /// Same as GetShapeExtentsInRotation, except that a scale bar reports its BarRectangle
        /// without any rotation. The spacing calculations use this method to measure each shape.
        /// </summary>
        public static RectangleF GetShapeActualExtentsInRotation(IShape shape)
        {
            if (shape is ShapeScaleBar)
                return ((ShapeScaleBar)shape).BarRectangle;

            RectangleF r = shape.HasBodyBox ? shape.BodyBox : shape.Extent;

            if (shape.InRotation)
            {
                SimpleTransformer tr = new SimpleTransformer();
                tr.Init(shape.Rotation, shape.Center.X, shape.Center.Y);
                r = tr.TransformExtents(r);
            }

            return r;
        }

        /// <summary>
        /// The first non-null shape seeds the result, so the default empty rectangle at the origin
        /// is never merged into the union. Null entries are skipped. A null or empty sequence
        /// returns an empty rectangle at (0, 0).
        /// </summary>
        public static RectangleF GetShapeExtentsInRotation(System.Collections.Generic.IEnumerable<IShape> shapes)
        {
            bool bFirst = true;
            RectangleF r = new RectangleF();

            if (shapes == null) return r;

            foreach (IShape shape in shapes)
            {
                if (shape != null)
                {
                    RectangleF r1 = GetShapeExtentsInRotation(shape);

                    if (bFirst)
                    {
                        r = r1;
                        bFirst = false;
                    }
                    else r = UtilGraphic.UnionRectangle(r, r1);
                }
            }

            return r;
        }

        /// <summary>
        /// Each non-null shape is wrapped in ShapeExtentData and sorted with the horizontal
        /// comparer. List.Sort is not stable, so shapes that compare equal may come out in any
        /// order.
        /// </summary>
        public static System.Collections.Generic.List<ShapeExtentData> SortShapesInHorizontalSpace(System.Collections.Generic.IEnumerable<IShape> shapes)
        {
            System.Collections.Generic.List<ShapeExtentData> list = new System.Collections.Generic.List<ShapeExtentData>();

            if (shapes == null) return list;

            foreach (IShape shape in shapes)
            {
                if (shape != null)
                {
                    ShapeExtentData data = new ShapeExtentData(shape);
                    list.Add(data);
                }
            }

            list.Sort(ShapeExtentData.CompareShapeHorizontalPostion);

            return list;
        }

        /// <summary>
        /// Vertical counterpart of SortShapesInHorizontalSpace, using the vertical comparer; the
        /// same null and tie rules apply.
        /// </summary>
        public static System.Collections.Generic.List<ShapeExtentData> SortShapesInVerticalSpace(System.Collections.Generic.IEnumerable<IShape> shapes)
        {
            System.Collections.Generic.List<ShapeExtentData> list = new System.Collections.Generic.List<ShapeExtentData>();

            if (shapes == null) return list;

            foreach (IShape shape in shapes)
            {
                if (shape != null)
                {
                    ShapeExtentData data = new ShapeExtentData(shape);
                    list.Add(data);
                }
            }

            list.Sort(ShapeExtentData.CompareShapeVerticalPostion);

            return list;
        }

        /// <summary>
        /// Finds the gap that spreads the shapes evenly across their union: union width minus the
        /// sum of their widths, divided by the number of gaps. Three shapes 10, 20 and 30 wide,
        /// spanning 100, give (100 - 60) / 2 = 20. With two or fewer shapes the result is 0. The
        /// sequence is enumerated twice, and its entries must not be null.
        /// </summary>
        public static double CalcEqualHSpace(System.Collections.Generic.IEnumerable<IShape> shapes)
        {
            if (shapes == null) return 0;

            // Calculate union extent
            RectangleF rUnion = GetShapeExtentsInRotation(shapes);

            // Calc the sum of widths
            int nCount = 0;
            double totalWidth = 0;
            foreach (IShape shape in shapes)
            {
                totalWidth += GetShapeActualExtentsInRotation(shape).Width;
                nCount++;
            }

            if (nCount <= 2) return 0;
            return (rUnion.Width - totalWidth) / (nCount - 1);
        }

        /// <summary>
        /// Height counterpart of CalcEqualHSpace. Four shapes 10 high each, spanning a union 70
        /// high, give (70 - 40) / 3 = 10.
        /// </summary>
        public static double CalcEqualVSpace(System.Collections.Generic.IEnumerable<IShape> shapes)
        {
            if (shapes == null) return 0;

            // Calculate union extent
            RectangleF rUnion = GetShapeExtentsInRotation(shapes);

            // Calc the sum of heights
            int nCount = 0;
            double totalHeight = 0;
            foreach (IShape shape in shapes)
            {
                totalHeight += GetShapeActualExtentsInRotation(shape).Height;
                nCount++;
            }

            if (nCount <= 2) return 0;

            return (rUnion.Height - totalHeight) / (nCount - 1);
        }

        #endregion

        #region Dealing with Rounded Rectangle

        /// <summary>
        /// Clamps a positive radius to half the shorter side, so the arcs of opposite corners can
        /// at most meet. For a 40 by 20 box the radius is capped at 10. A radius of zero or less is
        /// left unchanged.
        /// </summary>
        public static void AdjustRectangleCornerRadius(RectangleF rBox, ref double cornerRadius)
        {
            if (cornerRadius > 0)
            {
                float maxOffset = rBox.Width > rBox.Height ? rBox.Height : rBox.Width;
                if (cornerRadius * 2 > maxOffset) cornerRadius = maxOffset / 2;
            }
        }

        // cornerRadiusPercentage is percentage of outer radius, corner radius is cornerRadiusPercentage*shortSize/2
        // If cornerRadiusPercentage or the short side is less than or equal to 0, it returns 0.
        public static double CalcPhysicalRectangleCornerRadius(RectangleF rBox, double cornerRadiusPercentage)
        {
            // The percentage is a fraction: 0.5 on a 40 by 20 box gives 0.5 * 20 / 2 = 5. A value
            // of 1 already reaches half the short side, which is the clamp limit, so larger values
            // end up as 1 would.
            double shortSize = rBox.Width > rBox.Height ? rBox.Height : rBox.Width;
            if (cornerRadiusPercentage <= 0 || shortSize <= 0) return 0;

            double cornerRadius = cornerRadiusPercentage * shortSize / 2;
            AdjustRectangleCornerRadius(rBox, ref cornerRadius);

            return cornerRadius;
        }

        /// <summary>
        /// The reverse of CalcPhysicalRectangleCornerRadius: a physical radius divided by half the
        /// shorter side. Radius 5 in a 40 by 20 box gives 5 / 10 = 0.5. An empty box gives 0, and
        /// the result is not capped at 1.
        /// </summary>
        public static double CalculateCornerRadius(System.Drawing.RectangleF r, double physicalRadius)
        {
            double radius = 0;

            double shorterLen = Math.Min(r.Width, r.Height);
            shorterLen /= 2;
            if (shorterLen > 0)
            {
                radius = physicalRadius / shorterLen;
            }

            // make sure corner radius is always not negative
            if (radius < 0) radius = 0;
            return radius;
        }

        #endregion

        #region Shape Center

        /// <summary>
        /// Moves the shape so the centre of its original, unrotated body box lands on (x, y).
        /// Moving a centre at (50, 50) to (80, 20) gives dx 30 and dy -30. The rotation is set to 0
        /// while TranslateShape runs and restored in finally, so the shape keeps its angle even if
        /// translating throws.
        /// </summary>
        public static void CenterShapeAt(IShape shape, float x, float y)
        {
            float dx = 0;
            float dy = 0;

            PointF c = UtilGraphic.CalcRectangleFCenter(UtilShape.GetShapeOriginalBodyBox(shape));
            dx = x - c.X;
            dy = y - c.Y;

            double rotate = shape.Rotation;
            try
            {
                shape.Rotation = 0;
                shape.TranslateShape(dx, dy);
            }
            finally
            {
                shape.Rotation = rotate;
            }
        }
        #endregion

        #region Pen width
        /// <summary>
        /// Multiplies the width by the zoom: 2 at zoom 0.5 becomes 1. Without a converter the width
        /// is unchanged.
        /// </summary>
        public static void ScalePenWidth(IImageSpaceConverter imageSpaceConverter, ref float widthPen)
        {
            double factor2 = imageSpaceConverter == null ? 1.0 : imageSpaceConverter.ZoomFactor;
            widthPen = (float)(widthPen * factor2);
        }
        #endregion

        #region Points scaling

        /// <summary>
        /// The array is converted in place to view coordinates by CoordHelper.
        /// </summary>
        public static void ScalePoints(IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            double factor2 = imageSpaceConverter == null ? 1.0 : imageSpaceConverter.ZoomFactor;
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, pts);
        }
        #endregion

        #region Control Points

        /// <summary>
        /// Shifts every control point in place by the same delta. A null list is treated as empty,
        /// but its entries must not be null.
        /// </summary>
        public static void MoveControlPoints(System.Collections.Generic.List<ControlPoint> controlPoints, float xDelta, float yDelta)
        {
            int nCount = controlPoints == null ? 0 : controlPoints.Count;
            for (int i = 0; i < nCount; i++)
            {
                controlPoints[i].X += xDelta;
                controlPoints[i].Y += yDelta;
            }
        }

        /// <summary>
        /// Returns the first point of the requested type in list order, skipping null entries. It
        /// returns null when the list is null or holds no match.
        /// </summary>
        public static ControlPoint FindControlPointByType(System.Collections.Generic.List<ControlPoint> controlPoints,
            ControlPointType type)
        {
            ControlPoint point = null;

            if (controlPoints == null) return null;

            foreach (ControlPoint pt in controlPoints)
            {
                if (pt != null && pt.Type == type)
                {
                    point = pt;
                    break;
                }
            }

            return point;
        }

        #endregion

        #region Fill Setting
        /// <summary>
        /// Reports a difference when the fill types differ, or when the embedded image bytes differ
        /// in length or in any byte. A null byte array counts as length 0, so null and empty
        /// compare as equal. Both settings and their EmbeddedImage must be non-null.
        /// </summary>
        public static bool IsFillImageDifferent(FillSettings settings0, FillSettings settings1)
        {
            if (settings0.FillType != settings1.FillType) return true;

            byte[] ar0 = settings0.EmbeddedImage.ImageData;
            byte[] ar1 = settings1.EmbeddedImage.ImageData;

            int nLen0 = ar0 == null ? 0 : ar0.Length;
            int nLen1 = ar1 == null ? 0 : ar1.Length;

            if (nLen0 != nLen1) return true;

            for (int i = 0; i < nLen0; i++)
            {
                if (ar0[i] != ar1[i]) return true;
            }

            return false;
        }
        #endregion

        #region Margin

        /// <summary>
        /// Moves the left and top edges in and shrinks the size by both opposing margins: (0, 0,
        /// 100, 50) with 10 on each side becomes (10, 10, 80, 30). Width or height becomes negative
        /// when the margins exceed the size.
        /// </summary>
        public static void ShrinkRectangle(ref System.Drawing.RectangleF r, Margin margin)
        {
            r.X += margin.Left;
            r.Y += margin.Top;

            r.Width = r.Width - margin.Left - margin.Right;
            r.Height = r.Height - margin.Top - margin.Bottom;
        }

        #endregion

        /// <summary>
        /// Colour outlines need a positive thickness and a non-zero alpha to count as visible.
        /// Line-style outlines always return true. Null settings, None and any other type return
        /// false.
        /// </summary>
        public static bool IsNecessaryToDrawBorder(OutlineSettings settings)
        {
            if (settings == null)
                return false;
            if (settings.OutlineType == OutlineType.None)
                return false;

            bool bRes = false;

            switch (settings.OutlineType)
            {
                case OutlineType.Color:
                    bRes = settings.Thickness > 0 && settings.Color.Alpha > 0;
                    break;
                case OutlineType.LineStyle:
                    bRes = true;
                    break;
            }

            return bRes;
        }

        /// <summary>
        /// Rebuilds textBoxPoly as the four corners, top-left, top-right, bottom-right,
        /// bottom-left, of a box of size szText centred on (xCenter, yCenter). For 40 by 10 at
        /// (100, 50), the corners run from (80, 45) to (120, 55). The corners are rotated about the
        /// centre, with the radians converted to degrees, and then converted from view to image
        /// coordinates. Without a converter or a list, even the clear is skipped.
        /// </summary>
        public static void UpdateTextBoxPolygon(IImageSpaceConverter imageSpaceConverter, SizeF szText, double xCenter, double yCenter,
            double rotation, System.Collections.Generic.List<PointF> textBoxPoly)
        {
            if (imageSpaceConverter == null || textBoxPoly == null) return;

            textBoxPoly.Clear();

            PointF ptTopLeft = new PointF((float)(xCenter - szText.Width / 2), (float)(yCenter - szText.Height / 2));
            PointF ptTopRight = new PointF(ptTopLeft.X + szText.Width, ptTopLeft.Y);
            PointF ptBottomRight = new PointF(ptTopRight.X, ptTopLeft.Y + szText.Height);
            PointF ptBottomLeft = new PointF(ptTopLeft.X, ptBottomRight.Y);

            textBoxPoly.Add(ptTopLeft);
            textBoxPoly.Add(ptTopRight);
            textBoxPoly.Add(ptBottomRight);
            textBoxPoly.Add(ptBottomLeft);

            SimpleTransformer transformer = new SimpleTransformer(UnitConverter.Radian2Degree(rotation), xCenter, yCenter);
            transformer.TransformPoints(textBoxPoly);

            ImageSpaceConverterHelper.ConvertPointsFromViewToImage(imageSpaceConverter, textBoxPoly);
        }

        /// <summary>
        /// Disposes each non-null shape, then empties the list so it holds no disposed shapes.
        /// Every shape must implement IDisposable, or the cast throws.
        /// </summary>
        public static void ReleaseShapes(System.Collections.Generic.List<IShape> shapes)
        {
            if (shapes == null) return;

            foreach (IShape shape in shapes)
            {
                if (shape == null) continue;
                ((IDisposable)shape).Dispose();
            }

            shapes.Clear();
        }

        /// <summary>
        /// Applies the stored position and size to the body box when the shape has one, otherwise
        /// to its extent. Rotation is applied only when ShapeTypeInfo says the shape supports it.
        /// GetSpatialDataFromShape is the matching reader.
        /// </summary>
        public static void TransformShape(IShape shape, ShapeSpatialData data)
        {
            if (shape == null || data == null) return;

            RectangleF r = new RectangleF((float)data.X, (float)data.Y, (float)data.Width, (float)data.Height);

            if (shape.HasBodyBox)
                shape.BodyBox = r;
            else
                shape.Extent = r;

            if (ShapeTypeInfo.SupportRotation(shape)) shape.Rotation = data.Rotation;
        }

        /// <summary>
        /// Captures the rotation and the same box that TransformShape writes, so passing the result
        /// back through TransformShape restores those values.
        /// </summary>
        public static ShapeSpatialData GetSpatialDataFromShape(IShape shape)
        {
            if (shape == null) return null;

            ShapeSpatialData data = new ShapeSpatialData { Rotation = shape.Rotation };

            RectangleF r = shape.HasBodyBox ? shape.BodyBox : shape.Extent;
            data.X = r.X;
            data.Y = r.Y;
            data.Width = r.Width;
            data.Height = r.Height;

            return data;
        }

        /// <summary>
        /// Renders the shape's fill image stretched to its body box size, rounded to the nearest
        /// pixel by adding 0.5 and truncating, so 99.6 becomes 100. The new 32-bit ARGB bitmap
        /// belongs to the caller. A box that rounds to zero width or height makes the Bitmap
        /// constructor throw.
        /// </summary>
        public static Bitmap CloneStretchedImage(ShapeImage shape)
        {
            if (shape == null) return null;

            RectangleF r = shape.BodyBox;
            int nWidth = (int)(r.Width + 0.5);
            int nHeight = (int)(r.Height + 0.5);

            Bitmap bmp = new Bitmap(nWidth, nHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                Image img = shape.GetFillImage();
                g.DrawImage(img, new Rectangle(0, 0, nWidth, nHeight));
            }

            return bmp;
        }

        /// <summary>
        /// Stops at the first shape that implements IImageRegionModifier. Null or empty input
        /// returns false.
        /// </summary>
        public static bool ContainsImageRegionModifier(System.Collections.Generic.IEnumerable<IShape> shapes)
        {
            bool hasImageRegionModifier = false;

            if (shapes != null)
            {
                foreach (IShape shape in shapes)
                {
                    if (shape is IImageRegionModifier)
                    {
                        hasImageRegionModifier = true;
                        break;
                    }
                }
            }

            return hasImageRegionModifier;
        }

        /// <summary>
        /// Copies the style and block-text settings from properties into the shape, then calls
        /// UpdateResource once both copies are done. GetShapeProperties copies the same two parts
        /// the other way, without that call.
        /// </summary>
        public static void ConfigShapeProperties(IShape shape, ShapeProperties properties)
        {
            if (shape == null || properties == null) return;
            shape.StyleSettings.CopyFrom(properties.StyleSettings);
            shape.BlockText.CopyFrom((IDataSettings)properties.BlockText);
            shape.UpdateResource();
        }

        public static void GetShapeProperties(IShape shape, ShapeProperties properties)
        {
            if (shape == null || properties == null) return;
            properties.StyleSettings.CopyFrom(shape.StyleSettings);
            properties.BlockText.CopyFrom((IDataSettings)shape.BlockText);
        }

        #region Private functions

        /// <summary>
        /// Calculate angleStartNew/angleSweepNew as a new arc if the original arc is a large one so that the
        /// first/end arrow should returned.
        /// </summary>
        private static void AdjustArcForArrows(IImageSpaceConverter imageSpaceConverter, RectangleF rArc,
            double angleStart, double angleSweep, OutlineSettings settings, out double angleStartNew, out double angleSweepNew,
            out bool shouldIncludeStartArrow, out bool shouldIncludeEndArrow)
        {
            // The original end angle is used only to reject an end-arrow base that falls
            // practically on it.
            double angleEnd = UtilValue.NormalizeRotation(angleStart + angleSweep);
            PointF ptCenter = UtilGraphic.CalcRectangleFCenter(rArc);
            angleStartNew = angleStart;
            angleSweepNew = angleSweep;
            shouldIncludeStartArrow = false;
            shouldIncludeEndArrow = false;

            // A start arrow with zero offset keeps the arc start and is always included. With an
            // offset, the arrow base point becomes an angle measured from the arc centre. If that
            // angle lies inside the arc and is not practically the start angle, the arc now starts
            // there; otherwise the start is kept and the arrow is dropped.
            if (settings.StartArrow.HasData)
            {
                if (UtilValue.IsZero(settings.StartArrow.EndPointOffset))
                    shouldIncludeStartArrow = true;
                else
                {
                    PointF ptArrowEnd = LineArrowHeadDrawer.ConstructEndPointForArc1(rArc, angleStart, angleSweep, settings.StartArrow,
                        imageSpaceConverter);
                    angleStartNew = UtilGraphic.CalcLineAngleDegree(ptCenter, ptArrowEnd);

                    if (UtilGraphic.IsAngleWithinArcRange(angleStart, angleSweep, angleStartNew) &&
                                    !UtilAngleValue.AreAngleVeryClose(angleStartNew, angleStart))
                        shouldIncludeStartArrow = true;
                    else angleStartNew = angleStart;
                }
            }


            // The sweep from the possibly moved start to the original end. Start 0 and sweep 90
            // with a new start of 10 give 80.
            double angleSweepWithoutArrow = UtilValue.NormalizeRotation(angleStart + angleSweep - angleStartNew);

            if (settings.EndArrow.HasData)
            {
                if (UtilValue.IsZero(settings.EndArrow.EndPointOffset))
                {
                    shouldIncludeEndArrow = true;
                    angleSweepNew = angleSweepWithoutArrow;
                }
                else
                {
                    // For an offset end arrow, the base angle must lie inside the remaining range
                    // and differ from the original end. Then the sweep runs from the new start to
                    // that angle; otherwise the arrow is dropped.
                    PointF ptArrowEnd = LineArrowHeadDrawer.ConstructEndPointForArc2(rArc, angleStart, angleSweep, settings.EndArrow,
                        imageSpaceConverter);
                    double angleEndNew = UtilGraphic.CalcLineAngleDegree(ptCenter, ptArrowEnd);
                    if (UtilGraphic.IsAngleWithinArcRange(angleStartNew, angleSweepWithoutArrow, angleEndNew) &&
                                    !UtilAngleValue.AreAngleVeryClose(angleEnd, angleEndNew))
                    {
                        angleSweepNew = UtilValue.NormalizeRotation(angleEndNew - angleStartNew);
                        shouldIncludeEndArrow = true;
                    }
                }
            }

            // When the end arrow is absent or dropped, the arc still reaches the original end,
            // with only the start change taken into account.
            if (!shouldIncludeEndArrow) angleSweepNew = angleSweepWithoutArrow;
        }

        /// <summary>
        /// Lays out the text paragraph by paragraph, starting at the top position computed for the
        /// whole block. A text list moves the layout box right by the symbol width plus indent and
        /// sets the per-line indent to 0, so the indent then shifts all text rather than only the
        /// first line. List symbols sit at the first-line x of each non-empty paragraph and are
        /// numbered over non-empty paragraphs only.
        /// </summary>
        private static void DrawTextWithCustomSettings(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, string text,
            Font font, Brush br, Color cr, RectangleF layoutRectangle,
            TextRightToLeft rtl, StringFormat stringFormat, LineSpacing lineSpacingObject,
            FirstLineIndent firstLineIndent, TextListSettings textListSettings,
            ShapeResourcesManager resManager)
        {
            // Blank text or a layout box with no width or height draws nothing.
            if (String.IsNullOrWhiteSpace(text) || layoutRectangle.Width <= 0 || layoutRectangle.Height <= 0) return;

            bool hasTextList = TextListSettings.HasTextList(textListSettings);
            SizeF szTextList = new SizeF();

            double actualIndent = CalcActualIndent(firstLineIndent, imageSpaceConverter);
            double lineIndent = actualIndent;

            if (hasTextList)
            {
                szTextList = AdjustLayoutForTextList(g, imageSpaceConverter, text, textListSettings, actualIndent,
                    font, ref layoutRectangle);
                lineIndent = 0;
            }

            double y = UtilDrawing.CalcTopPositionForText(g, layoutRectangle, font, text, stringFormat, lineSpacingObject, lineIndent,
                firstLineIndent.IncludeFirstParagraph);

            // A null LineSpacing ends drawing here, after the top position has been computed.
            if (lineSpacingObject == null) return;
            // The line pitch is the font's line spacing times the factor: 20 pixels at factor 1.5
            // gives 30.
            double lineSpacing = UtilFonts.CalcLineSpacing(font) * lineSpacingObject.LineSpacingFactor;

            var lines = UtilString.GetLines(text);
            int i = 0;
            int nIndexTextList = 0;

            foreach (string paragraph in lines)
            {
                // Every paragraph except the first is preceded by BeforeParagraphSpacing, and
                // every paragraph, the last included, is followed by AfterParagraphSpacing.
                if (i > 0) y += lineSpacingObject.BeforeParagraphSpacing;

                double y0 = y;

                // DetermineIndent picks this paragraph's indent from whether it is the first
                // paragraph and whether the first paragraph takes the indent.
                double indent = UtilDrawing.DetermineIndent(lineIndent, i == 0, firstLineIndent.IncludeFirstParagraph);
                double x0;
                DrawParagraph(g, i, paragraph, font, br, layoutRectangle, stringFormat, lineSpacing, indent, out x0, ref y);

                if (hasTextList && !String.IsNullOrEmpty(paragraph))
                {
                    TextBulletsHelper.DrawTextListSymbol(g, imageSpaceConverter, nIndexTextList, x0, y0, font, cr, textListSettings,
                        szTextList, resManager);
                    nIndexTextList++;
                }

                y += lineSpacingObject.AfterParagraphSpacing;
                i++;
            }
        }

        /// <summary>
        /// Wraps one paragraph by hand. Each pass measures the remaining text against the layout
        /// width, less the indent on the first line. It draws the characters that fit at the
        /// aligned x and moves y down by lineSpacing. xPos returns the left edge of the first line,
        /// for placing a list symbol. An empty paragraph only advances y by the empty-line height.
        /// </summary>
        private static void DrawParagraph(Graphics g, int paragraphIndex, string text, Font font, Brush br,
            RectangleF layoutRectangle, StringFormat stringFormat, double lineSpacing,
            double indent, out double xPos, ref double yPos)
        {
            // xPos starts at the layout left, so the caller gets a value even when nothing is
            // drawn.
            xPos = layoutRectangle.X;
            if (font == null || br == null) return;

            if (!String.IsNullOrEmpty(text))
            {
                using (var format = UtilFonts.ConstructStringFormatForMeasurement(stringFormat))
                {
                    int nLen = text.Length;
                    int i = 0;
                    bool bLineStart = true;

                    while (i < nLen)
                    {
                        int countFitted = 0;
                        bool fitted = false;

                        var text1 = text.Substring(i);
                        double indent2 = bLineStart ? indent : 0;
                        // countFitted is the number of characters from offset i that fit on this
                        // line. When the measurement reports no fit, the loop stops and the rest
                        // of the paragraph is not drawn.
                        SizeF r = UtilFonts.MeasureString(g, text1, font, layoutRectangle.Width, indent2, format, out countFitted,
                            out fitted);
                        if (!fitted) break;

                        var text2 = text.Substring(i, countFitted);
                        // Only the first line of the paragraph is shifted by the indent; the
                        // following lines start at the layout left.
                        var ptDraw = CalcDrawingPointForText(layoutRectangle.Left + indent2, layoutRectangle.Right, yPos, stringFormat);
                        g.DrawString(text2, font, br, ptDraw, format);
                        if (bLineStart)
                        {
                            xPos = DetermineLeftPositionForText(layoutRectangle, indent2, stringFormat, r);
                        }

                        i += countFitted;
                        yPos += lineSpacing;
                        bLineStart = false;
                    } // while
                }// using
            }
            else
            {
                double lineHeight = UtilFonts.MeasureEmptyLineHeight(g, font);
                yPos += lineHeight;
            }
        }

        /// <summary>
        /// Gives the indent in view units: the stored image distance converted through the
        /// converter, or unchanged without one. It is 0 when there is no indent.
        /// </summary>
        private static double CalcActualIndent(FirstLineIndent firstLineIndent, IImageSpaceConverter imageSpaceConverter)
        {
            double indent = 0;
            if (FirstLineIndent.HasIndent(firstLineIndent))
            {
                indent = firstLineIndent.Indent;
                if (imageSpaceConverter != null) indent = imageSpaceConverter.DistanceImageToView(indent);
            }

            return indent;
        }

        /// <summary>
        /// Returns the anchor x for the alignment: left for Near, the right edge for Far and the
        /// midpoint for Center. Left 10 and right 110 give 60 for centre. A null format falls back
        /// to the left edge.
        /// </summary>
        private static PointF CalcDrawingPointForText(double left, double right, double y, StringFormat stringFormat)
        {
            double x = left;
            if (stringFormat == null) return new PointF((float)x, (float)y);

            switch (stringFormat.Alignment)
            {
                case StringAlignment.Near:
                    x = left;
                    break;
                case StringAlignment.Far:
                    x = right;
                    break;
                case StringAlignment.Center:
                    x = (left + right) / 2;
                    break;
            }

            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// All three conditions must hold. Any custom line spacing, a first-line indent or a text
        /// list sends the text to DrawTextWithCustomSettings.
        /// </summary>
        private static bool IsSimpleTextDrawing(LineSpacing lineSpacing, FirstLineIndent firstLineIndent,
            TextListSettings textListSettings)
        {
            // Whether the text can be drawn without custom settings.
            return LineSpacing.UseDefaultSetting(lineSpacing) &&
                   !FirstLineIndent.HasIndent(firstLineIndent) &&
                   !TextListSettings.HasTextList(textListSettings);
        }

        /// <summary>
        /// Reserves room on the left for the list symbols plus the indent by moving X and cutting
        /// the width by the same amount. A symbol 12 wide with an indent of 8 turns X 0, width 200
        /// into X 20, width 180. A symbol of zero width leaves the box unchanged, but its size is
        /// still returned.
        /// </summary>
        private static SizeF AdjustLayoutForTextList(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter,
            string text, TextListSettings textListSettings,
            double indent, Font ftText, ref RectangleF rectLayout)
        {
            SizeF szTextList = TextBulletsHelper.CalcTextListSymbolSize(g, imageSpaceConverter, text, textListSettings, ftText);

            if (szTextList.Width > 0)
            {
                rectLayout.X = (float)(rectLayout.X + szTextList.Width + indent);
                rectLayout.Width = (float)(rectLayout.Width - szTextList.Width - indent);
            }

            return szTextList;
        }

        /// <summary>
        /// Gives the left edge of a measured line, plus the indent: the box left for Near, the
        /// centred measured width for Center, or the right end on the box right for Far. Box X 0,
        /// width 200 and text 80 wide, centred, give 60. The indent is added for every alignment,
        /// and format must not be null.
        /// </summary>
        private static double DetermineLeftPositionForText(RectangleF layoutRectangle, double indent,
            StringFormat format, SizeF textSize)
        {
            double x = layoutRectangle.X;

            switch (format.Alignment)
            {
                case StringAlignment.Near:
                    x = layoutRectangle.X;
                    break;
                case StringAlignment.Center:
                    x = (float)(layoutRectangle.X + (layoutRectangle.Width - textSize.Width) / 2);
                    break;
                case StringAlignment.Far:
                    x = layoutRectangle.Right - textSize.Width;
                    break;
            }

            return x + indent;
        }
        #endregion
    }
}
