/*
 * Builds glow bitmaps for a Shape's outline or for its text. It sizes a transparent canvas as the
 * shape's extent plus a margin on every side, draws a glow mask through an ImageSpaceConverter
 * offset by that margin, blurs the mask's alpha with a shared GaussianFilter, then tints the
 * blurred alpha with the glow color. The shape and text paths mirror each other and differ only in
 * which settings supply thickness, outline width, blur level and color. The margin goes back to
 * callers through out parameters.
 */
using System.Drawing;
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class GlowCreator
    {
        /// <summary>
        /// One filter serves every call on this instance, so each call re-initializes it with that
        /// bitmap's size and window before processing.
        /// </summary>
        private GaussianFilter _filter;

        public GlowCreator()
        {
            _filter = new GaussianFilter();
        }

        /// <summary>
        /// 创建指定Shape对象的Glow位图。
        /// </summary>
        /// <param name="shape">指定的Shape对象。</param>
        /// <param name="xGlowMargin">返回的Glow十字水平方向外边距。</param>
        /// <param name="yGlowMargin">返回的Glow十字垂直方向外边距。</param>
        public Bitmap CreateShapeGlowBitmap(Shape shape, out double xGlowMargin, out double yGlowMargin)
        {
            // The out margins are set first so they hold zero when a null shape returns null.
            xGlowMargin = yGlowMargin = 0;
            double zoomFactor = 1;

            if (shape == null)
                return null;

            SizeF szGlowBitmap;
            SizeF szShape;

            // This fills the bitmap size and the margin that the converter below uses, so it must
            // run before the bitmap and converter are built.
            CalcShapeGlowSize(shape, shape.StyleSettings, out szGlowBitmap, out xGlowMargin, out yGlowMargin, out szShape);

            // Truncation is safe because CalcShapeGlowSize already rounded both sizes to whole
            // pixels.
            int w = (int)szGlowBitmap.Width;
            int h = (int)szGlowBitmap.Height;

            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // A transparent start leaves alpha zero outside the mask, so only the drawn
                    // mask feeds the blur.
                    g.Clear(System.Drawing.Color.Transparent);

                    ImageSpaceConverter converter = CreateImageSpaceConverter(shape, szGlowBitmap, xGlowMargin, yGlowMargin, (float)zoomFactor);

                    shape.DrawShapeMask(g, converter, ShapeMaskType.Glow);

                    // Only the alpha channel is kept; the mask's own colors are replaced by
                    // glowColor later.
                    byte[,] alphaBmp = UtilBitmap.GetAlphaFromBitmap(bmp);

                    int windowsSize = CalcShapeFilterWindowSize(shape);

                    // InitParameters must precede ProcessData, since the shared filter may still
                    // hold another call's size.
                    _filter.InitParameters(w, h, windowsSize);
                    _filter.ProcessData(alphaBmp, 0);

                    System.Drawing.Color glowColor = GetShapeGlowColor(shape);

                    // Each blurred alpha value is paired with the glow color to form a 32-bit
                    // image; bmp and g are disposed once this returns.
                    return UtilBitmap.CreateBitmap32FromPixels(UtilColor.ConstructColorBlock2(alphaBmp, glowColor));
                }
            }
        }

        /// <summary>
        /// 创建指定Shape对象上文字的Glow位图。
        /// </summary>
        /// <param name="shape">指定的Shape对象。</param>
        /// <param name="xGlowMargin">返回的Glow十字水平方向外边距。</param>
        /// <param name="yGlowMargin">返回的Glow十字垂直方向外边距。</param>
        public Bitmap CreateTextGlowBitmap(Shape shape, StyleSettings styleSettings, out double xGlowMargin, out double yGlowMargin)
        {
            xGlowMargin = yGlowMargin = 0;
            double zoomFactor = 1;

            if (shape == null)
                return null;

            SizeF szGlowBitmap;
            SizeF szShape;

            // Margins here include the text outline and text glow settings, not the shape's line
            // settings.
            CalcTextGlowSize(shape, styleSettings, out szGlowBitmap, out xGlowMargin, out yGlowMargin, out szShape);

            int w = (int)szGlowBitmap.Width;
            int h = (int)szGlowBitmap.Height;

            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(System.Drawing.Color.Transparent);

                    ImageSpaceConverter converter = CreateImageSpaceConverter(shape, szGlowBitmap, xGlowMargin, yGlowMargin, (float)zoomFactor);

                    // The text mask uses the styleSettings passed in, which can differ from
                    // shape.StyleSettings.
                    shape.DrawTextMask(g, converter, styleSettings, ShapeMaskType.Glow);

                    byte[,] alphaBmp = UtilBitmap.GetAlphaFromBitmap(bmp);

                    int windowsSize = CalcTextFilterWindowSize(styleSettings);

                    _filter.InitParameters(w, h, windowsSize);
                    _filter.ProcessData(alphaBmp, 0);

                    System.Drawing.Color glowColor = GetTextGlowColor(styleSettings);

                    return UtilBitmap.CreateBitmap32FromPixels(UtilColor.ConstructColorBlock2(alphaBmp, glowColor));
                }
            }
        }

        /// <summary>
        /// Maps shape coordinates into the glow bitmap, scaled by glowFactor; both public methods
        /// pass 1.
        /// </summary>
        private ImageSpaceConverter CreateImageSpaceConverter(Shape shape, SizeF szFull, double xMargin, double yMargin, float glowFactor)
        {
            ImageSpaceConverter spaceConvert = new ImageSpaceConverter((int)szFull.Width, (int)szFull.Height);

            spaceConvert.ZoomFactor = glowFactor;
            // Adding 0.5 before truncation rounds to the nearest pixel for non-negative values,
            // e.g. Extent.X 50 with margin 17 gives (int)33.5 = 33.
            int x = (int)((shape.Extent.X * glowFactor) - xMargin + 0.5);
            int y = (int)((shape.Extent.Y * glowFactor) - yMargin + 0.5);

            // The negated offsets go to SetDisplayPosition, e.g. -33 for the example above.
            spaceConvert.SetDisplayPosition(-x, -y);

            return spaceConvert;
        }

        private System.Drawing.Color GetShapeGlowColor(Shape shape)
        {
            return SimpleColor.ToDotNetColor(shape.StyleSettings.EffectSettings.GlowSettings.Color);
        }

        private System.Drawing.Color GetTextGlowColor(StyleSettings styleSettings)
        {
            return SimpleColor.ToDotNetColor(styleSettings.TextEffect.GlowSettings.Color);
        }

        private int CalcShapeFilterWindowSize(Shape shape)
        {
            int blurLevel = shape.StyleSettings.EffectSettings.GlowSettings.BlurLevel;

            // The window is always odd, so it has a center pixel, e.g. BlurLevel 3 gives 7 and 0
            // gives 1.
            return blurLevel * 2 + 1;
        }

        private int CalcTextFilterWindowSize(Shape shape)
        {
            int blurLevel = shape.StyleSettings.TextEffect.GlowSettings.BlurLevel;

            return blurLevel * 2 + 1;
        }

        /// <summary>
        /// Same formula as the Shape overload, but it reads the explicitly given settings.
        /// </summary>
        private int CalcTextFilterWindowSize(StyleSettings styleSettings)
        {
            int blurLevel = styleSettings.TextEffect.GlowSettings.BlurLevel;

            return blurLevel * 2 + 1;
        }

        /// <summary>
        /// 计算Shape对应glow的尺寸。
        /// </summary>
        /// <param name="shape">shape对象。</param>
        /// <param name="szGlow">返回的glow的尺寸。</param>
        /// <param name="xMargin">返回的十字形glow的水平方向外边距。</param>
        /// <param name="yMargin">返回的十字形glow的垂直方向外边距。</param>
        /// <param name="szShape">返回的shape自身的尺寸。</param>
        private void CalcShapeGlowSize(Shape shape, StyleSettings settings, out System.Drawing.SizeF szGlow, out double xMargin, out double yMargin, out System.Drawing.SizeF szShape)
        {
            szGlow = new SizeF();
            xMargin = yMargin = 0;
            szShape = new SizeF();

            // A null shape or null settings leaves every output at zero.
            if (shape != null && settings != null)
            {
                System.Drawing.RectangleF extent = shape.Extent;

                double shapeWidth = extent.Width;
                double shapeHeight = extent.Height;

                szShape = new SizeF((float)shapeWidth, (float)shapeHeight);

                double lineWidth = UtilShape.GetActualLineWidth(settings.LineSettings);
                double glowThickness = settings.EffectSettings.GlowSettings.Thickness;
                // This variable holds the filter window size, not the raw BlurLevel.
                int blurLevel = CalcShapeFilterWindowSize(shape);

                // Worked example: thickness 4, line width 2 and window 7 give 4 + 1 + 7 + 5 = 17
                // on each side. Only half the line width is added because a stroke extends half
                // its width beyond the extent.
                xMargin = yMargin = glowThickness + lineWidth / 2 + blurLevel + 5;
                double margin = xMargin;

                // Adding 0.5 and casting to int rounds to whole pixels, e.g. width 100.3 with
                // margin 17 gives (int)134.8 = 134.
                double glowWidth = (int)(shapeWidth + margin * 2 + 0.5);
                double glowHeight = (int)(shapeHeight + margin * 2 + 0.5);

                szGlow = new SizeF((float)glowWidth, (float)glowHeight);
            }
        }

        /// <summary>
        /// 计算Text对应glow的尺寸。
        /// </summary>
        /// <param name="shape">shape对象。</param>
        /// <param name="szGlow">返回的glow的尺寸。</param>
        /// <param name="xMargin">返回的十字形glow的水平方向外边距。</param>
        /// <param name="yMargin">返回的十字形glow的垂直方向外边距。</param>
        /// <param name="szShape">返回的shape自身的尺寸。</param>
        private void CalcTextGlowSize(Shape shape, StyleSettings styleSettings, out System.Drawing.SizeF szGlow, out double xMargin, out double yMargin, out System.Drawing.SizeF szShape)
        {
            szGlow = new SizeF();
            xMargin = yMargin = 0;
            szShape = new SizeF();

            if (shape != null && styleSettings != null)
            {
                System.Drawing.RectangleF extent = shape.Extent;

                double shapeWidth = extent.Width;
                double shapeHeight = extent.Height;

                szShape = new SizeF((float)shapeWidth, (float)shapeHeight);

                // For text, the outline width comes from TextOutline rather than LineSettings.
                double lineWidth = UtilShape.GetActualLineWidth(styleSettings.TextEffect.TextOutline);
                double glowThickness = styleSettings.TextEffect.GlowSettings.Thickness;
                int blurLevel = CalcTextFilterWindowSize(styleSettings);

                // Same margin formula as CalcShapeGlowSize, using the text glow thickness and the
                // text window size.
                xMargin = yMargin = glowThickness + lineWidth / 2 + blurLevel + 5;
                double margin = xMargin;

                double glowWidth = (int)(shapeWidth + margin * 2 + 0.5);
                double glowHeight = (int)(shapeHeight + margin * 2 + 0.5);

                szGlow = new SizeF((float)glowWidth, (float)glowHeight);
            }
        }
    }
}
