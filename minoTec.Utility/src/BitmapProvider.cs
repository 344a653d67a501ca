/*
 * Holds a single Bitmap and exposes its size and pixels through IBitmapProvider. It owns that
 * bitmap: SetBitmap disposes the previous one and Dispose releases the current one, so callers
 * must not dispose a bitmap after handing it over.
 */
using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class BitmapProvider : IBitmapProvider, IDisposable
    {
        public Size Size
        {
            get
            {
                // With no bitmap the size is 0x0, so GetPixel throws for every coordinate.
                if (_bmp != null)
                    return _bmp.Size;
                else
                    return new Size();
            }
        }
        public Bitmap Bitmap
        {
            get { return _bmp; }
        }
        public Color GetPixel(int x, int y)
        {
            Size szBitmap = Size;
            // Valid coordinates run from 0 to size minus 1; for a 10x10 bitmap, x = 10 throws.
            if (!(x >= 0 && x < szBitmap.Width && y >= 0 && y < szBitmap.Height))
            {
                throw new ArgumentOutOfRangeException();
            }
            
            return UtilBitmap.GetPixel(_bmp, x, y);
        }
        public Color[] GetPixels(Rectangle region)
        {
            // The region is passed on without a bounds check.
            return UtilBitmap.GetBitmapPixels(_bmp, region);
        }
        public void SetBitmap(Bitmap bmp)
        {
            ReleaseResource();
            _bmp = bmp;
        }
        #region IDispose interface
        ~BitmapProvider()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    ReleaseResource();
                }

                _disposed = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Variables
        Bitmap _bmp;
        bool _disposed;
        #endregion

        #region Private methods
        private void ReleaseResource()
        {
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
        }
        #endregion
    }
}
