/*
 * Draws and copies a "plaque", a rectangle whose four corners are cut away by quarter circles
 * centred on the corners. The constructor turns rounding on and sets the default radius. Drawing
 * converts _rect to view coordinates and scales the corner radius with
 * CalculateActualCornerRadius. It then paints the shadow, the glow and the body in that order,
 * using either the style fill or an IShapeBodyDrawer clipped to the plaque. The static
 * CreatePlaquePath and CreatePlaquePathPoints hold the outline geometry and cap the radius at half
 * the shorter side. CalcArea subtracts the cut-outs from the rectangle.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Curve;

namespace minoTec.Render
{
    public class ShapePlaque : ShapeRectangle
    {
        #region Constructor, Destructor

        /// <summary>
        /// The radius is set together with _isRounded because CreateGraphicsPathForContent and
        /// ConstructOutlinePathPoints fall back to a plain rectangle when either is off or the
        /// radius is not positive.
        /// </summary>
        public ShapePlaque()
        {
            _type = (int)ShapeType.Plaque;
            _isRounded = true;
            _cornerRadius = Constants.DefaultPlaqueRadius;
        }

        #endregion

        #region virtual methods

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShape(g, imageSpaceConverter, null);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Does nothing without a Graphics. _rect is a struct, so the local copy can be converted
        /// to view space without touching the stored shape-space rectangle.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            RectangleF rect = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);
            // A null bodyDrawer means the normal style fill; otherwise the drawer paints the body
            // inside the plaque outline.
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter); // zoom into device coord

            DrawContentShadow(g, imageSpaceConverter, rect, cornerRadius);
            DrawContentGlow(g, imageSpaceConverter);

            // manipulate plaque core
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rect, cornerRadius);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rect, cornerRadius, bodyDrawer);
            }
        }

        /// <summary>
        /// Does the same work as DrawShape, except that the view rectangle is re-expressed relative
        /// to the shape's centre before anything is drawn.
        /// </summary>
        protected override void DrawShapeWithTransformation(Graphics g,
            IImageSpaceConverter imageSpaceConverter,
            IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            RectangleF rect = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter); // zoom into device coord

            // transform view to the original point
            PointF pt = Center;
            // The centre goes through the same converter as the rectangle, so both are in view
            // units before RelateToPoint combines them.
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);
            UtilGraphic.RelateToPoint(ref rect, pt);

            DrawContentShadow(g, imageSpaceConverter, rect, cornerRadius);
            DrawContentGlow(g, imageSpaceConverter);

            // manipulate plaque core
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rect, cornerRadius);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rect, cornerRadius, bodyDrawer);
            }
        }

        /// <summary>
        /// The radius comes from CalcPhysicalRectangleCornerRadius against r, not from
        /// CalculateActualCornerRadius. With a radius of 0, CreatePlaquePath returns a plain
        /// rectangle.
        /// </summary>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            // calculate outline corner radius
            float radius = (_isRounded && _cornerRadius > 0) ? (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius) : 0.0f;

            // calculate rect-related points
            return CreatePlaquePath(r, radius);
        }

        protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
        {
            // calculate outline corner radius
            float radius = (_isRounded && _cornerRadius > 0) ? (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius) : 0.0f;

            // The radius is computed before this check, but it is used only when flattened points
            // are needed; otherwise the method returns null.
            if (!LineStyleHelper.NeedFlattenGraphicsPath(settings))
                return null;

            return CreatePlaquePathPoints(r, radius);
        }

        #endregion

        #region IShape Members

        /// <summary>
        /// Copies the rectangle, the rounding flag and the raw _cornerRadius, not a view-scaled
        /// value, and then the shared data.
        /// </summary>
        public override object Clone()
        {
            ShapePlaque shapePlaque = new ShapePlaque();
            shapePlaque.SetData(_rect);
            shapePlaque.IsRounded = _isRounded;
            shapePlaque.RoundCornerRadius = _cornerRadius;
            shapePlaque.CopyCommonDataFrom(this);

            return shapePlaque;
        }

        /// <summary>
        /// The same as Clone, except that effect resources are left out through
        /// CopyCommonDataWithoutEffectFrom.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapePlaque shapePlaque = new ShapePlaque();
            shapePlaque.SetData(_rect);
            shapePlaque.IsRounded = _isRounded;
            shapePlaque.RoundCornerRadius = _cornerRadius;
            shapePlaque.CopyCommonDataWithoutEffectFrom(this);

            return (shapePlaque as IShape);
        }

        /// <summary>
        /// Text is clipped to the intersection of the plaque outline and the rectangle reduced by
        /// margins, so it never shows in the cut-away corners. The finally block puts the earlier
        /// clip back even if drawing throws, so later drawing on g is not left clipped.
        /// </summary>
        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            if (!IsNecessaryToDrawBlockText())
                return;

            using (GraphicsPath path = CreateGraphicsPathForContent(r))
            {
                Region oldRegion = g.Clip;

                try
                {
                    g.SetClip(path);

                    RectangleF rNew = r;
                    UpdateRectangleWithMargin(ref rNew, imageSpaceConverter);
                    g.SetClip(rNew, CombineMode.Intersect);
                    
                    DrawBlockText(g, imageSpaceConverter, rNew);
                }
                finally
                {
                    g.Clip = oldRegion;
                }
            }
        }

        /// <summary>
        /// The whole fill is clipped to the plaque path, so Tile can fill all of r while the
        /// corners stay empty. A null image drawer or null brush skips the fill, and image fill
        /// types not listed here draw nothing.
        /// </summary>
        protected override void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            using (new AutoClipRegionSetter(g, CreateGraphicsPathForContent(r)))
            {
                switch (_styleSettings.FillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                        ImageDrawer imageDrawer = null;
                        imageDrawer = _resManager.GetImageDrawer(ImageResourceType.ShapeFill);

                        if (imageDrawer != null)
                            imageDrawer.Draw(g, r,
                                _styleSettings.FillSettings.EmbeddedImage.Alpha,
                                _styleSettings.FillSettings.EmbeddedImage.StretchSettings,
                                imageSpaceConverter.ZoomFactor);

                        break;
                    case ImageFillType.Tile:
                        using (Brush br = DrawHelper.CreateTextureBrush(_resManager.GetImage(ImageResourceType.ShapeFill),
                            _styleSettings.FillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
                        {
                            if (br != null)
                            {
                                g.FillRectangle(br, r);
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Builds the path directly from the view-scaled corner radius and mask-specific style
        /// settings. No shadow or glow is drawn for a mask.
        /// </summary>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);
            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            using (GraphicsPath path = CreatePlaquePath(r, cornerRadius))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, styleSettings);
            }
        }

        /// <summary>
        /// In shape coordinates, the four quarter-circle cut-outs add up to one full circle. For
        /// example, 100×50 with radius 10 gives 5000 − π·100 ≈ 4685.84.
        /// </summary>
        public override double CalcArea()
        {
            double realCornerRadius = CalculatePhysicalCornerRadius();
            return _rect.Width * _rect.Height - System.Math.PI * realCornerRadius * realCornerRadius;
        }

        #endregion

        /// <summary>
        /// Plain style fill of the plaque using the shape's own _styleSettings.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius)
        {
            using (GraphicsPath path = CreatePlaquePath(r, cornerRadius))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, _styleSettings);
            }
        }

        /// <summary>
        /// The body is clipped to the plaque and then stroked with the drawer's line settings. A
        /// second path is built for the stroke because the first one belongs to the clip setter.
        /// null is passed as the outline points, so no flattened points are given.
        /// </summary>
        private void DrawContent(Graphics g,
            IImageSpaceConverter imageSpaceConverter,
            RectangleF rBox,
            float cornerRadius,
            IShapeBodyDrawer bodyDrawer)
        {
            using (new AutoClipRegionSetter(g, CreatePlaquePath(rBox, cornerRadius)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            using (GraphicsPath areaPath = CreatePlaquePath(rBox, cornerRadius))
                ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, areaPath, null, true);
        }

        /// <summary>
        /// Draws nothing unless a shadow is needed. A blur shadow takes no geometry, while a solid
        /// shadow reuses the view rectangle and radius.
        /// </summary>
        protected override void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, float cornerRadius)
        {
            if (IsNecessaryToDrawShadow())
            {
                if (IsBlurShadow)
                {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    DrawSolidContentShadow(g, imageSpaceConverter, r, cornerRadius);
                }
            }
        }

        /// <summary>
        /// r is a value copy, so Offset moves only the shadow and not the caller's rectangle. For
        /// example, an offset of (4, 3) moves a rectangle at (10, 10) to (14, 13).
        /// </summary>
        protected override void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, float cornerRadius)
        {
            double dx;
            double dy;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out dx, out dy);

            r.Offset((float)dx, (float)dy);
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            using (GraphicsPath path = CreatePlaquePath(r, cornerRadius))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, styleSettings);
            }
        }

        /// <summary>
        /// Builds the outline as edge lines joined by arcs centred on the rectangle's corners,
        /// which makes each corner a concave notch. For example, with (0,0,100,50) and radius 10,
        /// the path runs from (90,0) to (10,0), then curves around (0,0) to (0,10), then down to
        /// (0,40), and so on.
        /// </summary>
        public static GraphicsPath CreatePlaquePath(RectangleF r, float radius)
        {
            GraphicsPath path = new GraphicsPath();

            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;
            float radius_2 = radius * 2.0f;

            // to adjust radius
            float rectBoundaryLength = (r.Width > r.Height) ? r.Height : r.Width;
            if (radius_2 > rectBoundaryLength)
            {
                radius = rectBoundaryLength / 2.0f;
                radius_2 = rectBoundaryLength;
            }

            // A radius of zero or less, including a negative input, gives a plain rectangle.
            if (radius <= 0)
            {
                path.AddRectangle(r);
            }
            else
            {
                path.AddLine(right - radius, top, left + radius, top);
                // The bounding box at (left − r, top − r) with size 2r puts the arc's centre
                // exactly on the top-left corner. The sweep from 0° to 90° runs from (left + r,
                // top) to (left, top + r).
                path.AddArc(left - radius, top - radius, radius_2, radius_2, 0.0f, 90.0f);

                path.AddLine(left, top + radius, left, bottom - radius);
                path.AddArc(left - radius, bottom - radius, radius_2, radius_2, 270.0f, 90.0f);

                path.AddLine(left + radius, bottom, right - radius, bottom);
                path.AddArc(right - radius, bottom - radius, radius_2, radius_2, 180.0f, 90.0f);

                path.AddLine(right, bottom - radius, right, top + radius);
                path.AddArc(right - radius, top - radius, radius_2, radius_2, 90.0f, 90.0f);

                path.CloseFigure();
            }

            return path;
        }

        /// <summary>
        /// Makes a point list for the same notched outline. The radius gets the same
        /// half-short-side cap, and a non-positive radius gives the rectangle's corners. Otherwise
        /// the list starts at (left + r, top) and then adds quarter-circle points centred on the
        /// top-right, bottom-right, bottom-left and top-left corners in that order. Each quarter is
        /// reversed before it is added.
        /// </summary>
        public static List<PointF> CreatePlaquePathPoints(RectangleF r, float radius)
        {
            List<PointF> pts = new List<PointF>();

            // to get rect-related corners
            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;
            float radius_2 = radius * 2.0f;

            // to adjust radius
            float rectBoundaryLength = (r.Width > r.Height) ? r.Height : r.Width;
            if (radius_2 > rectBoundaryLength)
            {
                radius = rectBoundaryLength / 2.0f;
            }


            if (radius <= 0)
            {
                // to add corners
                List<PointF> rectCorners = UtilGraphic.GetCorners(r);
                pts.AddRange(rectCorners);
            }
            else
            {
                // to add points of arcs
                pts.Add(new PointF(left + radius, top));

                List<PointF> arcPts;
                arcPts = InterpolationCircle.GetQuarter(right, top, radius,
                    EightWayDirection.Bottom, true);
                arcPts.Reverse();
                pts.AddRange(arcPts);

                arcPts = InterpolationCircle.GetQuarter(right, bottom, radius,
                    EightWayDirection.Left, true);
                arcPts.Reverse();
                pts.AddRange(arcPts);

                arcPts = InterpolationCircle.GetQuarter(left, bottom, radius,
                    EightWayDirection.Top, true);
                arcPts.Reverse();
                pts.AddRange(arcPts);

                arcPts = InterpolationCircle.GetQuarter(left, top, radius,
                    EightWayDirection.Right, true);
                arcPts.Reverse();
                pts.AddRange(arcPts);
            }

            return pts;
        }
    }
}
