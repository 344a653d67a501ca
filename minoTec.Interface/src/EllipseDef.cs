/*
 * Describes an ellipse by its center and two axis lengths, stored as doubles. The axis setters
 * raise negative values to 0, but the constructors and CopyFrom assign the fields directly, so a
 * negative axis passed there is kept.
 */
using System.Drawing;
/**********************************************************************
 * This file contains the implementation of the class 
 * EllipseDef
 *  
 * **********************************************************************/
namespace minoTec.Interface
{
    public class EllipseDef
    {
        double _xCenter;

        public double XCenter
        {
            get { return _xCenter; }
            set { _xCenter = value; }
        }

        double _yCenter;

        public double YCenter
        {
            get { return _yCenter; }
            set { _yCenter = value; }
        }

        /// <summary>
        /// The getter narrows both coordinates to float, so large or very precise centers lose
        /// digits. The setter widens them back without change.
        /// </summary>
        public PointF Center
        {
            get { return new PointF((float)_xCenter, (float)_yCenter); }
            set 
            {
                _xCenter = value.X;
                _yCenter = value.Y;
            }
        }

        double _axisA;

        public double AxisA
        {
            get { return _axisA; }
            set 
            {
                // The value is stored first and then corrected: -2.5 ends as 0.0, while 3.0 stays
                // 3.0.
                _axisA = value;
                if (_axisA < 0.0)
                    _axisA = 0.0;
            }
        }

        double _axisB;

        public double AxisB
        {
            get { return _axisB; }
            set 
            {
                _axisB = value;
                if (_axisB < 0.0)
                    _axisB = 0.0;
            }
        }

        /// <summary>
        /// Defaults to a unit circle at the origin.
        /// </summary>
        public EllipseDef()
            : base()
        {
            _xCenter = 0.0;
            _yCenter = 0.0;
            _axisA = 1.0;
            _axisB = 1.0;
        }

        /// <summary>
        /// Circle case: both axes take the same radius.
        /// </summary>
        public EllipseDef(double x, double y, double radius)
        {
            _xCenter = x;
            _yCenter = y;
            _axisA = radius;
            _axisB = radius;
        }

        public EllipseDef(double x, double y, double axisA, double axisB)
        {
            _xCenter = x;
            _yCenter = y;
            _axisA = axisA;
            _axisB = axisB;
        }

        /// <summary>
        /// Null data leaves the ellipse unchanged.
        /// </summary>
        public void CopyFrom(EllipseDef data)
        {
            if (data != null)
            {
                _xCenter = data.XCenter;
                _yCenter = data.YCenter;
                _axisA = data.AxisA;
                _axisB = data.AxisB;
            }
        }
    }
}
