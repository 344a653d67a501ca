/*
 * Draws, clones, measures and resizes a rectangle shape that may have rounded corners. Its
 * geometry is kept in _rect in physical coordinates, and its rounding in _cornerRadius as a
 * unitless fraction. The two DrawShape paths convert _rect and the corner radius to view units
 * through the image space converter. They then paint shadow, glow and the body (fill, block text
 * and outline, or a supplied body drawer plus outline) in that order, so later layers sit on top.
 * The physical corner radius is derived on demand from _cornerRadius and the current _rect, and is
 * zero unless _isRounded is set. Geometry setters run the UpdateDataWithNewSize hook and then
 * rebuild effect resources; the rounding setters and TranslateShape do neither.
 */
using System;
using System.Linq;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Render
{
    public class ShapeRectangle : Shape
    {
        /// <summary>
        /// Unitless rounding fraction, kept within 0 to 1 by the RoundCornerRadius setter; it
        /// becomes a length only when combined with the current _rect.
        /// </summary>
        protected double _cornerRadius;
        /// <summary>
        /// While false, every corner radius calculation returns 0, whatever _cornerRadius holds.
        /// </summary>
        protected bool _isRounded;

        #region constructor

        /// <summary>
        /// Starts square-cornered with a zero rounding fraction.
        /// </summary>
        public ShapeRectangle()
            : base()
        {
            _type = (int)ShapeType.Rectangle;
            _isRounded = false;
            _cornerRadius = 0;
        }

        #endregion


        #region draw routine

        /// <summary>
        /// A null body drawer selects the path that fills from the shape's own style settings.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShape(g, imageSpaceConverter, null);            
        }

        /// <summary>
        /// Same as DrawShape, but routed through the center-relative variant below.
        /// </summary>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Converts the rectangle and corner radius to view units once, so shadow, fill, text and
        /// outline all share one rounded outline. With a null bodyDrawer the style settings fill
        /// the body and block text is drawn; otherwise the drawer paints inside a rounded clip and
        /// no block text is drawn. A null Graphics makes the call a no-op.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
            {
                return;
            }

            RectangleF r;
            r = _rect;
            // r is a copy of _rect, so converting it in place leaves the stored physical rectangle
            // unchanged.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);
            // The shadow is painted first so the body drawn afterwards covers it.
            DrawContentShadow(g, imageSpaceConverter, r, cornerRadius);
            DrawContentGlow(g, imageSpaceConverter);
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, r, cornerRadius);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, r, cornerRadius, bodyDrawer);
            }
        }

        /// <summary>
        /// Like DrawShape, except the view rectangle is re-expressed relative to the shape's
        /// view-space center before any layer is drawn. Every layer is therefore drawn in a frame
        /// whose origin is that center.
        /// </summary>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
            {
                return;
            }

            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);

            PointF center = Center;
            // The center is converted separately because RelateToPoint needs it in the same view
            // space as r.
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            UtilGraphic.RelateToPoint(ref r, center);
            DrawContentShadow(g, imageSpaceConverter, r, cornerRadius);
            DrawContentGlow(g, imageSpaceConverter);
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, r, cornerRadius);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, r, cornerRadius, bodyDrawer);
            }
        }

        #endregion
           
        #region IShape methods
        /// <summary>
        /// SetData copies the geometry and rebuilds effect resources. The rounding values are
        /// copied through their properties, and CopyCommonDataFrom brings over the data shared by
        /// all shapes.
        /// </summary>
        public override object Clone()
        {
            ShapeRectangle newRectangle = new ShapeRectangle();
            newRectangle.SetData(_rect);
            newRectangle.IsRounded = this._isRounded;
            newRectangle.RoundCornerRadius = this._cornerRadius;
            newRectangle.CopyCommonDataFrom(this);
            return newRectangle;
        }

        /// <summary>
        /// Matches Clone except that the shared data is copied by CopyCommonDataWithoutEffectFrom.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeRectangle newRectangle = new ShapeRectangle();
            newRectangle.SetData(_rect);
            newRectangle.IsRounded = this._isRounded;
            newRectangle.RoundCornerRadius = this._cornerRadius;
            newRectangle.CopyCommonDataWithoutEffectFrom(this);
            return newRectangle;
        }
        #endregion

        #region interface function - IMovable

        /// <summary>
        /// Moves only the origin. Size, rounding and effect resources stay as they are, unlike
        /// SetData, which rebuilds them.
        /// </summary>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            _rect.X += xDelta;
            _rect.Y += yDelta;
        }
        #endregion

        #region Shape drawing

        /// <summary>
        /// draw shape mask
        /// </summary>
        /// <param name="g">graphics</param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // Draws only the body, with no shadow, glow or body drawer. It uses style settings
            // derived from the shape's own for the requested mask type, on the plain view
            // rectangle rather than a center-relative one.
            StyleSettings maskSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);

            RectangleF r;
            r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            DrawContent(g, imageSpaceConverter, r, cornerRadius, maskSettings);
        }

        #endregion

        #region IRectangleShape Members

        /// <summary>
        /// set rect data
        /// </summary>
        /// <param name="rect">new rect</param>
        public virtual void SetData(RectangleF rect)
        {
            _rect = rect;
            // The subclass hook runs before effect resources are rebuilt, so the rebuild sees
            // anything the hook derives from the new size.
            UpdateDataWithNewSize();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        public virtual void SetData(float left, float top, float right, float bottom)
        {
            // Rebuilds _rect from the given edge values; the remaining steps match the RectangleF
            // overload.
            UtilGraphic.UpdateRectangle(ref _rect, left, top, right, bottom, true);
            UpdateDataWithNewSize();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }
        /// <summary>
        /// get rect
        /// </summary>
        /// <returns>rect</returns>
        public virtual RectangleF GetData()
        {
            return _rect;
        }

        public override RectangleF Extent
        {
            get
            {
                return _rect;
            }
            set
            {
                // Setting Extent has the same effect as SetData(RectangleF).
                _rect = value;
                UpdateDataWithNewSize();
                UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }

        public bool IsRounded
        {
            get
            {
                return _isRounded;
            }
            set
            {
                // Only the flag changes. Effect resources are not rebuilt, and the stored fraction
                // is kept, so turning rounding back on restores the same corners.
                _isRounded = value;
            }
        }

        /// <summary>
        /// get corner radius in physical coord
        /// </summary>
        /// <returns></returns>
        public float CalculatePhysicalCornerRadius()
        {
            return CalculatePhysicalCornerRadius(_cornerRadius);
        }

        public float CalculatePhysicalCornerRadius(double cornerRadius)
        {
            // Returns 0 for an unrounded shape or a non-positive fraction, so such shapes draw and
            // measure as plain rectangles.
            if (_isRounded == false || cornerRadius <= 0)
                return 0;
            // The argument is used instead of _cornerRadius, so a candidate fraction can be
            // evaluated against the current _rect without storing it.
            double radisPixel = ShapeHelper.CalcPhysicalRectangleCornerRadius(_rect, cornerRadius);
            return (float)radisPixel;
        }

        /// <summary>
        /// set new corner radius in physical coord
        /// </summary>
        /// <param name="radius"></param>
        public void SetPhysicalCornerRadius(float radius)
        {
            RectangleF phyRect = _rect;

            // Converts a length back into a fraction of half the shorter side. Example: a 100 by
            // 40 rectangle with radius 10 gives a half side of 20 and a fraction of 0.5, while
            // radius 30 gives 1.5, which the setter clamps to 1. A zero width or height leaves the
            // fraction unchanged, and IsRounded is never touched here.
            double minSide = Math.Min(phyRect.Width, phyRect.Height);
            minSide = minSide / 2;
            if (minSide > 0)
            {
                this.RoundCornerRadius = (float)((double)radius / minSide);
            }

            // Effect resources are rebuilt even when the fraction did not change.
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// get actual corner radius in view coord
        /// </summary>
        /// <param name="imageSpaceConverter">zoom ratio</param>
        /// <returns></returns>
        public float CalculateActualCornerRadius(IImageSpaceConverter imageSpaceConverter)
        {
            // The physical radius is computed first and then scaled into view units, so rounding
            // follows zoom the same way the rectangle does.
            float radius = CalculatePhysicalCornerRadius();
            return CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, radius);
        }

        public float CalculateActualCornerRadius(IImageSpaceConverter imageSpaceConverter, double cornerRadius)
        {
            float radius = CalculatePhysicalCornerRadius(cornerRadius);
            return CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, radius);
        }
        
        /// <summary>
        /// round corner radius in floating number, valid from 0.0 to 1.0, for radius going to infinitely large, set it greater or equal to than 1.0,
        /// 0.0 means no round corner. This is no unit radius.
        /// </summary>
        public virtual double RoundCornerRadius
        {
            get
            {
                return _cornerRadius;
            }
            set
            {
                _cornerRadius = value;
                // Stores the value first, then clamps it in place: 1.7 becomes 1.0 and -0.2
                // becomes 0.0. Effect resources are not rebuilt.
                ValidateRoundCornerRadius(ref _cornerRadius);
            }
        }


        protected void ValidateRoundCornerRadius(ref double value)
        {
            if (value < 0.0)
            {
                value = 0.0;
            }
            if (value > 1.0)
            {
                 value = 1.0;
            }
        }
        #endregion

        #region IMeasurement Members

        public override LengthMeasurement CalcLength()
        {
            LengthMeasurement lengthMeasurement = null;
            if (IsRounded)
            {
                // The rounded perimeter is four straight runs, each side shortened by one
                // diameter, plus four quarter arcs of pi times r over 2. Example: a 10 by 6
                // rectangle with radius 1 gives runs of 8, 4, 8 and 4 plus four arcs of about
                // 1.571, about 30.28 in total.
                double cRadius = CalculatePhysicalCornerRadius();
                double cdiameter = cRadius * 2;
                double arcMeasurement = Math.PI * cRadius * 0.5;
                lengthMeasurement = new LengthMeasurement();
                lengthMeasurement.AddSegment(_rect.Width - cdiameter);
                lengthMeasurement.AddSegment(arcMeasurement);
                lengthMeasurement.AddSegment(_rect.Height - cdiameter);
                lengthMeasurement.AddSegment(arcMeasurement);
                lengthMeasurement.AddSegment(_rect.Width - cdiameter);
                lengthMeasurement.AddSegment(arcMeasurement);
                lengthMeasurement.AddSegment(_rect.Height - cdiameter);
                lengthMeasurement.AddSegment(arcMeasurement);
            }
            else
            {
                lengthMeasurement = LengthMeasurementHelper.CalcPerimeterForRectangle(_rect);
            }
            return lengthMeasurement;
        }

        public override double CalcArea()
        {
            if (IsRounded)
            {
                // Splits the area into one full circle formed by the four corners, the inner
                // rectangle, and the strips between the corners. Example: 10 by 6 with radius 1
                // gives pi + 8*4 + 8*2 + 2*4 = 56 + pi. That equals the full 60, less the four
                // corner squares, plus the circle.
                double radius = CalculatePhysicalCornerRadius();
                double w = _rect.Width - radius * 2;
                double h = _rect.Height - radius * 2;
                return AreaMeasurementHelper.CalcAreaForCircle(radius) + AreaMeasurementHelper.CalcAreaForRect(w, h)
                    + AreaMeasurementHelper.CalcAreaForRect(w, radius * 2) + AreaMeasurementHelper.CalcAreaForRect(radius * 2, h);
            }
            else
            {
                return AreaMeasurementHelper.CalcAreaForRect(_rect);
            }
        }
        #endregion

        /// <summary>
        /// Hook run after each geometry replacement and before effect resources are rebuilt; it
        /// does nothing at this level.
        /// </summary>
        protected virtual void UpdateDataWithNewSize()
        {
        }

        /// <summary>
        /// Draws block text with the shape's own style settings.
        /// </summary>
        protected virtual void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rView)
        {
            DrawTextBlock(g, imageSpaceConverter, rView, _styleSettings);
        }


        protected virtual void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rView, StyleSettings settings)
        {
            // Nothing is drawn when no block text is needed. Otherwise the clip is set to rView
            // and then narrowed to the margin-reduced text area, for as long as the using block
            // lasts.
            if (!IsNecessaryToDrawBlockText())
            {
                return;
            }

            using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, rView))
            {
                //clip area for text area
                RectangleF r = rView;
                UpdateRectangleWithMargin(ref r, imageSpaceConverter);
                g.SetClip(r, System.Drawing.Drawing2D.CombineMode.Intersect);

                DrawBlockText(g, imageSpaceConverter, r, settings);
            }
        }


        /// <summary>
        /// Paints the plain fill as a background, then the embedded image on top, clipped to rView.
        /// Stretch draws through the cached image drawer at the current zoom factor and is skipped
        /// if there is none. Tile fills with a texture brush scaled by the zoom factor and is
        /// skipped if the brush is null. Any other image fill type leaves only the background.
        /// </summary>
        protected virtual void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rView)
        {
            using (Brush brush = DrawHelper.CreateBrush(_styleSettings.FillSettings))
            {
                DrawHelper.FillRectangleWithBrush(g, brush, rView);
            }
           
            using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, rView))
            {
                switch (_styleSettings.FillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                    {
                        ImageDrawer imgDrawer = _resManager.GetImageDrawer(ImageResourceType.ShapeFill);
                        if (imgDrawer != null)
                        {
                            float relativeZoomRatio = imageSpaceConverter.ZoomFactor;

                            imgDrawer.Draw(g, rView, _styleSettings.FillSettings.EmbeddedImage.Alpha,
                                           _styleSettings.FillSettings.EmbeddedImage.StretchSettings, relativeZoomRatio);
                        }
                        break;
                    }

                    case ImageFillType.Tile:
                    {
                        Image img = _resManager.GetImage(ImageResourceType.ShapeFill);
                        using (Brush textureBrush = DrawHelper.CreateTextureBrush(img,
                                                       _styleSettings.FillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
                        {
                            if (textureBrush != null)
                            {
                                g.FillRectangle(textureBrush, rView);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the background fill, then the picture box's current image laid out by
        /// FillWithCurrentImageSettings and clipped to rView. Without a picture box, only the
        /// background is painted.
        /// </summary>
        protected virtual void FillCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rView)
        {
            using (Brush brush = DrawHelper.CreateBrush(_styleSettings.FillSettings))
            {
                DrawHelper.FillRectangleWithBrush(g, brush, rView);
            }
            if (_picBox != null)
            {
                using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, rView))
                {
                    FillWithCurImageHelper.DrawImage(g, _picBox.GetImage(), imageSpaceConverter,
                        rView, _styleSettings.FillSettings.FillWithCurrentImageSettings);
                }
            }
        }

        #region private functions
        /// <summary>
        /// The clip starts from the rounded outline, so block text is cut at the rounded corners as
        /// well as at the margins.
        /// </summary>
        private void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius)
        {
            if (!IsNecessaryToDrawBlockText())
            {
                return;
            }
            
            using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, DrawHelper.CreateRoundRectPath(r, cornerRadius)))
            {
                //clip area for text area
                RectangleF textAreaClipperRect = r;
                UpdateRectangleWithMargin(ref textAreaClipperRect, imageSpaceConverter);
                g.SetClip(textAreaClipperRect, System.Drawing.Drawing2D.CombineMode.Intersect);

                DrawBlockText(g, imageSpaceConverter, textAreaClipperRect);   
            }
        }

        /// <summary>
        /// Fills according to the fill type from the shape's own settings; an unlisted type leaves
        /// the body unfilled. Text and then the outline follow the fill so they sit on top of it.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius)
        {
            switch (_styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    {
                        using (Brush brush = DrawHelper.CreateBrush(_styleSettings.FillSettings, r))
                        {
                            DrawHelper.FillRectangleWithBrush(g, brush, r, cornerRadius);
                        }
                        break;
                    }
                case FillType.Image:
                    {
                        ShapeRenderHelper.FillRectangleWithImageContent(g, imageSpaceConverter, r,
                            cornerRadius, _resManager, _styleSettings.FillSettings);
                        break;
                    }
                case FillType.CurrentImage:
                    {
                        ShapeRenderHelper.FillRectangleWithCurrentImageContent(g, imageSpaceConverter, r, cornerRadius,
                            _picBox, _styleSettings.FillSettings.FillWithCurrentImageSettings);
                        break;
                    }
            }

            DrawTextBlock(g, imageSpaceConverter, r, cornerRadius);
            ShapeHelper.DrawRoundRectangle(g, imageSpaceConverter, _styleSettings.LineSettings, r, cornerRadius);
        }

        /// <summary>
        /// Draws in the same order as the overload above, but the fill type, the brush and
        /// current-image fills, and the outline are taken from the given settings. DrawShapeMask
        /// relies on this to draw with its mask settings.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius, StyleSettings styleSettings)
        {
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    {
                        using (Brush brush = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                        {
                            DrawHelper.FillRectangleWithBrush(g, brush, r, cornerRadius);
                        }
                        break;
                    }
                case FillType.Image:
                    {
                        ShapeRenderHelper.FillRectangleWithImageContent(g, imageSpaceConverter, r,
                            cornerRadius, _resManager, _styleSettings.FillSettings);
                        break;
                    }
                case FillType.CurrentImage:
                    {
                        ShapeRenderHelper.FillRectangleWithCurrentImageContent(g, imageSpaceConverter, r, cornerRadius,
                             _picBox, styleSettings.FillSettings.FillWithCurrentImageSettings);
                        break;
                    }
            }

            DrawTextBlock(g, imageSpaceConverter, r, cornerRadius);
            ShapeHelper.DrawRoundRectangle(g, imageSpaceConverter, styleSettings.LineSettings, r, cornerRadius);
        }

        /// <summary>
        /// The body drawer paints inside a clip shaped like the rounded outline, and the outline
        /// uses the drawer's own line settings. No block text is drawn on this path.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius, IShapeBodyDrawer bodyDrawer)
        {
            using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, DrawHelper.CreateRoundRectPath(r, cornerRadius)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            ShapeHelper.DrawRoundRectangle(g, imageSpaceConverter, bodyDrawer.LineSettings, r, cornerRadius);
        }

        /// <summary>
        /// Does nothing unless a shadow is needed. The blur variant works from the shape itself and
        /// does not receive r or cornerRadius.
        /// </summary>
        protected virtual void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius)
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
        /// draw shadow with view coord
        /// </summary>
        protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius)
        {
            double dx, dy;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out dx, out dy);
            // r is a by-value copy, so the offset moves only the shadow and leaves the caller's
            // rectangle in place for the body.
            r.Offset((float)dx, (float)dy);

            StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
            using (Brush brush = DrawHelper.CreateBrush(shadowStyleSettings.FillSettings, r))
            {
                // A null brush skips the shadow fill, but the shadow outline below is still drawn.
                if (brush != null)
                {
                    DrawHelper.FillRectangleWithBrush(g, brush, r, cornerRadius);
                }
            }
            ShapeHelper.DrawRoundRectangle(g, imageSpaceConverter, shadowStyleSettings.LineSettings, r, cornerRadius);
        }
        #endregion
    }
}
