/*
 * Keeps a checkerboard bitmap together with the settings it was built from. UpdateBitmap rebuilds
 * the bitmap only when there is none yet or the settings differ, so the Bitmap property stays null
 * until UpdateBitmap is first called. The object owns the bitmap and disposes it in Dispose(true).
 */
using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Generate checkboard pattern bitmap
    /// </summary>
    public class CheckerboardBitmap : IDisposable
    {
        #region Bitmap
        public Bitmap Bitmap
        {
            get { return _bmp; }
        }
        #endregion

        #region IDispose interface
        ~CheckerboardBitmap()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_bmp != null)
                    {
                        _bmp.Dispose();
                        _bmp = null;
                    }
                }

                _disposed = true;
            }
        }
        #endregion

        #region Variables
        CheckerboardSettings _data;
        Bitmap _bmp;
        bool _disposed;
        #endregion

        #region Constructor
        public CheckerboardBitmap()
        {
            _data = new CheckerboardSettings();
        }
        #endregion

        #region Update
        public void UpdateBitmap(CheckerboardSettings data)
        {
            // A null settings object leaves the current bitmap unchanged.
            if (data == null)
                return;
            
            //Check if we need to re-calc bitmap
            if (_bmp == null || !_data.Equals(data))
            {
                // The settings are stored before the build, so the next call compares against the
                // settings of this bitmap.
                _data.CopyFrom(data);
                _bmp = UtilCheckboard.CreateBitmap(_data);
            }
        }
        #endregion
        
        #region Dispose method
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
