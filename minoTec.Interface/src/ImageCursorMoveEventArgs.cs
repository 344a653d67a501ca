/*
 * Event data for a cursor move over an image, carrying the canvas x and y positions and a flag
 * telling whether the point lies outside the boundary. The constructor sets all three, and all
 * three stay writable.
 */
using System;

namespace minoTec.Interface
{
    public class ImageCursorMoveEventArgs : EventArgs
    {
        private int _xCanvas;
        private int _yCanvas;
        private bool _isOutOfBoundary;

        //constructor
        public ImageCursorMoveEventArgs(int xCanvas, int yCanvas, bool isOutOfBoundary)
        {
            _xCanvas = xCanvas;
            _yCanvas = yCanvas;
            _isOutOfBoundary = isOutOfBoundary;
        }

        public int XCanvas
        {
            get { return _xCanvas; }
            set { _xCanvas = value; }
        }

        public int YCanvas
        {
            get { return _yCanvas; }
            set { _yCanvas = value; }
        }

        public bool IsOutOfBoundary
        {
            get { return _isOutOfBoundary; }
            set { _isOutOfBoundary = value; }
        }
    }

}
