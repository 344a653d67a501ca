/*
 * Event data for a zoom update: the factor plus full-extent and empty flags, all settable after
 * construction.
 */
using System;

namespace minoTec.Interface
{
    public class ZoomUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// All three fields keep their defaults of 0, false and false until set.
        /// </summary>
        private float _zoomFactor;
        private bool _isFullExtent;
        private bool _isEmpty;

        public float ZoomFactor
        {
            get
            {
                return _zoomFactor;
            }
            set
            {
                _zoomFactor = value;
            }
        }

        public bool IsFullExtent
        {
            get
            {
                return _isFullExtent;
            }
            set
            {
                _isFullExtent = value;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return _isEmpty;
            }
            set
            {
                _isEmpty = value;
            }
        }
    }
}
