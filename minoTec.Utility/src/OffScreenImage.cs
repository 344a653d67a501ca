/*
 * Keeps a reusable off-screen 32-bit ARGB bitmap and a Graphics that draws into it, rebuilding
 * both whenever UpdateSize receives a different size. Quality and compositing settings are copied
 * onto the Graphics only when it is rebuilt. Disposal follows the standard dispose pattern, with a
 * finalizer as a fallback.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using minoTec.Native;

namespace minoTec.Utility
{
    public class OffScreenImage : IDisposable
    {
        private Bitmap _bmpOffscreen;
        private Graphics _gOffScreen;
        private bool _isHighQuality = true;
        /// <summary>
        /// SourceCopy by default, so drawing replaces destination pixels, alpha included, instead
        /// of blending over them.
        /// </summary>
        private CompositingMode _compositingMode = CompositingMode.SourceCopy;
        private bool _disposed = false;
        private Size _size;

        public Bitmap Bitmap
        {
            get { return _bmpOffscreen; }
        }
        public Graphics Graphics
        {
            get { return _gOffScreen; }
        }

        /// <summary>
        /// Takes effect only at the next rebuild in UpdateSize; changing it afterwards leaves the
        /// current Graphics as it is. CompositingMode behaves the same way.
        /// </summary>
        public bool HighQuality
        {
            get { return _isHighQuality; }
            set { _isHighQuality = value; }
        }

        public CompositingMode CompositingMode
        {
            get { return _compositingMode; }
            set { _compositingMode = value; }
        }

        /// <summary>
        /// Passes false, which only marks the object disposed. The bitmap and Graphics are released
        /// only through Dispose().
        /// </summary>
        ~OffScreenImage()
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

        private void ReleaseResource()
        {
            if (_bmpOffscreen != null)
            {
                _bmpOffscreen.Dispose();
                _bmpOffscreen = null;
            }

            if (_gOffScreen != null)
            {
                _gOffScreen.Dispose();
                _gOffScreen = null;
            }
        }

        /// <summary>
        /// Skips the rebuild when a bitmap already exists at the same width and height. Otherwise
        /// the old bitmap and Graphics are disposed and new ones created, so references taken
        /// earlier from Bitmap or Graphics must not be used after a size change.
        /// </summary>
        public void UpdateSize(Size size)
        {
            if (_bmpOffscreen != null && size.Width == _size.Width && size.Height == _size.Height)
                return;

            _size = size;
            SetupOffScreenImage();
        }

        private void SetupOffScreenImage()
        {
            ReleaseResource();

            _bmpOffscreen = new Bitmap(_size.Width, _size.Height, PixelFormat.Format32bppArgb);
            _gOffScreen = Graphics.FromImage(_bmpOffscreen);

            if (_isHighQuality)
            {
                _gOffScreen.SmoothingMode = SmoothingMode.HighQuality;
                _gOffScreen.InterpolationMode = InterpolationMode.HighQualityBicubic;
            }
            else
            {
                _gOffScreen.SmoothingMode = SmoothingMode.None;
                _gOffScreen.InterpolationMode = InterpolationMode.NearestNeighbor;
            }

            _gOffScreen.CompositingMode = _compositingMode;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
