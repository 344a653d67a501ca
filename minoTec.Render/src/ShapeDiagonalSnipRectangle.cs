/*
 * Models a rectangle with two diagonally opposite pairs of corners cut off by straight chamfers.
 * The first radius cuts the top-left and bottom-right corners, and the second cuts the top-right
 * and bottom-left. Both radii are stored as relative values and turned into lengths against the
 * current rectangle each time they are needed. CreateOutlinePoints then builds the polygon that
 * the drawing, clipping, masking and length paths share, while CalcArea repeats its clamping
 * arithmetic. Setters validate the stored fields in place, and SetCornerRadius and FlipShape also
 * refresh the outline effect resources after changing radii.
 */
namespace minoTec.Render
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using minoTec.Interface;
    using minoTec.Utility;

    /// <summary>
    /// This class represents the diagonal corners rectangle.
    /// </summary>
    public class ShapeDiagonalSnipRectangle : ShapeRectangle
    {
        #region Member Variables

        /// <summary>
        /// Round corner radius default Value
        /// </summary>
        public const double DefaultCornerRadius = 0.3;

        /// <summary>
        /// Round corner radius 2 default Value
        /// </summary>
        public const double DefaultCornerRadius2 = 0;

        /// <summary>
        /// Relative size of the top-right and bottom-left cuts; the first radius lives in the
        /// inherited _cornerRadius. A value of 0, which is the default, leaves those two corners
        /// square.
        /// </summary>
        private double _cornerRadius2;
        #endregion

        #region Virtual Attributes
        /// <summary>
        /// Property RoundCornerRadius2
        /// </summary>
        public virtual double RoundCornerRadius2
        {
            get
            {
                return _cornerRadius2;
            }
            set
            {
                // The raw value is stored first and then validated in place through the ref
                // argument, so the field holds whatever ValidateRoundCornerRadius leaves. Unlike
                // SetCornerRadius, this setter does not refresh the outline effect resources.
                _cornerRadius2 = value;
                ValidateRoundCornerRadius(ref _cornerRadius2);
            }
        }
        #endregion		// end of virtual

        #region Virtual Functions
        /// <summary>
        /// Get Outline points
        /// </summary>
        public List<PointF> OutlinePoints
        {
            get
            {
                // The points are computed fresh on every read from the current _rect and relative
                // radii, in shape rather than view coordinates. A new list is returned each time.
                double cornerRadius = CalculatePhysicalCornerRadius(_cornerRadius);
                double cornerRadius2 = CalculatePhysicalCornerRadius(_cornerRadius2);

                return CreateOutlinePoints(_rect, cornerRadius, cornerRadius2);
            }
        }
        #endregion		// end of virtual

        // Constructors, Destructors
        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ShapeDiagonalSnipRectangle()
        {
            _type = (int)ShapeType.DiagonalSnipRectangle;

            // With radius2 at its default of 0, a new shape shows only the top-left and
            // bottom-right cuts, which gives a six-point outline.
            _isRounded = true;
            _cornerRadius = DefaultCornerRadius;
            _cornerRadius2 = DefaultCornerRadius2;
        }
        #endregion

        /// <summary>
        /// Set corner radius for the shape
        /// </summary>
        /// <param name="cornerRadius">corner radius</param>
        public void SetCornerRadius(double cornerRadius, double cornerRadius2)
        {
            // Both radii are validated before the effect resources are refreshed, so the resources
            // are rebuilt from the final values.
            _cornerRadius = cornerRadius;
            ValidateRoundCornerRadius(ref _cornerRadius);

            _cornerRadius2 = cornerRadius2;
            ValidateRoundCornerRadius(ref _cornerRadius2);

            // Update shape effect resources
            UpdateShapeEffectResource(ShapeSettingsType.Outline);
        }

        /// <summary>
        /// Rounded retangle's draw function.
        /// </summary>
        /// <param name="g">device context where to draw</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null)
                return;

            // RectangleF is a struct, so r is a copy, and converting it to view coordinates leaves
            // the stored extent unchanged.
            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            // Convert double corner radius(0~1) to float corner radius(0~45)
            double cornerRadius = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            double cornerRadius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            // Render content shadow here if this shape need it
            DrawContentShadow(g, imageSpaceConverter, r, (float)cornerRadius, (float)cornerRadius2);

            // The glow is drawn between shadow and content, so the content paints over both. This
            // path draws it without the IsNecessaryToDrawGlow check used in
            // DrawShapeInTransformation.
            DrawContentGlow(g, imageSpaceConverter);

            // Render content
            DrawContent(g, imageSpaceConverter, r, cornerRadius, cornerRadius2);
        }

        /// <summary>
        /// This variant is for a transformed Graphics. The box is converted to view coordinates and
        /// related to the shape's view-space centre before drawing, and the glow is drawn only when
        /// IsNecessaryToDrawGlow allows it.
        /// </summary>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null)
                return;

            RectangleF r = _rect;
            RectangleF rBox = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rBox);

            // Convert double corner radius(0~1) to float corner radius(0~45)
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            float cornerRadius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            // The centre goes through the same converter as rBox, so both are in view space when
            // UtilGraphic.RelateToPoint combines them.
            PointF ptCenter = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
            UtilGraphic.RelateToPoint(ref rBox, ptCenter);

            // Render content shadow here if this shape need it
            DrawContentShadow(g, imageSpaceConverter, rBox, cornerRadius, cornerRadius2);

            if (IsNecessaryToDrawGlow())
                DrawContentGlow(g, imageSpaceConverter);

            // Render content
            DrawContent(g, imageSpaceConverter, rBox, cornerRadius, cornerRadius2);
        }

        /// <summary>
        /// In the body-drawer path only the content is drawn, with no shadow or glow. A null
        /// bodyDrawer falls back to the default polygon drawing.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                  IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            // Convert double corner radius(0~1) to float corner radius(0~45)
            double cornerRadius = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            double cornerRadius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            if (bodyDrawer == null)
                DrawContent(g, imageSpaceConverter, r, cornerRadius, cornerRadius2);
            else
                DrawContent(g, imageSpaceConverter, r, cornerRadius, cornerRadius2, bodyDrawer);
        }

        /// <summary>
        /// Works like the body-drawer DrawShape, except that the box is first related to the
        /// view-space centre, as in DrawShapeInTransformation.
        /// </summary>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                  IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            RectangleF r = _rect;
            RectangleF rBox = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rBox);

            // Convert double corner radius(0~1) to float corner radius(0~45)
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            float cornerRadius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            PointF ptCenter = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
            UtilGraphic.RelateToPoint(ref rBox, ptCenter);

            if (bodyDrawer == null)
                DrawContent(g, imageSpaceConverter, rBox, cornerRadius, cornerRadius2);
            else
                DrawContent(g, imageSpaceConverter, rBox, cornerRadius, cornerRadius2, bodyDrawer);
        }

        /// <summary>
        /// Create GraphicsPath for draw content
        /// </summary>
        /// <param name="r">Rect Of  Width and Height</param>
        /// <returns>return object of GraphicsPath</returns>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            // Radii are resolved against the rectangle passed in rather than _rect, so the path
            // fits whatever rectangle the caller draws or clips with, as DrawTextBlock does.
            float cornerRadius = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius);
            float cornerRadius2 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius2);

            return UtilDrawing.CreatePolygonPath(CreateOutlinePoints(r, cornerRadius, cornerRadius2));
        }

        /// <summary>
        /// Make an exact copy of this object
        /// </summary>
        /// <returns>A cloned copy of the shape</returns>
        public override object Clone()
        {
            ShapeDiagonalSnipRectangle newDRec = new ShapeDiagonalSnipRectangle();

            // The extent is set before the radii, and the radii go through the property setters
            // rather than the fields, so the copy's values are validated again.
            newDRec.SetData(_rect);
            newDRec.IsRounded = _isRounded;
            newDRec.RoundCornerRadius = _cornerRadius;
            newDRec.RoundCornerRadius2 = _cornerRadius2;
            // CopyCommonDataFrom, rather than the WithoutEffect variant used by
            // CloneWithoutEffectResources, copies the remaining shared shape state.
            newDRec.CopyCommonDataFrom(this);

            return newDRec;

        }

        /// <summary>
        /// Make an exact copy of this object, but the effect resources are empty.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeDiagonalSnipRectangle newDRec = new ShapeDiagonalSnipRectangle();
            newDRec.SetData(_rect);
            newDRec.IsRounded = _isRounded;
            newDRec.RoundCornerRadius = _cornerRadius;
            newDRec.RoundCornerRadius2 = _cornerRadius2;
            newDRec.CopyCommonDataWithoutEffectFrom(this);

            return newDRec;
        }

        /// <summary>
        /// Draw text block
        /// </summary>
        /// <param name="g">Graphics where we draw on</param>
        /// <param name="imageSpaceConverter">Coordinate converter</param>
        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // When there is no block text, nothing is drawn and the clip is never touched.
            if (!IsNecessaryToDrawBlockText())
                return;

            using (GraphicsPath polygonPath = CreateGraphicsPathForContent(r))
            {
                // The current clip is saved and restored in finally, so the narrowed clip does not
                // carry over to later drawing, even if text drawing throws.
                Region oldClip = g.Clip;
                try
                {
                    g.SetClip(polygonPath);

                    RectangleF textTextRect = r;
                    UpdateRectangleWithMargin(ref textTextRect, imageSpaceConverter);
                    // Intersecting with the margin rectangle keeps the text inside both the
                    // snipped outline and the margins. Text that reaches into a cut corner is
                    // clipped away.
                    g.SetClip(textTextRect, CombineMode.Intersect);
                    DrawBlockText(g, imageSpaceConverter, textTextRect);
                }
                finally
                {
                    g.Clip = oldClip;
                }
            }
        }

        /// <summary>
        /// Draw shape mask.This method isn't public now.This method is process after the draw id done.
        /// </summary>
        /// <param name="g">Graphics where we draw on</param>
        /// <param name="m">Mask type</param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // The mask uses the same view-space outline as normal drawing, but with style settings
            // derived for the given mask type, so it covers exactly the drawn polygon.
            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            float r1 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            float r2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            List<PointF> ptList = CreateOutlinePoints(r, r1, r2);

            StyleSettings ss = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            DrawPolygonContent(g, imageSpaceConverter, ss, r, ptList);
        }

        /// <summary>
        /// Calc the length of the shape
        /// </summary>
        /// <returns>return the length</returns>
        public override LengthMeasurement CalcLength()
        {
            // Length is measured along the outline polygon built from _rect in shape coordinates,
            // so each cut corner counts as its diagonal edge rather than the two square sides.
            double cornerRadius = CalculatePhysicalCornerRadius(_cornerRadius);
            double cornerRadius2 = CalculatePhysicalCornerRadius(_cornerRadius2);
            List<PointF> pts = this.CreateOutlinePoints(_rect, cornerRadius, cornerRadius2);

            return LengthMeasurementHelper.CalcLengthForLines(pts, true, true);
        }

        /// <summary>
        /// Flip the shape to the new position
        /// </summary>
        /// <param name="flip">flip result</param>
        public override void FlipShape(FlipResult flip)
        {
            // A horizontal or vertical mirror moves each cut to the neighbouring corner, for
            // example top-left to top-right, which exchanges the two diagonal pairs; swapping the
            // radii reproduces that. Any other flip value leaves the radii and resources
            // unchanged.
            if (flip == FlipResult.FlipX || flip == FlipResult.FlipY)
            {
                // Swap RoundCornerRadius
                UtilValue.SwapValue(ref _cornerRadius, ref _cornerRadius2);

                // Update shape effect resources
                UpdateShapeEffectResource(ShapeSettingsType.Outline);
            }
        }

        /// <summary>
        /// Create points that represent the outline of the shape
        /// </summary>
        /// <param name="r">rectangle</param>
        /// <param name="radius">round radius for the rectangle</param>
        /// <returns>points that represent the outline of the shape</returns>
        protected virtual List<PointF> CreateOutlinePoints(RectangleF r, double radius1, double radius2)
        {
            List<PointF> pts = new List<PointF>();

            double x = r.Left;
            double y = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            // Each radius is capped at half the shorter side, so the two cuts sharing an edge can
            // at most meet. Example: a 100 x 60 rectangle with radius1 = 40 uses 30.
            double min = (r.Width > r.Height) ? r.Height : r.Width;
            if (radius1 * 2 > min)
                radius1 = min / 2;
            if (radius2 * 2 > min)
                radius2 = min / 2;

            // With no positive radius, the plain four corners are returned; a negative radius
            // counts as no cut.
            if (radius1 <= 0 && radius2 <= 0)
                return UtilGraphic.GetCorners(r);

            // Points run clockwise on screen, starting at the top-left. There are six points when
            // only one radius is positive and eight when both are. radius1 shapes the top-left and
            // bottom-right corners; radius2 shapes top-right and bottom-left.
            if (radius1 <= 0)
            {
                // radius2 only
                pts.Add(new PointF((float)x, (float)y));
                // Example: a 100 x 60 rectangle at the origin with radius2 = 10 gives (0,0),
                // (90,0), (100,10), (100,60), (10,60), (0,50).
                pts.Add(new PointF((float)(right - radius2), (float)y));
                pts.Add(new PointF((float)right, (float)(y + radius2)));
                pts.Add(new PointF((float)right, (float)bottom));
                pts.Add(new PointF((float)(x + radius2), (float)bottom));
                pts.Add(new PointF((float)x, (float)(bottom - radius2)));
            }
            else if (radius2 <= 0)
            {
                // radius1 only
                pts.Add(new PointF((float)x, (float)(y + radius1)));
                pts.Add(new PointF((float)(x + radius1), (float)y));
                pts.Add(new PointF((float)right, (float)y));
                pts.Add(new PointF((float)right, (float)(bottom - radius1)));
                pts.Add(new PointF((float)(right - radius1), (float)bottom));
                pts.Add(new PointF((float)x, (float)bottom));
            }
            else
            {
                // radius1 and radius2
                pts.Add(new PointF((float)x, (float)(y + radius1)));
                pts.Add(new PointF((float)(x + radius1), (float)y));
                pts.Add(new PointF((float)(right - radius2), (float)y));
                pts.Add(new PointF((float)right, (float)(y + radius2)));
                pts.Add(new PointF((float)right, (float)(bottom - radius1)));
                pts.Add(new PointF((float)(right - radius1), (float)bottom));
                pts.Add(new PointF((float)(x + radius2), (float)bottom));
                pts.Add(new PointF((float)x, (float)(bottom - radius2)));
            }

            return pts;
        }

        public override double CalcArea()
        {
            // the Rgion area
            double radius1 = ShapeHelper.CalcPhysicalRectangleCornerRadius(_rect, _cornerRadius);
            double radius2 = ShapeHelper.CalcPhysicalRectangleCornerRadius(_rect, _cornerRadius2);
            // create region points
            double x = _rect.Left;
            double y = _rect.Top;
            double right = _rect.Right;
            double bottom = _rect.Bottom;
            double min = (_rect.Width > _rect.Height) ? _rect.Height : _rect.Width;
            if (radius1 * 2 > min)
            {
                radius1 = min / 2;
            }
            if (radius2 * 2 > min)
            {
                radius2 = min / 2;
            }
            // Each radius removes two right triangles with both legs equal to that radius, r*r/2
            // each, so r*r is subtracted per radius. Example: 100 x 60 with radii 10 and 20 gives
            // 6000 - 100 - 400 = 5500. The cap matches CreateOutlinePoints, so the area agrees
            // with the outline.
            double squareArea = _rect.Width * _rect.Height;
            double radiusArea1 = radius1 * radius1;
            double radiusArea2 = radius2 * radius2;
            return squareArea - radiusArea1 - radiusArea2;
        }

        #region Private methods

        /// <summary>
        /// Render shape content
        /// </summary>
        /// <param name="g">graphic object to use</param>
        /// <param name="r">rectangle where we draw on</param>
        /// <param name="cornerRadius">corner radius</param>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, double cornerRadius1, double cornerRadius2)
        {
            // The radii arrive already in view units. The outline built from them is handed,
            // together with the box, to the base polygon drawer.
            List<PointF> pts = CreateOutlinePoints(r, cornerRadius1, cornerRadius2);
            DrawPolygonContent(g, imageSpaceConverter, r, pts);
        }

        /// <summary>
        /// Render shape content
        /// </summary>
        /// <param name="g">graphic object to use</param>
        /// <param name="rBox">rectangle where we draw on</param>
        /// <param name="cornerRadius">corner radius</param>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                  RectangleF rBox, double cornerRadius1, double cornerRadius2,
                                  IShapeBodyDrawer bodyDrawer)
        {
            // The outline is built the same way, but the body drawer renders it; the box is used
            // only to build the points.
            List<PointF> ptList = CreateOutlinePoints(rBox, cornerRadius1, cornerRadius2);

            DrawPolygonContent(g, imageSpaceConverter, ptList, bodyDrawer);
        }

        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
                              float cornerRadius1, float cornerRadius2)
        {
            if (!IsNecessaryToDrawShadow())
                return;

            // A blur shadow is drawn by the base class without this outline. A solid shadow
            // redraws the snipped polygon at an offset.
            if (IsBlurShadow)
                DrawBlurContentShadow(g, imageSpaceConverter);
            else
                DrawSolidContentShadow(g, imageSpaceConverter, r, cornerRadius1, cornerRadius2);
        }

        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
                                 float cornerRadius1, float cornerRadius2)
        {
            double dx, dy;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out dx, out dy);

            // r is a struct parameter, so the offset moves only this local copy. The outline built
            // next is the content outline shifted by the shadow offset; for example, an offset of
            // (4, 3) moves every point 4 right and 3 down.
            r.Offset((float)dx, (float)dy);

            List<PointF> ptList = CreateOutlinePoints(r, cornerRadius1, cornerRadius2);

            DrawPolygonContentSolidShadow(g, imageSpaceConverter, r, ptList);
        }

		#endregion
	}
}
