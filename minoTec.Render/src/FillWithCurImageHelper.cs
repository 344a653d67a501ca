/*
 * Draws part of the current image into a destination rectangle as a fill. The canvas back color is
 * painted first unless the canvas is transparent. A source rectangle is then centered on the
 * settings' focus point, sized from the destination divided by the zoom percentage. When that
 * source runs past the image or canvas, it is trimmed and the destination shrinks by the same
 * proportions, so the visible part keeps its scale and position.
 */
using System;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    class FillWithCurImageHelper
    {
        #region Exposed Methods

        /// <summary>
        /// Uses pic's own image and pic's own image space converter.
        /// </summary>
        public static void DrawImage(Graphics g, IPicBox pic, RectangleF rDest, FillWithCurrentImageSettings settings)
        {
            if (g != null && pic != null)
                DrawImage(g, pic.GetImage(), pic.ImageSpaceConverter, rDest, settings);
        }
        /// <summary>
        /// The background covers the whole original rDest. rDest may then be shrunk by
        /// CalcSourceRectangle, so the image covers only the part that has source pixels.
        /// </summary>
        public static void DrawImage(Graphics g, IPicBox pic, IImageSpaceConverter imageSpaceConverter, RectangleF rDest, FillWithCurrentImageSettings settings)
        {
            if (g != null && pic != null && settings != null)
            {
                DrawBackground(g, rDest);

                RectangleF rSrc = CalcSourceRectangle(imageSpaceConverter, settings, ref rDest);

                Image img = pic.GetImage();
                UtilDrawing.DrawImageF(g, img, rDest, rSrc); 
            }
        }
        public static void DrawImage(Graphics g, Bitmap bmp, IImageSpaceConverter imageSpaceConverter, RectangleF rDest, FillWithCurrentImageSettings settings)
        {
            if (g != null && settings != null)
            {
                DrawBackground(g, rDest);

                RectangleF rSrc = CalcSourceRectangle(imageSpaceConverter, settings, ref rDest);
                UtilDrawing.DrawImageF(g, bmp, rDest, rSrc);
            }
        }
        #endregion

        #region Private Methods
        private static double CalcActualZoomFactor(IPicBox pic, FillWithCurrentImageSettings settings)
        {
            double curZoomFactor = pic.ImageSpaceConverter == null ? 1 : pic.ImageSpaceConverter.ZoomFactor;
            return settings.ZoomFactor/100 * curZoomFactor;
        }
        /// <summary>
        /// Sizes the source as the destination's image-space size divided by ZoomFactor / 100. For
        /// example, zoom 200 and a 100 x 50 destination without a converter give a 50 x 25 source
        /// centered on (FocusX, FocusY). An empty result means nothing is drawn.
        /// </summary>
        private static RectangleF CalcSourceRectangle(IImageSpaceConverter imageSpaceConverter, FillWithCurrentImageSettings settings, ref RectangleF rDest)
        {
            double zoom = settings.ZoomFactor / 100.0;
            double w = imageSpaceConverter == null ? rDest.Width / zoom : imageSpaceConverter.DistanceViewToImage(rDest.Width) / zoom;
            double h = imageSpaceConverter == null ? rDest.Height / zoom : imageSpaceConverter.DistanceViewToImage(rDest.Height) / zoom;
            RectangleF rSrcExpected = UtilGraphic.CreateRectangleFAtCenter(new PointF((float)settings.FocusX, (float)settings.FocusY), (float)w, (float)h);

            RectangleF rSrc = rSrcExpected; 
            if (rSrc.Width <= 0 || rSrc.Height <= 0)
                return new RectangleF();

            // 求出Canvas box和图片本身大小之间的交集
            int width, height;
            // Without a converter there is no image or canvas size to trim against, so the
            // source rectangle is used as it is.
            if (imageSpaceConverter == null)
                return rSrc;
            imageSpaceConverter.GetImageSize(out width, out height);
            RectangleF rBmp = new RectangleF(0, 0, width, height);
            RectangleF rCBBox = GetCanvasBox(imageSpaceConverter);
            rBmp.Intersect(rCBBox);
            if (rBmp.Contains(rSrc))
                return rSrc;    // 源矩形在图像内部

            // Trimming example: an expected source from x = -10 to 40 against an image starting at
            // 0 becomes 0 to 40. The left ratio is then 10 / 50 = 0.2 and the width ratio 40 / 50
            // = 0.8, so a destination at x = 0 that is 100 wide becomes x = 20 and 80 wide.
            rSrc.Intersect(rBmp);
            if (rSrc.Width <= 0 || rSrc.Height <= 0)
                return new RectangleF();

            double dLeftAdjustedRatio = (rSrc.X - rSrcExpected.X) / rSrcExpected.Width;
            double dTopAdjustedRatio = (rSrc.Y - rSrcExpected.Y) / rSrcExpected.Height;
            double dWidthAdjustedRatio = rSrc.Width / rSrcExpected.Width;
            double dHeightAdjustedRatio = rSrc.Height / rSrcExpected.Height;

            double dLeft = rDest.X + dLeftAdjustedRatio * rDest.Width;
            double dTop = rDest.Y + dTopAdjustedRatio * rDest.Height;
            double dWidth = dWidthAdjustedRatio * rDest.Width;
            double dHeight = dHeightAdjustedRatio * rDest.Height;

            rDest = new RectangleF((float)dLeft, (float)dTop, (float)dWidth, (float)dHeight); 
            return rSrc;
        }
        private static RectangleF AdjustDestinationRectangle(RectangleF rSrc, RectangleF rDest, CanvasSettings canvasSettings)
        {
            return rDest;
        }

        /// <summary>
        /// Reads the current document from SystemEnv. With no current document, or a transparent
        /// canvas, nothing is painted.
        /// </summary>
        private static void DrawBackground(Graphics g, RectangleF r)
        {
            IPicDocument pic = SystemEnv.GetInstance().CurrentPicDoc;
            if (pic != null && !pic.ImageSettings.CanvasSettings.IsTransparent)
            {
                Color backColor = SimpleColor.ToDotNetColor(pic.ImageSettings.CanvasSettings.BackColor);
                UtilDrawing.FillRectangle(g, r, backColor);
            }
        }

        /// <summary>
        /// Returns an empty rectangle when there is no converter; otherwise the canvas bounds the
        /// converter reports.
        /// </summary>
        private static RectangleF GetCanvasBox(IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF r = new RectangleF();
            if (imageSpaceConverter != null)
            {
                int left, top, width, height;
                imageSpaceConverter.GetCanvas(out left, out top, out width, out height);
                r = new RectangleF(left, top, width, height);
            }

            return r;
        }

        
        #endregion

        #region Data
        #endregion
    }
}
