/*
 * Holds a shape's position, size and rotation as doubles. The width and height setters store a
 * negative value as 0, and the rotation setter passes the value through UtilValueRange.ClampAngle.
 * CopyFrom assigns through the setters, so these rules apply to copied values as well.
 */
namespace minoTec.Interface
{
    public class ShapeSpatialData
    {
        private double _x;
        private double _y;
        private double _width;
        private double _height;
        private double _rotation;
        #region properties
        public double X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        public double Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        public double Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                // A negative width is stored as 0. For example, -1.5 becomes 0.
                if (_width < 0)
                    _width = 0;
            }
        }

        public double Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                // A negative height is stored as 0, the same as Width.
                if (_height < 0)
                    _height = 0;
            }
        }

        public double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
                // The value is stored first and then adjusted in place by ClampAngle.
                UtilValueRange.ClampAngle(ref _rotation);
            }
        }
        #endregion

        /// <summary>
        /// A null source is ignored. The values go through the setters, so the size and angle rules
        /// apply again.
        /// </summary>
        public void CopyFrom(ShapeSpatialData data)
        {
            if (data != null)
            {
                X  = data.X;
                Y  = data.Y;
                Width  = data.Width;
                Height = data.Height;
                Rotation = data.Rotation;
            }
        }
    }
}
