/*
 * Carries the change in rotation angle for shapes rotated together.
 */
using minoTec.Interface;

namespace minoTec.Editor
{
    public class RotateShapeEventArgs : ShapeEventArgs
    {
        /// <summary>Rotation angle difference. [0, 360]
        /// </summary>
        public double RotationDifference
        {
            get { return this._rotationDiff; }
            set { this._rotationDiff = value; }
        }

        private double _rotationDiff;
    }
}
