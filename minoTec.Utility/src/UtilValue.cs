using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Implement utilities related to the general value
    /// </summary>
    public class UtilValue
    {
        // Define default decimal to display coordinates
        private const int DefaultPrecisionLatLong = 8;

        /// <summary>
        /// Verify whether two double values are identical within a precision
        /// </summary>
        public static bool DoubleValueIdentical(double f1, double f2)
        {
            // An absolute tolerance of 1e-15 is only useful for values near zero; for large values
            // it amounts to an exact compare.
            return Math.Abs(f1 - f2) < Constants.VerySmallValue;
        }

        /// <summary>
        /// Verify whether a double value is 0, such that it's less than 0.000000000000001
        /// </summary>
        public static bool IsZero(double f)
        {
            return Math.Abs(f) < Constants.VerySmallValue;
        }

        /// <summary>
        /// Verify whether two PointF are identical by compare their x and y coordinates separately
        /// </summary>
        public static bool PointsIdentical(PointF pt1, PointF pt2)
        {
            return (DoubleValueIdentical(pt1.X, pt2.X) && DoubleValueIdentical(pt1.Y, pt2.Y));
        }

        /// <summary>
        /// Verify whether a double value can be casted to int32 without losing any content of the double value without overflow
        /// </summary>
        public static bool IsInt32(double value)
        {
            // The range is checked after the cast, so NaN and out-of-range values are only turned
            // down by the range test.
            return (value == (int)value && value >= int.MinValue && value <= int.MaxValue);
        }

        /// <summary>
        /// Swap two values
        /// </summary>
        public static void SwapValue<T>(ref T t0, ref T t1)
        {
            T oldT0 = t0;
            t0 = t1;
            t1 = oldT0;
        }

        /// <summary>
        /// Normalize the value of rotation (in degrees)
        /// </summary>
        public static double NormalizeRotation(double rotation)
        {
            // The C# remainder keeps the sign of the dividend, so negative input needs the +360.
            // Example: -90 % 360 = -90, which becomes 270. The result lies in [0, 360).
            rotation %= 360;
            if (rotation < 0)
            {
                rotation += 360;
            }

            return rotation;
        }

        /// <summary>
        /// Determine rotation type of a value
        /// </summary>
        public static RotationType DetermineRotationType(double rotation)
        {
            rotation = NormalizeRotation(rotation);

            // Up direction is the start of rotation since the 0 degree correpsonds to Up
            if (DoubleValueIdentical(rotation, 0) || DoubleValueIdentical(rotation, 360))
            {
                return RotationType.None;
            }
            else if (DoubleValueIdentical(rotation, 90))
            {
                return RotationType.Rotate90;
            }
            else if (DoubleValueIdentical(rotation, 180))
            {
                return RotationType.Rotate180;
            }
            else if (DoubleValueIdentical(rotation, 270))
            {
                return RotationType.Rotate270;
            }
                
            return RotationType.Arbitrary;
        }

        /// <summary>
        /// Calculate number of digits for a integer
        /// </summary>
        public static int CalcDigitsForInt (int num)
        {
            if (num < 0)
            {
                // Use the absolute once to avoid extra digit from "-" sign.
                num = -num;
            }

            if (num == 0)
            {
                return 1;
            }

            int nCnt = 0;
            while (num > 0)
            {
                num /= 10;
                ++nCnt;
            }

            return nCnt;
        }

        /// <summary>
        /// Calculate number of digits for a long
        /// </summary>
        public static int CalcDigitsForLong(long num)
        {
            if (num < 0)
            {
                // Use the absolute once to avoid extra digit from "-" sign.
                num = -num;
            }

            if (num == 0)
            {
                return 1;
            }

            int nCnt = 0;
            while (num > 0)
            {
                num /= 10;
                ++nCnt;
            }

            return nCnt;
        }

        /// <summary>
        /// Get a string presenting latitude or longitude in decimal, for example, 43.667, 79.2444
        /// </summary>
        public static string GetStringDMSInDecimalFormat( MeasureDMS data, int nDecimal = DefaultPrecisionLatLong)
        {
            if (data is null)
            {
                // A null value gives an empty string rather than a formatted number.
                return "";
            }

            return UtilConverter.ToString(data.GetValue(), nDecimal);
        }

        /// <summary>
        /// Get value by decimal of a fraction data
        /// </summary>
        public static string GetDoubleValue(Fraction data, int nDecimal = 2)
        {
            if (data is null)
            {
                return "";
            }

            return UtilConverter.ToString(data.SignedDoubleValue, nDecimal);
        }
    }
}
