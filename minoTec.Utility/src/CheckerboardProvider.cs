/*
 * Provides one process-wide instance that lazily builds and caches a checkerboard bitmap from its
 * settings. Reading Bitmap builds it when none exists. UpdateData only records the settings while
 * no bitmap exists, and rebuilds at once when a bitmap exists and the settings differ.
 * ReleaseResources disposes the bitmap, so the next read builds it again. Only GetInstance takes
 * the lock; reads and updates of the bitmap do not.
 */
using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Implement singleton pattern, to generate checkboard pattern bitmap
    /// To avoid idle drawing, pls create a background thread to call this object to generate bitmap
    /// </summary>
    public class CheckerboardProvider
    {
        #region Bitmap
        public Bitmap Bitmap
        {
            get
            {
                if (_bmp == null)
                {
                    _bmp = UtilCheckboard.CreateBitmap(_data);
                }
                    
                return _bmp;
            }
        }
        #endregion

        #region Constructor and Destructor
        public static CheckerboardProvider GetInstance()
        {
            // The lock ensures that concurrent first calls create only one instance.
            lock (_objSync)
            {
                if (_instance == null)
                {
                    _instance = new CheckerboardProvider();
                }
            }
            return _instance;
        }
        private CheckerboardProvider()
        {
            _data = new CheckerboardSettings();
        }
        #endregion

        #region Variables
        CheckerboardSettings _data;
        Bitmap _bmp;
        static CheckerboardProvider _instance;
        #endregion

        #region Release resources
        public void ReleaseResources()
        {
            // The bitmap is disposed, so callers must not keep a reference from an earlier Bitmap
            // read.
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
        }
        #endregion

        #region Update
        public void UpdateData(CheckerboardSettings data)
        {
            if (_bmp == null)
            {
                // With no bitmap yet, only the settings are stored; the bitmap is built from them
                // on the next read of Bitmap.
                _data.CopyFrom(data);
            }
            else
            {
                if (!_data.Equals(data))
                {
                    _data.CopyFrom(data);
                    _bmp = UtilCheckboard.CreateBitmap(_data);
                }
            }
        }
        /// <summary>
        /// Static and set before GetInstance first runs, so it can guard creation of the instance.
        /// </summary>
        private static object _objSync = new object();
        #endregion
    }
}
