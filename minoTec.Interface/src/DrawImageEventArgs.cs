/*
 * Event data for a drawing callback. The Graphics to draw on and the clip rectangle are fixed at
 * construction, while UseCurrentZoomFactor stays writable so a handler can change it.
 */
using System;
using System.Drawing;

namespace minoTec.Interface
{
    public class DrawImageEventArgs : EventArgs
    {
        Graphics _graphics;
        Rectangle _clipRectangle;

        /// <summary>
        /// The true initializer is always overwritten by the only constructor.
        /// </summary>
        bool _useCurrentZoomFactor = true;
        public bool UseCurrentZoomFactor
        {
            get { return _useCurrentZoomFactor; }
            set { _useCurrentZoomFactor = value; }
        }

        public Graphics Graphics
        {
            get { return _graphics; }
        }

        public Rectangle ClipRectangle
        {
            get { return _clipRectangle; }
        }

        public DrawImageEventArgs(Graphics g, Rectangle clipRectangle, bool bUseCurrentZoomFactor)
        {
            _graphics = g;
            _clipRectangle = clipRectangle;
            _useCurrentZoomFactor = bUseCurrentZoomFactor;
        }
    }
}
