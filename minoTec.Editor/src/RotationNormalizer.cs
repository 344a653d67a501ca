/*
 * Snaps angles to the nearest multiple of 15 degrees, either as a plain angle or by moving a
 * line's end point around its fixed start. One shared instance is created lazily under a lock.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>Normalize rotation for
    /// 1. Rotation angle within +/- 7.5 degree will be snapped at every 15 degree.
    /// </summary>
    public class RotationNormalizer
    {
        public static RotationNormalizer GetInstance()
        {
            // The lock is taken on every call, so only one instance is ever created even with
            // several threads.
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new RotationNormalizer();
                }
            }

            return _instance;
        }

        private RotationNormalizer()
        {
            // Initialize the list of standard angle
            this._range = 7.5;
            this._vStandardRotation = new List<double>();
            this._vStandardRotation.Add(0);
            this._vStandardRotation.Add(15);
            this._vStandardRotation.Add(30);
            this._vStandardRotation.Add(45);
            this._vStandardRotation.Add(60);
            this._vStandardRotation.Add(75);
            this._vStandardRotation.Add(90);
            this._vStandardRotation.Add(105);
            this._vStandardRotation.Add(120);
            this._vStandardRotation.Add(135);
            this._vStandardRotation.Add(150);
            this._vStandardRotation.Add(165);
            this._vStandardRotation.Add(180);
            this._vStandardRotation.Add(195);
            this._vStandardRotation.Add(210);
            this._vStandardRotation.Add(225);
            this._vStandardRotation.Add(240);
            this._vStandardRotation.Add(255);
            this._vStandardRotation.Add(270);
            this._vStandardRotation.Add(285);
            this._vStandardRotation.Add(300);
            this._vStandardRotation.Add(315);
            this._vStandardRotation.Add(330);
            this._vStandardRotation.Add(345);
        }

        /// <summary>Normalize rotation
        /// </summary>
        public double NormalizeRotation(double rotation)
        {
            // Constrain angle in [0..360].
            UtilValueRange.ClampAngle(ref rotation);

            // Normalize. Find min from stored value
            int count = this._vStandardRotation.Count;
            // The list is searched from 0 upward and the first match wins, so a value exactly
            // between two entries such as 7.5 snaps to the lower one, 0. A value of 22 snaps to
            // 15.
            for (int i = 0; i < count; i++)
            {
                double val = this._vStandardRotation[i];
                if (rotation >= val - this._range && rotation <= val + this._range)
                {
                    // Snap to standard value
                    return val;
                }
            }

            // Reached only above 352.5 degrees, for example 355, which snaps to 0, the same
            // direction as 360.
            return 0;
        }

        /// <summary>Normalize arrow
        /// </summary>
        public void NormalizeRotation(float x0, float y0, ref float x1, ref float y1)
        {
            // 1. Calc original rotation
            double rotation = UtilGraphic.CalcLineAngleDegree(x0, y0, x1, y1);

            // 2. Normalize rotation
            rotation = this.NormalizeRotation(rotation);

            // 3. Calc original distance
            double distance = UtilGraphic.CalcDistance(x0, y0, x1, y1);

            // 4. Calc new position
            UtilGraphic.CalcPointWithAngleAndDistance(x0, y0, rotation + 90.0, distance, out x1, out y1);
        }

        /// <summary>
        /// Wraps the float version for integer points.
        /// </summary>
        public void NormalizeRotation(int x0, int y0, ref int x1, ref int y1)
        {
            float x = x1;
            float y = y1;
            this.NormalizeRotation((float)x0, (float)y0, ref x, ref y);
            // Adding 0.5 before truncating rounds non-negative results to the nearest whole
            // number, so 12.6 becomes 13.
            x1 = (int)(x + 0.5);
            y1 = (int)(y + 0.5);
        }

        private List<double> _vStandardRotation;
        private double _range;

        private static RotationNormalizer _instance = null;
        private static object s_syncObject = new object();
    }
}
