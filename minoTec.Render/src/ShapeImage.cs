/*
 * Draws a rectangular shape whose body is the resource manager's fill image, framed by a rectangle
 * stroke. Each draw path converts the stored rectangle to view coordinates and then paints shadow,
 * glow and content in that order. The transformed path also makes the rectangle relative to the
 * shape's view-space center. Mask drawing reuses the content routine with style settings derived
 * for the effect. The size helpers set the rectangle to the image's pixel size, optionally scaled.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render {
    public class ShapeImage : ShapeRectangle {

        public ShapeImage() {
            _type = (int)ShapeType.Image;
        }

        #region Draw Implementation

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter) {
            if (g == null) {
                return;
            }

            RectangleF r = _rect;
            r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);

            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            float thickness = imageSpaceConverter == null ? (float)_styleSettings.LineSettings.Thickness : (float)(_styleSettings.LineSettings.Thickness * imageSpaceConverter.ZoomFactor);

            // Order matters: later layers paint over earlier ones, so the image and border end up
            // on top of the shadow and glow.
            DrawContentShadow(g, imageSpaceConverter, r);
            DrawContentGlow(g, imageSpaceConverter);
            DrawContent(g, imageSpaceConverter, r, thickness);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter) {
            Image image = _resManager.GetImage(ImageResourceType.ShapeFill);
            if (g == null) {
                return;
            }

            RectangleF r = _rect;
            r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            float thickness = imageSpaceConverter == null ? (float)_styleSettings.LineSettings.Thickness : (float)(_styleSettings.LineSettings.Thickness * imageSpaceConverter.ZoomFactor);

            PointF p = Center;
            // The center is converted to view coordinates first, so the rectangle and the point it
            // is made relative to are in the same space.
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref p);
            UtilGraphic.RelateToPoint(ref r, p);

            DrawContentShadow(g, imageSpaceConverter, r);
            DrawContentGlow(g, imageSpaceConverter);
            DrawContent(g, imageSpaceConverter, r, thickness);
        }

        #endregion // Draw Implementation

        #region Implementation of ICloneable

        public override object Clone() {
            ShapeImage shape = new ShapeImage();
            // Only the rectangle is copied explicitly; everything else comes through
            // CopyCommonDataFrom, and the effect-free clone uses the variant that leaves effect
            // resources out.
            shape.SetData(_rect);
            shape.CopyCommonDataFrom(this);

            return shape;
        }

        public override IShape CloneWithoutEffectResources() {
            ShapeImage shape = new ShapeImage();
            shape.SetData(_rect);
            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        #endregion // Implementation of ICloneable

        #region Draw for ShapeEffect

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType) {
            StyleSettings styleSetting = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            // A shadow mask for a shape whose border is not drawn gets zero thickness, so the mask
            // covers only the image area.
            if (maskType == ShapeMaskType.Shadow && !ShapeHelper.IsNecessaryToDrawBorder(_styleSettings.LineSettings)) {
                styleSetting.LineSettings.Thickness = 0.0;
            }

            RectangleF r = _rect;
            // Unlike the normal draw paths, no shadow or glow is painted here; only the image and
            // border, in mask style, are drawn.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            DrawContent(g, imageSpaceConverter, r, styleSetting);
        }

        #endregion // Draw for ShapeEffect

        /// <summary>
        /// Sets the position of the ebdedded image.
        /// </summary>
        public void SetOrgiginPosition(float x, float y) {
            // Only the origin moves; width and height are kept, and no resources are refreshed
            // here.
            _rect.X = x;
            _rect.Y = y;
        }

        /// <summary>
        /// Updates the size of shape with its image.
        /// </summary>
        public void UpdateSizeWithImage() {
            Image image = _resManager.GetImage(ImageResourceType.ShapeFill);
            if (image == null) {
                return;
            }

            // The size becomes the image's pixel dimensions; with no fill image the rectangle is
            // left unchanged.
            _rect.Width = image.Width;
            _rect.Height = image.Height;
        }

        /// <summary>
        /// Updates size with image based on scale factor.
        /// </summary>
        public void UpdateSizeWithImage(double scaleFactor) {
            // Zero or negative factors are ignored. Example: a 200x100 image at factor 0.5 gives a
            // 100x50 rectangle.
            if (scaleFactor <= 0.0) {
                return;
            }

            Image image = _resManager.GetImage(ImageResourceType.ShapeFill);
            if (image == null) {
                return;
            }

            _rect.Width = (float)(image.Width * scaleFactor);
            _rect.Height = (float)(image.Height * scaleFactor);
        }

        #region Draw Content

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float thickness) {
            Image image = _resManager.GetImage(ImageResourceType.ShapeFill);
            if (image != null) {
                // The image fills the whole view rectangle with the embedded-image alpha, and it
                // is drawn before the border so the stroke sits on top.
                UtilDrawing.DrawImage(g, image, r, _styleSettings.FillSettings.EmbeddedImage.Alpha);
            }

            // Shifting X and Y by -1 and growing the size by 1 moves only the left and top edges
            // out: (10,10,100,50) becomes (9,9,101,51), and the right edge stays at 110.
            r.X -= 1;
            r.Y -= 1;
            r.Width += 1;
            r.Height += 1;
            // By giving the inflating, the stroke is extended on the border to make it totally cover the image.
            ShapeHelper.DrawRectangle(g, imageSpaceConverter, _styleSettings.LineSettings, r);
        }

        /// <summary>
        /// Mask variant: same steps, but the image alpha and the border line come from the given
        /// style settings instead of the shape's own.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings) {
            Image image = _resManager.GetImage(ImageResourceType.ShapeFill);
            if (image != null) {
                UtilDrawing.DrawImage(g, image, r, styleSettings.FillSettings.EmbeddedImage.Alpha);
            }

            r.X -= 1;
            r.Y -= 1;
            r.Width += 1;
            r.Height += 1;
            // By giving the inflating, the stroke is extended on the border to make it totally cover the image.
            ShapeHelper.DrawRectangle(g, imageSpaceConverter, styleSettings.LineSettings, r);
        }

        #endregion // Draw Content

        #region Draw Shadow

        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r) {
            // Nothing is drawn when no shadow is needed; a blurred shadow goes through the blur
            // routine, otherwise an offset solid rectangle is painted.
            if (IsNecessaryToDrawShadow()) {
                if (IsBlurShadow) {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else {
                    DrawSolidContentShadow(g, imageSpaceConverter, r);
                }
            }
        }

        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r) {
            double offsetX, offsetY;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out offsetX, out offsetY);
            // RectangleF is a struct, so offsetting it moves only this shadow copy and not the
            // caller's rectangle.
            r.Offset((float)offsetX, (float)offsetY);

            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            // The brush is sized to the offset rectangle so a gradient lines up with the shadow,
            // and it is disposed right after the fill.
            using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r)) {
                DrawHelper.FillRectangleWithBrush(g, br, r);
            }

            ShapeHelper.DrawRectangle(g, imageSpaceConverter, styleSettings.LineSettings, r);
        }

        #endregion // Draw Shadow
    }
}
