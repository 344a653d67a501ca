/*
 * Event arguments that carry one integer Rectangle region. The constructor fills it, and handlers
 * can replace it through Region.
 */
using System;
using System.Drawing;

namespace minoTec.Editor
{
    public class CopyImageRegionEventArgs : EventArgs
    {
        private Rectangle _r;
        public Rectangle Region
        {
            get
            {
                return _r;
            }
            set
            {
                _r = value;
            }
        }

        public CopyImageRegionEventArgs(Rectangle r)
        {
            _r = r;
        }
    }
}
