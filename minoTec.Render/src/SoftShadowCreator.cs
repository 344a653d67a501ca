using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Builds the blurred shadow bitmaps of a shape's body or its text. The bitmap holds the mask
    /// scaled by the shadow's Size around the shape's centre, blurred by its BlurLevel and tinted
    /// with its colour; the margins returned place it centred on the shape's extent.
    /// </summary>
    public class SoftShadowCreator
    {
        private GaussianFilter _filter;

        public SoftShadowCreator()
        {
            _filter = new GaussianFilter();
        }

        /// <summary>
        /// 创建指定Shape对象的阴影位图。
        /// </summary>
        /// <param name="shape">指定的Shape对象。</param>
        /// <param name="styleSettings">阴影所用的样式设置。</param>
        /// <param name="xMargin">返回的位图水平方向外边距（图像坐标）。</param>
        /// <param name="yMargin">返回的位图垂直方向外边距（图像坐标）。</param>
        public Bitmap CreateShapeShadowBitmap(Shape shape, StyleSettings styleSettings, out double xMargin, out double yMargin)
        {
            xMargin = yMargin = 0;
            if (shape == null || styleSettings == null)
                return null;

            ShadowSettings shadow = styleSettings.EffectSettings.ShadowSettings;
            double lineWidth = UtilShape.GetActualLineWidth(styleSettings.LineSettings);
            return CreateShadowBitmap(shape, shadow, lineWidth, false, styleSettings, out xMargin, out yMargin);
        }

        /// <summary>
        /// 创建指定Shape对象上文字的阴影位图。
        /// </summary>
        public Bitmap CreateTextShadowBitmap(Shape shape, StyleSettings styleSettings, out double xMargin, out double yMargin)
        {
            xMargin = yMargin = 0;
            if (shape == null || styleSettings == null)
                return null;

            ShadowSettings shadow = styleSettings.TextEffect.ShadowSettings;
            double lineWidth = UtilShape.GetActualLineWidth(styleSettings.TextEffect.TextOutline);
            return CreateShadowBitmap(shape, shadow, lineWidth, true, styleSettings, out xMargin, out yMargin);
        }

        #region Private APIs

        private Bitmap CreateShadowBitmap(Shape shape, ShadowSettings shadow, double lineWidth, bool forText,
            StyleSettings styleSettings, out double xMargin, out double yMargin)
        {
            RectangleF extent = shape.Extent;
            double zoom = shadow.ZoomFactor;
            // The window is odd, so it has a centre pixel: BlurLevel 3 gives 7.
            int windowSize = shadow.BlurLevel * 2 + 1;
            // Bitmap margin: the blur window, half the outline and 5 spare pixels on every side.
            double margin = windowSize + lineWidth * zoom / 2 + 5;

            int w = (int)(extent.Width * zoom + margin * 2 + 0.5);
            int h = (int)(extent.Height * zoom + margin * 2 + 0.5);
            // The scaled shadow stays centred on the shape: the margins are measured from the
            // unscaled extent.
            xMargin = (w - extent.Width) / 2.0;
            yMargin = (h - extent.Height) / 2.0;

            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(System.Drawing.Color.Transparent);

                    ImageSpaceConverter converter = new ImageSpaceConverter(w, h);
                    converter.ZoomFactor = (float)zoom;
                    int x = (int)(extent.X * zoom - margin + 0.5);
                    int y = (int)(extent.Y * zoom - margin + 0.5);
                    converter.SetDisplayPosition(-x, -y);

                    if (forText)
                        shape.DrawTextMask(g, converter, styleSettings, ShapeMaskType.Shadow);
                    else
                        shape.DrawShapeMask(g, converter, ShapeMaskType.Shadow);

                    // Only the mask's transparency is kept; it is blurred, then tinted with the
                    // shadow colour.
                    byte[,] alphaBmp = UtilBitmap.GetAlphaFromBitmap(bmp);

                    _filter.InitParameters(w, h, windowSize);
                    _filter.ProcessData(alphaBmp, 0);

                    System.Drawing.Color shadowColor = SimpleColor.ToDotNetColor(shadow.Color);
                    return UtilBitmap.CreateBitmap32FromPixels(UtilColor.ConstructColorBlock2(alphaBmp, shadowColor));
                }
            }
        }

        #endregion
    }
}
