/*
 * Caches a glow bitmap for a shape and paints it into the view around the shape. The bitmap is
 * built by GlowCreator the first time it is drawn or when UpdateGlow is called. Along with it come
 * the image-space margins by which the glow extends beyond the shape's extent. DrawGlow converts
 * the extent origin, the margins and the bitmap size into view coordinates, and rotates about the
 * shape center when the shape is in rotation. Because DrawGlow reuses the cached bitmap, a shape
 * change needs UpdateGlow, or Clear, to take effect.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeGlowController : System.IDisposable
    {
        /// <summary>
        /// Owned by this controller. A null value means the glow has not been built yet or has been
        /// cleared.
        /// </summary>
        private Bitmap _bmp;
        private bool _disposed;
        private GlowCreator _glowCreator;
        /// <summary>
        /// Distances in image space from the glow bitmap's edge to the shape's extent. They are
        /// filled through the out parameters of CreateShapeGlowBitmap.
        /// </summary>
        private double _xMarginGlowBitmap;
        private double _yMarginGlowBitmap;

        ///   ShapeGlowController class.
        public ShapeGlowController()
        {
            _glowCreator = new GlowCreator();
        }

        ///   <summary>
        ///   Destructor (finalizer).
        ///   </summary>
        ~ShapeGlowController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Clear runs only when disposing is true. On the finalizer path, the managed Bitmap is not
        /// touched.
        /// </summary>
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
            // The bitmap is built lazily. Later calls reuse it until UpdateGlow or Clear replaces
            // it.
            if (_bmp == null)
            {
                this.UpdateGlow(shape);
            }

            RectangleF r = this.CalcGlowBitmapSizeInViewCoord(shape, imageSpaceConverter);

            if (shape.InRotation)
            {
                this.DrawGlowBitmapWithRotation(g, r, shape, imageSpaceConverter);
            }
            else
            {
                this.DrawGlowBitmap(g, r);
            }
        }

        public void UpdateGlow(Shape shape)
        {
            this.Clear();
            _bmp = _glowCreator.CreateShapeGlowBitmap(shape, out _xMarginGlowBitmap, out _yMarginGlowBitmap);
        }

        public void Clear()
        {
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
        }

        private RectangleF CalcGlowBitmapSizeInViewCoord(Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF extentRF = shape.Extent;
            double xMarginGlowBitmap = imageSpaceConverter.DistanceImageToView(_xMarginGlowBitmap);
            double yMarginGlowBitmap = imageSpaceConverter.DistanceImageToView(_yMarginGlowBitmap);

            PointF startPoint = new PointF(extentRF.X, extentRF.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref startPoint);

            // The rectangle starts left of and above the extent origin by the margins. For
            // example, if the extent origin maps to view (100, 50) and the margins convert to 20
            // and 15, the rectangle starts at (80, 35).
            double x = startPoint.X - xMarginGlowBitmap;
            double y = startPoint.Y - yMarginGlowBitmap;
            double width = imageSpaceConverter.DistanceImageToView(_bmp.Width);
            double height = imageSpaceConverter.DistanceImageToView(_bmp.Height);
            return new RectangleF((float)x, (float)y, (float)width, (float)height);
        }

        private void DrawGlowBitmapWithRotation(Graphics g, RectangleF r, Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            // The state is restored in finally, so the caller's transform comes back even if
            // drawing throws.
            GraphicsState state = g.Save();
            try
            {
                PointF rotatePoint = CalcGlowCenterInViewCoord(shape, imageSpaceConverter);
                // Any existing transform is dropped and the origin is moved to the shape center
                // before rotating. r is then made relative to that same point so that it lands in
                // place under the new origin.
                g.ResetTransform();
                g.TranslateTransform(rotatePoint.X, rotatePoint.Y);
                g.RotateTransform((float)shape.Rotation);
                UtilGraphic.RelateToPoint(ref r, rotatePoint);

                DrawGlowBitmap(g, r);
            }
            finally
            {
                g.Restore(state);
            }
        }

        private void DrawGlowBitmap(Graphics g, RectangleF r)
        {
            g.DrawImage(_bmp, r);
        }

        private PointF CalcGlowCenterInViewCoord(Shape shape, IImageSpaceConverter imageSpaceConverter)
        {
            PointF center = new PointF(shape.Center.X, shape.Center.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            return center;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources
            Dispose(true);

            // Tell the garbage collector that the object doesn't require any
            // cleanup when collected since Dispose was called explicitly.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
