using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Builds blurred bitmaps from regions of the picture.
    /// </summary>
    class BlurBitmapGenerator
    {
        /// <summary>
        /// Creates the blur bitmap.
        /// </summary>
        public static Bitmap CreateBitmapForBlurRegion(IPicBox picBox, IShape shape,
            GaussianFilter filter, int blurValue)
        {
            if (picBox == null || shape == null)
                return null;

            // The capture region covers the rotated shape and is grown to the filter's minimum
            // size.
            Rectangle rToCapture = CalcSourceBitmapRegion(shape.BodyBox, shape.Rotation, filter, blurValue);

            int h = rToCapture.Height;
            int w = rToCapture.Width;

            // gets the pixles for specified rectangle in the original image .
            Color[] pixels = picBox.GetPixels(rToCapture);

            // A short or missing pixel array gives null rather than a wrong-sized bitmap.
            if (pixels == null || pixels.Length != w * h)
                return null;

            // processes the pixels with the gaussian filter
            UtilFilters.ProcessPixels(filter, w, h, pixels);

            // creates the bitmap based on the pixels.

            return UtilBitmap.CreateBitmapFromPixels(w, h, pixels);
        }


        /// <summary>
        /// Calculates the source bitmap region.
        /// </summary>
        /// <param name="rRegion">The rectangle.</param>
        /// <param name="rotation">The rotation angle.</param>
        /// <param name="filter">The applied filter.</param>
        /// <param name="blurValue">The blur value.</param>
        /// <returns>The result region.</returns>
        public static Rectangle CalcSourceBitmapRegion(RectangleF rRegion, double rotation, GaussianFilter filter, int blurValue)
        {
            Rectangle rToCapture = Rectangle.Round(UtilShape.CalcRectangleExtent(rRegion, rotation));

            // The mask spans blurValue pixels on each side plus the center, so a blurValue of 3
            // gives a mask of 7.
            int nblurMask = blurValue * 2 + 1;
            int nSize = filter.CalcSuggestedImageSize(nblurMask);

            // Only width and height grow; the top-left corner stays put, so the region extends
            // right and down.
            if (rToCapture.Width < nSize)
                rToCapture.Width = nSize;

            if (rToCapture.Height < nSize)
                rToCapture.Height = nSize;

            return rToCapture;
        }
    }
}
