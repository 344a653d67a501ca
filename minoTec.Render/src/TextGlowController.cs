/*
 * Draws a glow behind a shape's text from a cached bitmap that GlowCreator produces, along with
 * the margins the glow extends past the shape in image space. DrawGlow builds the bitmap only when
 * none is cached. After the shape or its style changes, UpdateGlow or Clear must be called, or the
 * old bitmap keeps being drawn. Each draw maps the shape's upper-left corner, the margins and the
 * bitmap size into view coordinates, and turns the drawing about the shape's center when the shape
 * is rotated. Clear or Dispose releases the bitmap; the finalizer only marks the object disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Encapsulate the text glow functions.
    /// </summary>
    public class TextGlowController : IDisposable
    {
        /// <summary>
        /// The cached glow bitmap. It is null until the first DrawGlow or UpdateGlow, and again
        /// after Clear.
        /// </summary>
        private Bitmap _bmp;
        private bool _disposed;
        private GlowCreator _glowCreator;

        /// <summary>
        /// The value is in image space coordinate
        /// </summary>
        private double _xMarginGlowBitmap;

        /// <summary>
        /// The value is in image space coordinate
        /// </summary>
        private double _yMarginGlowBitmap;

        public TextGlowController()
        {
            _glowCreator = new GlowCreator();
        }

        ~TextGlowController()
        {
            // Passing false means the managed Bitmap is not touched during finalization.
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    Clear();
                }

                _disposed = true;
            }
        }

        public void DrawGlow(Graphics g, Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            DrawGlow(g, shape, shape.StyleSettings, imageSpaceConverter);
        }

        public void DrawGlow(Graphics g, Shape shape, StyleSettings styleSettings, IImageSpaceConverter imageSpaceConverter)
        {
            // styleSettings is used only when the bitmap is created here. Once a bitmap is cached,
            // later calls with other settings draw the cached one.
            if (_bmp == null)
            {
                UpdateGlow(shape, styleSettings);
            }

            var r = CalcGlowBitmapSizeInViewCoord(shape, imageSpaceConverter);

            if (shape.InRotation)
            {
                DrawGlowBitmapWithRotation(g, r, shape, imageSpaceConverter);
            }
            else
            {
                DrawGlowBitmap(g, r);
            }
        }

        public void UpdateGlow(Shape shape, StyleSettings styleSettings)
        {
            // The old bitmap is disposed before it is replaced, and the margins are written
            // together with the new bitmap through the out parameters.
            Clear();
            _bmp = _glowCreator.CreateTextGlowBitmap(shape, styleSettings, out _xMarginGlowBitmap, out _yMarginGlowBitmap);
        }

        public void Clear()
        {
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
        }

        /// <summary>
        /// Calc the size of the glow bitmap (which contains glow effect margins) in view coord.
        /// </summary>
        private RectangleF CalcGlowBitmapSizeInViewCoord(Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            // The rectangle's top-left is the shape's upper-left in view coordinates, moved up and
            // left by the converted margins. The bitmap's pixel width and height are treated as
            // image-space distances, so it is scaled by the same mapping as the shape.
            var r = shape.Extent;
            double xMargin = imageSpaceConverter.DistanceImageToView(_xMarginGlowBitmap);
            double yMargin = imageSpaceConverter.DistanceImageToView(_yMarginGlowBitmap);
            // convert the upper left point of the shape to view coord
            var ptUpperLeft = new PointF(r.X, r.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptUpperLeft);
            double x = ptUpperLeft.X - xMargin;
            double y = ptUpperLeft.Y - yMargin;

            double width = imageSpaceConverter.DistanceImageToView(_bmp.Width);
            double height = imageSpaceConverter.DistanceImageToView(_bmp.Height);
            return new RectangleF((float)x, (float)y, (float)width, (float)height);
        }

        private void DrawGlowBitmapWithRotation(Graphics g, RectangleF r, Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            // ResetTransform discards any transform already on g, so only the translation and
            // rotation set here place the glow. Restoring the saved state in finally returns the
            // caller's transform even if drawing throws.
            GraphicsState gs = g.Save();
            try
            {
                PointF ptCenter = CalcGlowCenterInViewCoord(shape, imageSpaceConverter);
                g.ResetTransform();

                g.TranslateTransform(ptCenter.X, ptCenter.Y);
                // RotateTransform takes degrees. The turn is about the glow center because the
                // origin was moved there first.
                g.RotateTransform((float)shape.Rotation);

                // calc the relative rect
                UtilGraphic.RelateToPoint(ref r, ptCenter);
                // r now holds coordinates relative to the center, which is the new origin, so the
                // bitmap is drawn around it and rotated with it.
                DrawGlowBitmap(g, r);
            }
            finally
            {
                g.Restore(gs);
            }
        }

        private void DrawGlowBitmap(Graphics g, RectangleF r)
        {
            // DrawImage stretches the bitmap to fill r.
            g.DrawImage(_bmp, r);
        }

        private PointF CalcGlowCenterInViewCoord(Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            var result = new PointF(shape.Center.X, shape.Center.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref result);
            return result;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Once Dispose(true) has released the bitmap, the finalizer has nothing left to do, so
            // it is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
