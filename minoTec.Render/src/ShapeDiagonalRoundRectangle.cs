/*
 * Draws and measures a rectangle whose two diagonal corner pairs each have their own rounding
 * radius: the first radius rounds the top-left and bottom-right corners, and the second rounds the
 * top-right and bottom-left. Every drawing entry point converts the stored rectangle to view
 * coordinates and resolves both radii. It then draws the shadow, the glow and the body, in that
 * order. The body outline always comes from the static CreateDiagonalRoundRectanglePath, and
 * CreateDiagonalRoundRectanglePathPoints builds a matching point list for flattened outline
 * styles. Perimeter and area are computed in shape space from the same two radii, and flipping
 * swaps the radii so each rounded pair moves to the mirrored corners.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Curve;
using minoTec.Utility;
using RectangleF = System.Drawing.RectangleF;
using PointF = System.Drawing.PointF;
using Region = System.Drawing.Region;
using Pen = System.Drawing.Pen;
using SolidBrush = System.Drawing.SolidBrush;
using Graphics = System.Drawing.Graphics;
using GraphicsPath = System.Drawing.Drawing2D.GraphicsPath;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Size = System.Drawing.Size;
using FillMode = System.Drawing.Drawing2D.FillMode;
using CombineMode = System.Drawing.Drawing2D.CombineMode;
using FlipResult = minoTec.Interface.FlipResult;
using PenAlignment = System.Drawing.Drawing2D.PenAlignment;

namespace minoTec.Render
{
    /// <summary>
    /// Inherits the first radius (_cornerRadius) and the rounding flag from ShapeRectangle and adds
    /// a second radius for the other diagonal.
    /// </summary>
    public class ShapeDiagonalRoundRectangle : ShapeRectangle
    {
        /// <summary>
        /// The default first radius is nonzero and the default second radius is zero, so a new
        /// shape has only its top-left and bottom-right corners rounded.
        /// </summary>
        public const double DefaultCornerRadius = 0.3;
        public const double DefaultCornerRadius2 = 0.0;

        /// <summary>
        /// Second corner radius, in the same relative units as _cornerRadius, before conversion by
        /// CalculatePhysicalCornerRadius or CalcPhysicalRectangleCornerRadius.
        /// </summary>
        private double _cornerRadius2;

        public virtual double RoundCornerRadius2
        {
            get { return _cornerRadius2; }
            // The setter only stores and validates the value; SetCornerRadius is the path that
            // also refreshes the effect resources.
            set
            {
                _cornerRadius2 = value;
                // ValidateRoundCornerRadius takes the field by reference and may adjust it after
                // assignment, so reading back can return a different value than was set.
                ValidateRoundCornerRadius(ref _cornerRadius2);
            }
        }

        public ShapeDiagonalRoundRectangle()
            : base()
        {
            _type = (int)ShapeType.DiagonalRoundRectangle;
            _isRounded = true;
            _cornerRadius = DefaultCornerRadius;
            _cornerRadius2 = DefaultCornerRadius2;
        }

        /// <summary>
        /// Sets both radii at once, validates each in place, then rebuilds all effect resources
        /// because shadow and glow follow the outline.
        /// </summary>
        public void SetCornerRadius(double cornerRadius, double cornerRadius2)
        {
            _cornerRadius = cornerRadius;
            ValidateRoundCornerRadius(ref _cornerRadius);

            _cornerRadius2 = cornerRadius2;
            ValidateRoundCornerRadius(ref _cornerRadius2);

            UpdateShapeEffectResource(minoTec.Interface.ShapeSettingsType.All);
        }


        /// <summary>
        /// Mirroring across either axis carries the top-left/bottom-right pair onto the
        /// top-right/bottom-left positions, so swapping the radii keeps the drawing consistent.
        /// Other flip values leave the radii unchanged.
        /// </summary>
        public override void FlipShape(FlipResult flip)
        {
            if (flip == FlipResult.FlipX || flip == FlipResult.FlipY)
            {
                UtilValue.SwapValue<double>(ref _cornerRadius, ref _cornerRadius2);
               
                UpdateShapeEffectResource(minoTec.Interface.ShapeSettingsType.All);
            }
        }


        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShape(g, imageSpaceConverter, null);
        }


        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Body drawing without the center-relative step; a null bodyDrawer selects the style-based
        /// fill and stroke.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            RectangleF r = _rect;
            // _rect is a struct copy, so converting r to view coordinates leaves the stored shape
            // rectangle unchanged.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            float radius1 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            float radius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            // The shadow is drawn first so that the glow and the body paint over it.
            DrawContentShadow(g, imageSpaceConverter, r, radius1, radius2);

            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
                DrawContent(g, imageSpaceConverter, r, radius1, radius2);
            else
                DrawContent(g, imageSpaceConverter, r, radius1, radius2, bodyDrawer);
        }


        /// <summary>
        /// Same sequence as DrawShape, except that the view rectangle is passed to
        /// UtilGraphic.RelateToPoint with the view-space center before drawing.
        /// </summary>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            float radius1 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            float radius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            // The anchor is the shape center converted to view coordinates, the same space as r.
            PointF ptAnchor = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptAnchor);            
            UtilGraphic.RelateToPoint(ref r, ptAnchor);            

            DrawContentShadow(g, imageSpaceConverter, r, radius1, radius2);

            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
                DrawContent(g, imageSpaceConverter, r, radius1, radius2);
            else
                DrawContent(g, imageSpaceConverter, r, radius1, radius2, bodyDrawer);
        }

        /// <summary>
        /// Radii are derived from the rectangle that is passed in, not from _rect, so callers can
        /// build the outline for any view or shadow rectangle.
        /// </summary>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            float cornerRadius1 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius);
            float cornerRadius2 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius2);

            return CreateDiagonalRoundRectanglePath(r, cornerRadius1, cornerRadius2);
        }

        /// <summary>
        /// Returns null unless the line settings need a flattened path. Callers then stroke the
        /// GraphicsPath directly, and otherwise they get polyline points tracing the same outline.
        /// </summary>
        protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
        {
            float cornerRadius1 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius);
            float cornerRadius2 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius2);

            if (!LineStyleHelper.NeedFlattenGraphicsPath(settings))
                return null;

            return CreateDiagonalRoundRectanglePathPoints(r, cornerRadius1, cornerRadius2);
        }
        
        #region ICloneable 成员

        /// <summary>
        /// Copies the radii through the public setters so they are validated again, then copies the
        /// shared data including effect resources.
        /// </summary>
        public override Object Clone()
        {
            ShapeDiagonalRoundRectangle g = new ShapeDiagonalRoundRectangle();

            g.SetData(_rect);

            g.IsRounded = this._isRounded;
            g.RoundCornerRadius = this._cornerRadius;
            g.RoundCornerRadius2 = this._cornerRadius2;

            g.CopyCommonDataFrom(this);

            return g;
        }

        #endregion

        

        #region IShape 成员


        /// <summary>
        /// Same as Clone, except that the shared data is copied by CopyCommonDataWithoutEffectFrom.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeDiagonalRoundRectangle g = new ShapeDiagonalRoundRectangle();

            g.SetData(_rect);

            g.IsRounded = this._isRounded;
            g.RoundCornerRadius = this._cornerRadius;
            g.RoundCornerRadius2 = this._cornerRadius2;

            g.CopyCommonDataWithoutEffectFrom(this);

            return g;
        }
        #endregion


        /// <summary>
        /// Text is clipped first to the rounded outline and then to the margin rectangle, so text
        /// cannot enter the cut-away corners.
        /// </summary>
        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            if (!IsNecessaryToDrawBlockText()) return;


            using (GraphicsPath path = CreateGraphicsPathForContent(r))
            {
                // The previous clip is saved and restored in finally, so a failure while drawing
                // text still leaves the Graphics clip as it was.
                Region oldClip = g.Clip;
                try
                {
                    g.SetClip(path);

                    RectangleF r2 = r;
                    UpdateRectangleWithMargin(ref r2, imageSpaceConverter);

                    // Intersecting with the margin rectangle narrows the rounded clip instead of
                    // replacing it.
                    g.SetClip(r2, CombineMode.Intersect);
                    DrawBlockText(g, imageSpaceConverter, r2);
                }
                finally
                {
                    g.Clip = oldClip;
                }
            }

        }

        

        /// <summary>
        /// The image fill runs inside a clip set to the rounded outline. Fill types other than
        /// Stretch and Tile draw nothing here.
        /// </summary>
        protected override void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            using (new AutoClipRegionSetter(g, CreateGraphicsPathForContent(r)))
            {
                switch (_styleSettings.FillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                        {
                            ImageDrawer imageDrawer = null;
                            imageDrawer = _resManager.GetImageDrawer(ImageResourceType.ShapeFill);
                            if (imageDrawer != null)
                                imageDrawer.Draw(g, r, _styleSettings.FillSettings.EmbeddedImage.Alpha,
                                    _styleSettings.FillSettings.EmbeddedImage.StretchSettings, imageSpaceConverter.ZoomFactor);
                        }
                        break;
                    case ImageFillType.Tile:
                        {
                            // The tiled brush fills the whole bounding rectangle, and the active
                            // clip trims the result to the rounded shape. The brush is disposed
                            // when the block ends.
                            using (System.Drawing.Brush brush = DrawHelper.CreateTextureBrush(_resManager.GetImage(ImageResourceType.ShapeFill),
                                _styleSettings.FillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
                            {
                                if (brush != null)
                                {
                                    g.FillRectangle(brush, r);
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the shape body with style settings derived for the requested mask type, using the
        /// same outline as normal content.
        /// </summary>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(this._styleSettings, maskType);

            float outRadius = this.CalculateActualCornerRadius(imageSpaceConverter);
            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            using (GraphicsPath path = CreateGraphicsPathForContent(r))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, styleSettings);
            }
        }

        /// <summary>
        /// Sums straight edges and quarter-circle arcs, each arc being πr/2. Example: w=10, h=6,
        /// radius1=2, radius2=1 gives edges 7 and 3 and arcs of about 3.142 and 1.571, so the total
        /// is 2·(7+1.571+3+3.142) ≈ 29.43. The radii come from CalculatePhysicalCornerRadius, and
        /// the d/2 clamp used by the path builders is not applied here.
        /// </summary>
        public override LengthMeasurement CalcLength()
        {
            double radius1 = CalculatePhysicalCornerRadius(this._cornerRadius);
            double radius2 = CalculatePhysicalCornerRadius(this._cornerRadius2);
            double w = _rect.Width;
            double h = _rect.Height;
            double cornerArcLen1 = Math.PI * radius1 / 2.0;
            double cornerArcLen2 = Math.PI * radius2 / 2.0;

            // With no rounding at all, the plain rectangle perimeter is used.
            if (radius1 <= 0.0 && radius2 <= 0.0)
            {
                return LengthMeasurementHelper.CalcPerimeterForRectangle(this._rect);
            }
            else if (radius1 <= 0.0)
            {
                LengthMeasurement len = new LengthMeasurement();
                len.AddSegment(w - radius2);
                len.AddSegment(cornerArcLen2);
                len.AddSegment(h - radius2);

                len.AddSegment(w - radius2);
                len.AddSegment(cornerArcLen2);
                len.AddSegment(h - radius2);

                return len;
            }
            else if (radius2 <= 0.0)
            {
                LengthMeasurement len = new LengthMeasurement();
                len.AddSegment(w - radius1);
                len.AddSegment(h - radius1);
                len.AddSegment(cornerArcLen1);

                len.AddSegment(w - radius1);
                len.AddSegment(h - radius1);
                len.AddSegment(cornerArcLen1);

                return len;
            }

            // Both pairs are rounded: each side loses one radius of each kind, and four arcs are
            // added, two per radius.
            LengthMeasurement len2 = new LengthMeasurement();
            len2.AddSegment(w - radius1 - radius2);
            len2.AddSegment(cornerArcLen2);
            len2.AddSegment(h - radius1 - radius2);
            len2.AddSegment(cornerArcLen1);

            len2.AddSegment(w - radius1 - radius2);
            len2.AddSegment(cornerArcLen2);
            len2.AddSegment(h - radius1 - radius2);
            len2.AddSegment(cornerArcLen1);

            return len2;
        }

        /// <summary>
        /// Each rounded corner removes a square of side r minus a quarter disc, which is r²(1−π/4).
        /// For r=2 that is about 0.858. Both radii round two corners each, hence the factors of 2.
        /// Example: a 10×6 rectangle with radii 2 and 1 gives 60 − 1.717 − 0.429 ≈ 57.85.
        /// </summary>
        public override double CalcArea()
        {
            double radius1 = CalculatePhysicalCornerRadius(this._cornerRadius);
            double radius2 = CalculatePhysicalCornerRadius(this._cornerRadius2);

            double rectArea = _rect.Width * _rect.Height;

            double r = radius1;

            double ra4 = r * r - Math.PI * r * r / 4.0;

            r = radius2;

            double ra42 = r * r - Math.PI * r * r / 4.0;

            return (rectArea - 2.0 * ra4 - 2.0 * ra42);
        }
        
        /// <summary>
        /// Style-based body: the path is filled and stroked with this shape's own style settings.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            float cornerRadius1, float cornerRadius2)
        {
            using (GraphicsPath path = CreateDiagonalRoundRectanglePath(r, cornerRadius1, cornerRadius2))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, this._styleSettings);
            }
        }

        /// <summary>
        /// External body drawer: its content is painted inside a clip of the rounded outline, and
        /// then the outline is stroked with the drawer's line settings.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox,
            float cornerRadius1, float cornerRadius2, IShapeBodyDrawer bodyDrawer)
        {
            using (new AutoClipRegionSetter(g, CreateDiagonalRoundRectanglePath(rBox, cornerRadius1, cornerRadius2)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            // A second path is built for stroking, separate from the one handed to
            // AutoClipRegionSetter above.
            using (GraphicsPath path = CreateDiagonalRoundRectanglePath(rBox, cornerRadius1, cornerRadius2))
            {
                // Flattened points are chosen from this shape's line settings, while the stroke
                // style comes from bodyDrawer.LineSettings.
                List<PointF> pts = ConstructOutlinePathPoints(rBox, _styleSettings.LineSettings);
                ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, path, pts, true);
            }
        }



        /// <summary>
        /// A blurred shadow is handled by the base class without the radii, and a solid shadow
        /// redraws this outline at an offset.
        /// </summary>
        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, float cornerRadius1, float cornerRadius2)
        {
            if (!IsNecessaryToDrawShadow())
                return;

            if (IsBlurShadow == true)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else
            {
                DrawSolidContentShadow(g, imageSpaceConverter, r, cornerRadius1, cornerRadius2);
            }
        }

        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, float cornerRadius1, float cornerRadius2)
        {
            double shadowOffsetX, shadowOffsetY;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out shadowOffsetX, out shadowOffsetY);

            // RectangleF is passed by value, so the offset moves only this local copy and the
            // caller's rectangle stays put.
            r.Offset((float)shadowOffsetX, (float)shadowOffsetY);
            StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            using (GraphicsPath path = CreateDiagonalRoundRectanglePath(r, cornerRadius1, cornerRadius2))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, shadowStyleSettings);
            }
        }

        /// <summary>
        /// Builds a closed path clockwise in screen coordinates, starting on the top edge. Arc
        /// angles follow GDI+, where 0° points right and angles grow clockwise with y downward.
        /// Either radius may be zero or negative, which leaves those corners square. The caller
        /// owns the returned path.
        /// </summary>
        public static GraphicsPath CreateDiagonalRoundRectanglePath(RectangleF r, float radius1, float radius2)
        {
            GraphicsPath path = new GraphicsPath();

            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;
            float arc11 = radius1 * 2.0F;
            float arc12 = radius2 * 2.0F;
            // Each arc diameter is clamped to the shorter side. Example: in a 40×20 rectangle,
            // radius1=15 gives arc11=30>20, so radius1 becomes 10 and arc11 becomes 20.
            float d = r.Width > r.Height ? r.Height : r.Width;

            if (arc11 > d)
            {
                radius1 = d / 2.0F;
                arc11 = d;
            }

            if (arc12 > d)
            {
                radius2 = d / 2.0F;
                arc12 = d;
            }

            if (radius1 <= 0.0 && radius2 <= 0.0)
            {
                // AddRectangle already adds a closed figure, so this case returns before
                // CloseFigure.
                path.AddRectangle(r);
                return path;
            }
            else if (radius1 <= 0.0)
            {
                path.AddLine(left, top, right - radius2, top);
                path.AddArc(right - arc12, top, arc12, arc12, 270, 90);
                path.AddLine(right, top + radius2, right, bottom);
                path.AddLine(right, bottom, left + radius2, bottom);
                path.AddArc(left, bottom - arc12, arc12, arc12, 90, 90.0f);
                path.AddLine(left, bottom - radius2, left, top);
            }
            else if (radius2 <= 0.0)
            {
                path.AddLine(left + radius1, top, right, top);
                path.AddLine(right, top, right, bottom - radius1);
                path.AddArc(right - arc11, bottom - arc11, arc11, arc11, 0, 90.0f);
                path.AddLine(right - radius1, bottom, left, bottom);
                path.AddLine(left, bottom, left, top + radius1);
                path.AddArc(left, top, arc11, arc11, 180, 90.0f);
            }
            else
            {
                // Four arcs alternate between radii: radius2 at top-right, radius1 at
                // bottom-right, radius2 at bottom-left and radius1 at top-left. Each line starts
                // where the previous arc ends.
                path.AddLine(left + radius1, top, right - radius2, top);
                path.AddArc(right - arc12, top, arc12, arc12, 270, 90);
                path.AddLine(right, top + radius2, right, bottom - radius1);
                path.AddArc(right - arc11, bottom - arc11, arc11, arc11, 0, 90.0f);
                path.AddLine(right - radius1, bottom, left + radius2, bottom);
                path.AddArc(left, bottom - arc12, arc12, arc12, 90, 90.0f);
                path.AddLine(left, bottom - radius2, left, top + radius1);
                path.AddArc(left, top, arc11, arc11, 180, 90.0f);
            }

            // Closes the last gap back to the first point. In the single-pair cases this is a
            // straight join at the square corner.
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Produces a polyline with the same corner layout and clockwise order as
        /// CreateDiagonalRoundRectanglePath. Arcs come from InterpolationCircle.GetQuarter and
        /// square corners are single points. The starting point is not repeated at the end.
        /// </summary>
        public static List<PointF> CreateDiagonalRoundRectanglePathPoints(RectangleF r, float radius1, float radius2)
        {
            List<PointF> pts = new List<PointF>();

            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;
            float arc11 = radius1 * 2.0F;
            float arc12 = radius2 * 2.0F;
            float d = r.Width > r.Height ? r.Height : r.Width;

            // Only the radii need clamping here, because the arc diameters are not used after this
            // point.
            if (arc11 > d)
            {
                radius1 = d / 2.0F;
            }

            if (arc12 > d)
            {
                radius2 = d / 2.0F;
            }

            if (radius1 <= 0.0 && radius2 <= 0.0)
            {
                // With no rounding, the list is just the rectangle's corners as returned by
                // UtilGraphic.GetCorners.
                List<PointF> cs = UtilGraphic.GetCorners(r);
                pts.AddRange(cs);
            }
            else if (radius1 <= 0.0)
            {
                // Straight edges need no intermediate points: a square corner followed by the next
                // arc implies the edge between them.
                pts.Add(new PointF(left, top));

                List<PointF> tp = InterpolationCircle.GetQuarter(right - radius2, top + radius2, radius2,
                    EightWayDirection.RightTop, true);
                pts.AddRange(tp);

                pts.Add(new PointF(right, bottom));

                tp = InterpolationCircle.GetQuarter(left + radius2, bottom - radius2, radius2,
                   EightWayDirection.LeftBottom, true);
                pts.AddRange(tp);
            }
            else if (radius2 <= 0.0)
            {
                // Starts on the top edge after the top-left arc, so the final top-left quarter
                // ends near this first point.
                pts.Add(new PointF(left + radius1, top));
                pts.Add(new PointF(right, top));
                
                List<PointF> tp = InterpolationCircle.GetQuarter(right - radius1, bottom - radius1, radius1,
                    EightWayDirection.RightBottom, true);
                pts.AddRange(tp);

                pts.Add(new PointF(left, bottom));

                tp = InterpolationCircle.GetQuarter(left + radius1, top + radius1, radius1,
                  EightWayDirection.LeftTop, false);
                pts.AddRange(tp);
            }
            else
            {
                // Quarters are appended in the order top-right, bottom-right, bottom-left,
                // top-left. Each quarter is centered one radius in from both sides of its corner.
                pts.Add(new PointF(left + radius1, top));

                List<PointF> tp = InterpolationCircle.GetQuarter(right - radius2, top + radius2, radius2,
                    EightWayDirection.RightTop, true);
                pts.AddRange(tp);

                tp = InterpolationCircle.GetQuarter(right - radius1, bottom - radius1, radius1,
                    EightWayDirection.RightBottom, true);
                pts.AddRange(tp);

                tp = InterpolationCircle.GetQuarter(left + radius2, bottom - radius2, radius2,
                    EightWayDirection.LeftBottom, true);
                pts.AddRange(tp);
                
                tp = InterpolationCircle.GetQuarter(left + radius1, top + radius1, radius1,
                  EightWayDirection.LeftTop, false);
                pts.AddRange(tp);
            }
             
            return pts;
        }
    }
}
