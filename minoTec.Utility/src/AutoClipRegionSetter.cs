/*
 * Narrows a Graphics clip to a path or a rectangle on construction and puts the saved clip back on
 * Dispose, for use in a using block. The path given to either path constructor is disposed at
 * cleanup unless the three-argument constructor passes false. Cleanup runs only from Dispose, not
 * from the finalizer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace minoTec.Utility
{
    public class AutoClipRegionSetter : IDisposable
    {
        #region Constructor
        public AutoClipRegionSetter(Graphics g, GraphicsPath gp)
        {
            _graphics = g;
            _gp = gp;

            SetUp(_gp);
        }
        public AutoClipRegionSetter(Graphics g, GraphicsPath gp, bool disposeGrpahicsPath)
        {
            _graphics = g;
            _gp = gp;
            _disposeGraphicsPath = disposeGrpahicsPath;

            SetUp(_gp);
        }
        public AutoClipRegionSetter(Graphics g, RectangleF r)
        {
            _graphics = g;
            SetUp(r);
        }
        #endregion

        #region Dispose methods
        ~AutoClipRegionSetter()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    CleanUp();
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
        Graphics _graphics;
        GraphicsPath _gp;
        Region _regPrevious;
        bool _disposed;
        /// <summary>
        /// Defaults to true, so the two-argument path constructor also disposes the caller's path.
        /// </summary>
        bool _disposeGraphicsPath = true;
        #endregion

        #region SetUp and CleanUp method
        void SetUp(GraphicsPath gp)
        {
            // With no Graphics, nothing is saved or changed, and cleanup only disposes the path.
            if (_graphics == null)
                return;

            _regPrevious = _graphics.Clip;
            // A null path keeps the clip as it was, but it is still saved and later restored.
            if (gp != null)
            {
                _graphics.SetClip(gp);
            }
        }
        void SetUp(RectangleF r)
        {
            if (_graphics == null)
                return;

            _regPrevious = _graphics.Clip;
            _graphics.SetClip(r);
        }
        void CleanUp()
        {
            if (_graphics != null)
            {
                // Restores the clip saved in SetUp.
                _graphics.Clip = _regPrevious;
            }
            if (_disposeGraphicsPath)
            {
                if (_gp != null)
                {
                    _gp.Dispose();
                    _gp = null;
                }
            }
        }
        #endregion
    }
}
