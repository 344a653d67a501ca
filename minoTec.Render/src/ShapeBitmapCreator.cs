/*
 * Renders one shape or a group of shapes into a new bitmap sized to their extents plus the
 * configured margins and a shadow buffer on every side. Each public method works out the extents
 * and the buffer, creates a blank bitmap and clears it to the chosen background. It then shifts
 * the drawing origin so the extents land inside the margin and buffer, and draws. The Graphics is
 * disposed before returning, and the bitmap is handed to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeBitmapCreator
    {
        #region Member variables
        ShapeAsPictureSettings _settings;
        IPicDocument _picDoc;
        #endregion

        #region Constuction/Destruction
        public ShapeBitmapCreator(ShapeAsPictureSettings settings, IPicDocument picDoc)
        {
            _settings = settings;
            _picDoc = picDoc;
        }
        #endregion
        #region Public methods
        public Bitmap CreateBitmapFromShapes(List<IShape> vShapes, ImageType imageType)
        {
            ImageSpaceConverter ic = new ImageSpaceConverter();

            // A null or empty list yields no bitmap.
            if (vShapes == null || vShapes.Count <= 0)
            {
                return null;
            }

            RectangleF rExt = UtilShape.CalcShapesExtents(vShapes);
            double shadowBuffer = CalcShadowBuffer(vShapes);
            // Offset from the bitmap's left edge to the extents, rounded to whole pixels. A margin
            // of 10 and a shadow buffer of 11.312 give (int)21.812 = 21, and translating by rExt.X
            // - 21 puts the extents 21 pixels in.
            int ld = (int)(_settings.Margin.Left + shadowBuffer + 0.5);
            int td = (int)(_settings.Margin.Top + shadowBuffer + 0.5);
            int translateX = (int)(rExt.X - ld);
            int translateY = (int)(rExt.Y - td);

            Bitmap bmp = CreateEmptyBitmap(rExt, shadowBuffer, _settings.Margin, imageType);
            using (Graphics g = AttainGraphics(bmp, imageType))
            {
                g.TranslateTransform(-translateX, -translateY);
                foreach (IShape shape in vShapes)
                {
                    shape.Draw(g, ic);
                }
                // Returning inside the using block still disposes the Graphics while leaving the
                // bitmap for the caller.
                return bmp;
            }   // end of Graphics 
        }

        public Bitmap CreateBitmapFromShape(IShape shape, ImageType imageType,
                                            out int marginLeft, out int marginTop)
        {
            marginLeft = marginTop = 0;

            ImageSpaceConverter ic = new ImageSpaceConverter();

            if (shape == null)
            {
                return null;
            }

            RectangleF rExt = UtilShape.CalcShapeExtents(shape);
            double shadowBuffer = CalcShadowBuffer(shape);
            // Snaps the extents origin to whole pixels before the shift is computed, unlike the
            // multi-shape method.
            rExt.X = (int)(rExt.X + 0.5);
            rExt.Y = (int)(rExt.Y + 0.5);
            // The margins are passed back because the extents start at (marginLeft, marginTop) in
            // the bitmap, which lets a caller map pixels back to the shape's position.
            marginLeft = (int)(_settings.Margin.Left + shadowBuffer + 0.5);
            marginTop = (int)(_settings.Margin.Top + shadowBuffer + 0.5);
            int shapeLeft = (int)(rExt.X - marginLeft);
            int shapeTop = (int)(rExt.Y - marginTop);

            Bitmap bmp = CreateEmptyBitmap(rExt, shadowBuffer, _settings.Margin, imageType);
            using (Graphics g = AttainGraphics(bmp, imageType))
            {
                g.TranslateTransform(-shapeLeft, -shapeTop);
                shape.Draw(g, ic);
                return bmp;
            }
        }
        #endregion

        #region Nonpublic methods
        private Bitmap CreateEmptyBitmap(RectangleF rExt, double shadowBuffer, Margin margin, ImageType imageType)
        {
            // Only PNG gets an alpha channel, which the transparent background in
            // FillImageBackground needs.
            PixelFormat pixelFormat = (imageType == ImageType.Png)
                ? PixelFormat.Format32bppArgb
                : PixelFormat.Format24bppRgb;

            Size imageSize = DetermineImageSize(rExt, shadowBuffer, margin);
            return new Bitmap(imageSize.Width, imageSize.Height, pixelFormat);
        }

        private Graphics AttainGraphics(Bitmap bmp, ImageType imageType)
        {
            Graphics result = Graphics.FromImage(bmp);
            UtilDrawing.SetHighQualityForGraphics(result);
            FillImageBackground(result, imageType);
            return result;
        }

        private Size DetermineImageSize(RectangleF rExt, double shadowBuffer, Margin margin)
        {
            // Each dimension adds both margins and twice the shadow buffer, one per side, then
            // rounds to the nearest pixel.
            int width = (int)(rExt.Width + margin.Left + margin.Right + shadowBuffer * 2 + 0.5);
            int height = (int)(rExt.Height + margin.Top + margin.Bottom + shadowBuffer * 2 + 0.5);
            return new Size(width, height);
        }

        private Size DetermineImageSize(RectangleF rExt, double shadowBuffer)
        {
            return DetermineImageSize(rExt, shadowBuffer, _settings.Margin);
        }

        private void FillImageBackground(Graphics g, ImageType imageType)
        {
            // The canvas color is used only when it is requested and a document exists; a
            // transparent PNG ignores either color.
            Color colorFill = (_settings.UseCanvasBackColor && _picDoc != null)
                ? SimpleColor.ToDotNetColor(_picDoc.ImageSettings.CanvasSettings.BackColor)
                : SimpleColor.ToDotNetColor(_settings.BackColor);

            if (_settings.IsBackgroundTransparent && imageType == ImageType.Png)
            {
                g.Clear(Color.Transparent);
            }
            else
            {
                g.Clear(colorFill);
            }
        }

        private double CalcShadowBuffer(List<IShape> vShapes)
        {
            double maxShadowOffsetX;
            double maxShadowOffsetY;

            UtilShape.CalcMaxShadowOffsetForShapes(vShapes, out maxShadowOffsetX, out maxShadowOffsetY);
            double maxShadow = (maxShadowOffsetX > maxShadowOffsetY)
                ? maxShadowOffsetX : maxShadowOffsetY;

            // The larger of the two maximum offsets is scaled by 1.414, about the square root of
            // 2, so offsets of 5 and 8 give 8 × 1.414 = 11.312.
            double buffer = maxShadow * 1.414;

            return buffer;
        }

        private double CalcShadowBuffer(IShape shape)
        {
            double maxShadowOffsetX;
            double maxShadowOffsetY;

            UtilShape.CalcMaxShadowOffsetForShape(shape, out maxShadowOffsetX, out maxShadowOffsetY);
            double maxShadow = (maxShadowOffsetX > maxShadowOffsetY)
                ? maxShadowOffsetX : maxShadowOffsetY;

            double buffer = maxShadow * 1.414;

            return buffer;
        }
        #endregion
    }
}
