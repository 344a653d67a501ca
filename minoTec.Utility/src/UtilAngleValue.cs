using System;

namespace minoTec.Utility
{
    /// <summary>
    /// Angles are in degrees and are compared only after being brought into [0, 360).
    /// </summary>
    public class UtilAngleValue
    {
        /// <summary>
        /// Checks if the angle1 and angle2 are very close(+1e-05 precision).
        /// </summary>
        /// <param name="angle1">The angle1.</param>
        /// <param name="angle2">The angle2.</param>
        public static bool AreAngleVeryClose(double angle1, double angle2)
        {
            angle1 = NormalizeRotation(angle1);
            angle2 = NormalizeRotation(angle2);
            // Normalizing first means 359.999999 and -0.000001 match, but 0 and 359.99999 do not,
            // because no wrap-around check is made.
            return Math.Abs(angle1 - angle2) < 1e-5;
        }
        /// <summary>
        /// Normalize the rotation into [0,360)
        /// </summary>
        /// <param name="rotation">The rotation.</param>
        public static double NormalizeRotation(double rotation)
        {
            // C# % keeps the sign of the dividend, e.g. -30 % 360 = -30, so negative results are
            // shifted up by 360 to give 330.
            rotation %= 360;
            if (rotation < 0) rotation += 360;
            return rotation;
        }

        /// <summary>
        /// Determines whether the specified left value is less than right value (after normalization).
        /// </summary>
        /// <param name="leftValue">The left value.</param>
        /// <param name="rightValue">The right value.</param>
        /// <returns>
        ///     <c>true</c> if [is less than] [the specified left value]; otherwise, <c>false</c>.
        /// </returns>
        static public bool IsLessThan(double leftValue, double rightValue)
        {
            leftValue = NormalizeRotation(leftValue);
            rightValue = NormalizeRotation(rightValue);
            // Comparison follows the normalized values, so 370 is less than 20 because it
            // normalizes to 10.
            return leftValue < rightValue;
        }

        /// <summary>
        /// Determines whether the specified left value is greater than right value (after normalization).
        /// </summary>
        /// <param name="leftValue">The left value.</param>
        /// <param name="rightValue">The right value.</param>
        /// <returns>
        ///     <c>true</c> if [is greater than] [the specified left value]; otherwise, <c>false</c>.
        /// </returns>
        static public bool IsGreaterThan(double leftValue, double rightValue)
        {
            leftValue = NormalizeRotation(leftValue);
            rightValue = NormalizeRotation(rightValue);
            return leftValue > rightValue;
        }
    }
}
