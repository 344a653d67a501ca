namespace minoTec.Interface
{
    public class UtilValueRange
    {
        // create a param type of byte. 255 is max value of byte 8 bits.
        public static byte ClampToByte(double value)
        {
            if (value > 255)
            {
                return 255;
            }
            else if (value < 0)
            {
                return 0;
            }
            else return (byte)value;
        }

        // create a param type of byte. 255 is max value of byte 8 bits.
        public static byte ClampToByte(float value)
        {
            if (value > 255)
            {
                return 255;
            }
            else if (value < 0)
            {
                return 0;
            }
            else return (byte)value;
        }

        // create a param type of byte. 255 is max value of byte 8 bits.
        public static byte ClampToByte(int value)
        {
            if (value > 255)
            {
                return 255;
            }
            else if (value < 0)
            {
                return 0;
            }
            else return (byte)value;
        }

        // For Degree of ellipse, this returns the degree between 0 to 360 only.
        public static double ClampToPositiveDegree(double degree)
        {
            if (degree > 360)
            {
                return 360;
            }
            else if (degree < 0)
            {
                return 0;
            }
            else
            {
                return degree;
            }
        }

        // Set the max and min value of int type
        public static void ClampInt(ref int value, int min, int max)
        {
            if (value < min)
            {
                value = min;
            }
            else if (value > max)
            {
                value = max;
            }
        }

        // Set the max and min value of double type
        public static void ClampDouble(ref double value, double min, double max)
        {
            if (value < min)
            {
                value = min;
            }
            else if (value > max)
            {
                value = max;
            }
        }

        // Set the max and min value of float type
        public static void ClampFloat(ref float value, float min, float max)
        {
            if (value < min)
            {
                value = min;
            }
            else if (value > max)
            {
                value = max;
            }
        }
        // To represent angle in 0 - 360 range only, 
        // For example, 570 % 360 becomes 210.
        public static void ClampAngle(ref double angle)
        {

            // The C# remainder keeps the sign, so -30 % 360 is -30, which becomes 330; for
            // example, 570 gives 210.
            angle = angle % 360;
            if (angle < 0)
            {
                angle = angle + 360;
            }
        }

        /// <summary>
        /// The bounds may be given in either order, and both ends are inclusive.
        /// </summary>
        public static bool IsInRange(float testValue, float fromValue, float toValue)
        {
            if (fromValue < toValue)
            {
                if (testValue >= fromValue && testValue <= toValue)
                    return true;
                else
                    return false;
            }
            else
            {
                if (testValue >= toValue && testValue <= fromValue)
                    return true;
                else
                    return false;
            }
        }
    }
}
