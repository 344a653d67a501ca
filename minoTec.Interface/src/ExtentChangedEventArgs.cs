/*
 * Event data reporting a new extent as a float rectangle, with a flag telling whether it is the
 * full extent. Both values are set by the constructor and stay writable afterwards.
 */
using System;
using System.Drawing;

/**********************************************************
 * This file contain the implementation of the class
 * ExtentChangedEventArgs
 **********************************************************/
namespace minoTec.Interface
{
    public class ExtentChangedEventArgs : EventArgs
    {
        bool _isFullExtent;

        public bool IsFullExtent
        {
            get { return _isFullExtent; }
            set { _isFullExtent = value; }
        }

        RectangleF _extent;

        public RectangleF Extent
        {
            get { return _extent; }
            set { _extent = value; }
        }

        public ExtentChangedEventArgs(bool fullExtent, RectangleF extent)
            : base()
        {
            _isFullExtent = fullExtent;
            _extent = extent;
        }
    }
}
