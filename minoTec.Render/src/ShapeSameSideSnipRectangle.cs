/*
 * Draws and measures a rectangle whose two top corners and two bottom corners are cut off by
 * straight diagonal snips. One stored radius controls the top pair and a second controls the
 * bottom pair. Every drawing, mask, clip path and measurement converts both stored radii to
 * lengths for its own coordinate space and hands them to CreateOutlinePoints, which clamps them
 * and emits the polygon. A vertical flip swaps the two radii. SetCornerRadius and the flip both
 * refresh the shadow resource so that cached shadows follow the new outline.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Same-Side Snip Rectangle
    /// </summary>
    public class ShapeSameSideSnipRectangle : ShapeRectangle
    {
        /// <summary>
        /// Default stored value for the top snip. Like the second radius, it is not a length:
        /// CalculatePhysicalCornerRadius or CalculateActualCornerRadius converts it before any
        /// geometry uses it.
        /// </summary>
        public const double DefaultCornerRadius = 0.3;
        /// <summary>
        /// Default for the bottom snip; zero means a new shape starts with only its top corners
        /// cut.
        /// </summary>
        public const double DefaultCornerRadius2 = 0.0;

        /// <summary>
        /// Stored radius of the bottom pair of snips; the inherited _cornerRadius holds the top
        /// pair.
        /// </summary>
        private double _cornerRadius2;

        #region Properties
        public virtual double RoundCornerRadius2
        {
            get { return _cornerRadius2; }
            set 
            { 
                _cornerRadius2 = value;
                // The value is stored first and then passed by reference to the base validator,
                // which can adjust the field in place. This setter does not refresh the shadow
                // resource, unlike SetCornerRadius.
                ValidateRoundCornerRadius(ref _cornerRadius2);
            }
        }

        /// <summary>
        /// Outline in image coordinates, built from _rect with both radii converted to physical
        /// lengths; a new list is built on every read.
        /// </summary>
        public List<PointF> OutlinePoints
        {
            get 
            {
                double cornerRadius = CalculatePhysicalCornerRadius(_cornerRadius);
                double cornerRadius2 = CalculatePhysicalCornerRadius(_cornerRadius2);

                return CreateOutlinePoints(_rect, cornerRadius, cornerRadius2);
            }
        }
        #endregion


        #region Construction and Destruction
        public ShapeSameSideSnipRectangle()
        {
            _type = (int)ShapeType.SameSideSnipRectangle;

            _isRounded = true;
            _cornerRadius = DefaultCornerRadius;
            _cornerRadius2 = DefaultCornerRadius2;
        }
        #endregion


        #region Methods of Roundness
        /// <summary>
        /// Sets both radii and validates each the same way the property setters do. The shadow
        /// resource is refreshed once afterwards so the shadow follows the new snips.
        /// </summary>
        public void SetCornerRadius(double cornerRadius, double cornerRadius2)
        {
            _cornerRadius = cornerRadius;
            ValidateRoundCornerRadius(ref _cornerRadius);
            _cornerRadius2 = cornerRadius2;
            ValidateRoundCornerRadius(ref _cornerRadius2);
            UpdateShapeEffectResource(ShapeSettingsType.Shadow);
        }
        #endregion


        #region IShape Members

        /// <summary>
        /// Swapping the radii moves the snips to the other side. Only a flip with a vertical part
        /// takes this branch; a left-right mirror keeps top and bottom snips in place. Other flip
        /// values leave the shape unchanged.
        /// </summary>
        public override void FlipShape(FlipResult flip)
        {
            if (flip == FlipResult.FlipY || flip == FlipResult.FlipXY)
            {
                // With top 10 and bottom 0, the shape afterwards has top 0 and bottom 10. The
                // shadow resource is refreshed because its outline has changed.
                UtilValue.SwapValue<double>(ref _cornerRadius, ref _cornerRadius2);
                UpdateShapeEffectResource(ShapeSettingsType.Shadow);
            }
        }
        #endregion

        #region IDraw Members
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Passing a null body drawer selects the plain DrawContent overload below.
            DrawShape(g, imageSpaceConverter, null);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }
        #endregion

        #region IShapeBodyDrawer members
        /// <summary>
        /// drawShape - See Also: DrawShape(g, imageSpaceConverter)
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter,
            IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            RectangleF rBox = _rect;
            
            // to view
            RectangleF rContent = rBox;
            // The box is converted from image to view coordinates before any outline is built, and
            // the radii below use the same converter, so the polygon is consistent in view space.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rContent);

            double cornerRadius = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            double cornerRadius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            // Shadow is drawn first and glow second, so the body painted afterwards lies on top of
            // both.
            DrawContentShadow(g, imageSpaceConverter, rContent, (float)cornerRadius, (float)cornerRadius2);

            DrawContentGlow(g, imageSpaceConverter);

            // Without a body drawer the content is painted from the rectangle and points. With
            // one, the points go to the drawer-aware DrawPolygonContent overload.
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rContent, cornerRadius, cornerRadius2);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rContent, cornerRadius, cornerRadius2, bodyDrawer);
            }
        }

        /// <summary>
        /// Draw shape in the geometrical transformation state
        /// Which needs image rotation whose information is storeed in the parameter imageSpaceConverter.
        /// - See Also: DrawShapeInTransformation(g, imageSpaceConverter)
        /// </summary>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter,
            IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            RectangleF rBox = _rect;
            // to view
            RectangleF rContent = new RectangleF(rBox.X, rBox.Y, rBox.Width, rBox.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rContent);

            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            float cornerRadius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            PointF center = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            // Unlike DrawShape, this path passes the view rectangle and the shape's center in view
            // coordinates to UtilGraphic.RelateToPoint before building the shadow and content from
            // it.
            UtilGraphic.RelateToPoint(ref rContent, center);

            DrawContentShadow(g, imageSpaceConverter, rContent, cornerRadius, cornerRadius2);

            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rContent, cornerRadius, cornerRadius2);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rContent, cornerRadius, cornerRadius2, bodyDrawer);
            }
        }
        #endregion

        #region IPath Members
        /// <summary>
        /// Radii are computed from r itself, so the path matches the coordinate space of the
        /// caller's rectangle. DrawTextBlock relies on this when it clips to a path built from its
        /// own rectangle.
        /// </summary>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            float cornerRadius = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius);
            float cornerRadius2 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, _cornerRadius2);

            return UtilDrawing.CreatePolygonPath(CreateOutlinePoints(r, cornerRadius, cornerRadius2));
        }
        #endregion


        #region IClone Members

        public override object Clone()
        {
            ShapeSameSideSnipRectangle shape = new ShapeSameSideSnipRectangle();

            shape.SetData(_rect);
            shape.IsRounded = _isRounded;
            shape.RoundCornerRadius = _cornerRadius;
            shape.RoundCornerRadius2 = _cornerRadius2;

            shape.CopyCommonDataFrom(this);

            return shape;
        }

		public override IShape CloneWithoutEffectResources()
		{
			ShapeSameSideSnipRectangle shape = new ShapeSameSideSnipRectangle();
			
			shape.SetData(_rect);
			shape.IsRounded = _isRounded;
			shape.RoundCornerRadius = _cornerRadius;
			shape.RoundCornerRadius2 = _cornerRadius2;

			shape.CopyCommonDataWithoutEffectFrom(this);

			return shape;
		}
        #endregion

        
        #region Private or Protected Methods
        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            if (!IsNecessaryToDrawBlockText()) return;

            // The using block disposes the path after the text is drawn and the clip is restored.
            using(GraphicsPath path = CreateGraphicsPathForContent(r))
            {
                // The current clip is saved and restored in finally, so a failure while drawing
                // text still leaves the Graphics clip as it was for later drawing.
                Region oldClip = g.Clip;
                try
                {
                    g.SetClip(path);

                    RectangleF rBlock = r;
                    UpdateRectangleWithMargin(ref rBlock, imageSpaceConverter);

                    // Intersecting with the margin rectangle keeps text inside both the snipped
                    // outline and the inset block, so text near a snipped corner is cut at the
                    // diagonal.
                    g.SetClip(rBlock, CombineMode.Intersect);

                    DrawBlockText(g, imageSpaceConverter, rBlock);
                }
                finally
                {
                    g.Clip = oldClip;
                }
            }
        }
        #endregion
            
        #region Mask Rendering
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            RectangleF rBox = _rect;
            RectangleF r = new RectangleF(rBox.X, rBox.Y, rBox.Width, rBox.Height);
            // to view
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            // Mask geometry uses the same view-space conversions as DrawShape, so the mask lines
            // up with the drawn body.
            double cornerRadius = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius);
            double cornerRadius2 = CalculateActualCornerRadius(imageSpaceConverter, _cornerRadius2);

            List<PointF> pts = CreateOutlinePoints(r, cornerRadius, cornerRadius2);
			// The mask is painted with a style derived from the shape's style for the requested
			// mask type, not with the shape's own fill and line.
			StyleSettings maskStyle = UtilStyleSettings.CreateStyleSettingsForShapeEffect(
				_styleSettings, maskType);
            DrawPolygonContent(g, imageSpaceConverter, maskStyle, r, pts);
        }
        #endregion

        #region Measurement
        public override LengthMeasurement CalcLength()
        {
            double cornerRadius = CalculatePhysicalCornerRadius(_cornerRadius);
            double cornerRadius2 = CalculatePhysicalCornerRadius(_cornerRadius2);

            // The perimeter is measured along the same clamped outline used for drawing. Each snip
            // with leg r replaces 2r of straight edge with a diagonal of r times the square root
            // of two.
            return LengthMeasurementHelper.CalcLengthForLines(
                CreateOutlinePoints(_rect, cornerRadius, cornerRadius2), true, true);
        }

        /// <summary>
        /// Clamps the radii exactly as CreateOutlinePoints does, then subtracts each cut pair: two
        /// right triangles with legs r remove r squared together. Example: a 100 by 40 box with
        /// physical radii 10 and 30 has the 30 clamped to 20, giving 4000 - 100 - 400 = 3500.
        /// </summary>
        public override double CalcArea()
        {
            // The physical radius is rounded to float precision before being kept as a double.
            double cornerRadius = 
                (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(_rect, _cornerRadius);
            double cornerRadius2 =
                (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(_rect, _cornerRadius2);
            
            double length = _rect.Width > _rect.Height ? _rect.Height : _rect.Width;
            if (cornerRadius * 2 > length)
            {
                cornerRadius = length / 2;
            }
            if (cornerRadius2 * 2 > length)
            {
                cornerRadius2 = length / 2;
            }
            double areaRect = _rect.Width * _rect.Height;
            double areaSnip1 = cornerRadius * cornerRadius;
            double areaSnip2 = cornerRadius2 * cornerRadius2;
            
            return areaRect - areaSnip1 - areaSnip2;
        }
        #endregion

        
        #region Private or Protected Methods
        /// <summary>
        /// Builds the outline clockwise on screen, starting near the top-left corner. A radius at
        /// or below zero leaves that pair of corners square, giving four, six or eight points. For
        /// a 100 by 40 box at 0,0 with radii 10 and 0, the six points are (0,10), (10,0), (90,0),
        /// (100,10), (100,40), (0,40).
        /// </summary>
        protected virtual List<PointF> CreateOutlinePoints(RectangleF r, double radius1, double radius2)
        {
            List<PointF> pts = new List<PointF>();

            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;
            // Each radius is limited to half the shorter side, so the two snips on one edge can
            // meet but never cross. For a 100 by 40 box, any radius above 20 becomes 20.
            double length = r.Width > r.Height ? r.Height : r.Width;
            if (radius1 * 2 > length)
            {
                radius1 = length / 2;
            }
            if (radius2 * 2 > length)
            {
                radius2 = length / 2;
            }
            // rectangle with no corner snipped
            if(radius1 <=0 && radius2 <=0)
            {
                // With both radii non-positive the shape is a plain rectangle, and its corner
                // points come from UtilGraphic.GetCorners.
                pts.AddRange(UtilGraphic.GetCorners(r));
            }
            // rectangle with only the bottom corners snipped
            else if (radius1 <=0) 
            {
                pts.Add(new PointF((float)left, (float)top));
                pts.Add(new PointF((float)right, (float)top));
                pts.Add(new PointF((float)right, (float)(bottom - radius2)));
                pts.Add(new PointF((float)(right - radius2), (float)bottom));
                pts.Add(new PointF((float)(left + radius2), (float)bottom));                
                pts.Add(new PointF((float)left, (float)(bottom - radius2)));
            }
            // rectangle with only the top corners snipped
            else if(radius2<=0)
            {
                pts.Add(new PointF((float)left, (float)(top + radius1)));
                pts.Add(new PointF((float)(left + radius1), (float)top));
                pts.Add(new PointF((float)(right - radius1), (float)top));
                pts.Add(new PointF((float)right, (float)(top + radius1)));
                pts.Add(new PointF((float)right, (float)bottom));
                pts.Add(new PointF((float)left, (float)bottom));

            }
            else
            {
                pts.Add(new PointF((float)left, (float)(top + radius1)));
                pts.Add(new PointF((float)(left + radius1), (float)top));
                pts.Add(new PointF((float)(right - radius1), (float)top));
                pts.Add(new PointF((float)right, (float)(top + radius1)));
                pts.Add(new PointF((float)right, (float)(bottom - radius2)));
                pts.Add(new PointF((float)(right - radius2), (float)bottom));
                pts.Add(new PointF((float)(left + radius2), (float)bottom));  
                pts.Add(new PointF((float)left, (float)(bottom - radius2)));
            }

            
            return pts;
        }
        
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, 
            double cornerRadius1, double cornerRadius2)
        {
            List<PointF> pts = CreateOutlinePoints(r, cornerRadius1, cornerRadius2);
            DrawPolygonContent(g, imageSpaceConverter, r, pts);
        }
        
        /// <summary>
        /// The drawer overload receives only the points; the box is used just to build them.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox, 
            double cornerRadius1, double cornerRadius2, IShapeBodyDrawer bodyDrawer)
        {
            List<PointF> pts = CreateOutlinePoints(rBox, cornerRadius1, cornerRadius2);
            DrawPolygonContent(g, imageSpaceConverter, pts, bodyDrawer);
        }
        
        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, 
            RectangleF r, float cornerRadius1, float cornerRadius2)
        {
            // DrawBlurContentShadow takes no rectangle or radii, so only the solid shadow needs
            // this shape's geometry.
            if (IsNecessaryToDrawShadow())
            {
                if (IsBlurShadow)
                {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    DrawSolidContentShadow(g, imageSpaceConverter, r, cornerRadius1, cornerRadius2);
                }
            }
        }

        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, float cornerRadius1, float cornerRadius2)
        {
            double xOffset, yOffset;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);

            // r is a copy of the caller's struct, so offsetting it moves only the shadow outline.
            // That outline is then built with the same radii as the body.
            r.Offset((float)xOffset, (float)yOffset);

            List<PointF> pts = CreateOutlinePoints(r, cornerRadius1, cornerRadius2);
            DrawPolygonContentSolidShadow(g, imageSpaceConverter, r, pts);
        }
        #endregion    
    }
}
