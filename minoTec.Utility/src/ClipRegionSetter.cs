/*
 * Replaces a Graphics object's clip with a given rectangle for the lifetime of an instance and
 * puts the previous clip back on Dispose, so it is meant for a using block around drawing code.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// When new an instance of this class, before destruct the instance will
    /// modify the specified Graphics's clipping region (g.Clip = _regionCurrent;)
    /// The origional clipping region will restore in the dispose of this instance
    /// </summary>
    public class ClipRegionSetter : IDisposable
    {
        bool _disposed = false;
        
        Graphics _graphics;
        Region _regionCurrent;
        Region _regionOrigion;


        public ClipRegionSetter( Graphics g, RectangleF rRegion )
        {
            _graphics = g;
            _regionCurrent = new Region( rRegion );

            // With a null Graphics the constructor only builds the region, and Dispose has nothing
            // to restore.
            if ( _graphics != null )
            {
                // The clip in effect before this instance is kept for Dispose.
                _regionOrigion = _graphics.Clip;
                _graphics.Clip = _regionCurrent;
            }
        }

        public ClipRegionSetter( Graphics g, Rectangle rRegion )
        {
            _graphics = g;
            _regionCurrent = new Region( rRegion );

            if ( _graphics != null )
            {
                _regionOrigion = _graphics.Clip;
                _graphics.Clip = _regionCurrent;
            }
        }

        #region IDisposable Members

        ~ClipRegionSetter()
        {
            Dispose( false );
        }

        protected virtual void Dispose( bool disposing )
        {
            if ( _disposed == true )
            {
                return;
            }

            // The finalizer path skips restoring the clip, because other managed objects such as
            // the Graphics may already be finalized.
            if ( disposing )
            {
                if ( _graphics != null )
                {
                    _graphics.Clip = _regionOrigion;
                }

                if ( _regionCurrent != null )
                {
                    _regionCurrent.Dispose();
                    _regionCurrent = null;
                }
            }

            // Once set, later Dispose calls return at the top, so the clip is restored only once.
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion
    }
}
