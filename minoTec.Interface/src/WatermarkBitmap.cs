/*
 * Owns a pre-rendered Bitmap with left and top margins and disposes that bitmap when it is
 * replaced, released or disposed. SetData releases any current bitmap before taking the new one,
 * and ReleaseResource also sets both margins back to 0.
 */
using System;
using System.Drawing;

namespace minoTec.Interface
{
    public class WatermarkBitmap : IDisposable
    {
        #region Fields

        private Bitmap _bmp;
        private double _leftMargin;
        private double _topMargin;

        private bool _disposed = false;
        #endregion

        #region Properties
        public Bitmap Bitmap
        {
            get { return _bmp; }
        }
        public double LeftMargin
        {
            get { return _leftMargin;  }
            set { _leftMargin = value; }
        }

        public double TopMargin
        {
            get { return _topMargin; }
            set { _topMargin = value; }
        }

        /// <summary>
        /// Without a bitmap this reports an empty Size of 0 by 0.
        /// </summary>
        public Size Size
        {
            get
            {
                if (_bmp != null )
                {
                    return _bmp.Size;
                }
                else return new Size();
            }
        }
        #endregion

        #region Destructor

        ~WatermarkBitmap()
        {
            Dispose(false);
        }
        #endregion

        #region Functions

        /// <summary>
        /// Only an explicit Dispose call releases the bitmap; the finalizer path passes false and
        /// just marks the object as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                ReleaseResource();
            }
            _disposed = true;
        }

        public void ReleaseResource()
        {
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
            _leftMargin = 0;
            _topMargin = 0;
        }

        /// <summary>
        /// Takes ownership of bmp, which is disposed by the next SetData, ReleaseResource or
        /// Dispose, so the caller must not dispose it.
        /// </summary>
        public void SetData(Bitmap bmp, int leftMargin, int topMargin)
        {
            // first release resource
            ReleaseResource();

            _bmp = bmp;
            LeftMargin = leftMargin;
            TopMargin = topMargin;
        }
        #endregion
        
        #region Interface Functions

        public void Dispose()
        {
            Dispose(true);
            
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
