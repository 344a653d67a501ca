/*
 * Plain holder of zoom parameters: a zoom factor, an X and Y position and a flag. Each is a
 * get/set property with no validation.
 */
namespace minoTec.Interface
{
    public class ZoomOptions
    {
        private int _xMouse;
        private int _yMouse;
        private bool _centerAtMousePosition;
        /// <summary>
        /// Starts at 1.0, while the position fields start at 0 and the flag at false.
        /// </summary>
        private float _zoomFactor = 1.0f;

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

        /// <summary>
        /// Backed by _xMouse, just as CenterAtY is backed by _yMouse; the values are stored exactly
        /// as the caller supplies them.
        /// </summary>
        public int CenterAtX
        {
            get
            {
                return _xMouse;
            }
            set
            {
                _xMouse = value;
            }
        }

        public int CenterAtY
        {
            get
            {
                return _yMouse;
            }
            set
            {
                _yMouse = value;
            }
        }

        /// <summary>
        /// Public name differs from its backing field _centerAtMousePosition.
        /// </summary>
        public bool ZoomToCenter
        {
            get
            {
                return _centerAtMousePosition;
            }
            set
            {
                _centerAtMousePosition = value;
            }
        }
    }
}
