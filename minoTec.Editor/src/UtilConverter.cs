using System;
using System.Globalization;

namespace minoTec.Editor
{
    /// <summary>
    /// Converter between numeric and string accroding to current UI culture
    /// </summary>
    internal class UtilConverter
    {
        // Note: Use E sufix to use invariant culture

        // culture instance
        static CultureInfo culture = new CultureInfo(CultureInfo.CurrentCulture.LCID);
        
        /// <summary>
        /// Any parse failure, including null, bad format or overflow, returns 0. A caller cannot
        /// tell a failure from a real "0".
        /// </summary>
        public static Int32 ToInt32(String str)
        {
            Int32 n = 0;
            // Culture-specific: "1.234" parses differently under cultures that use a comma as the
            // decimal separator.
            try
            {
                n = Convert.ToInt32(str, culture);
            }
            catch
            {
            }

            return n;
        }
        /// <summary>
        /// The invariant form is meant for persisted text, so that it reads the same whatever the
        /// UI culture is.
        /// </summary>
        public static Int32 ToInt32E(String str)
        {
            Int32 n = 0;
            try
            {
                n = Convert.ToInt32(str, CultureInfo.InvariantCulture);
            }
            catch
            {
            }

            return n;
        }
        
        /// <summary>
        /// Convert a string one representing Double value
        /// </summary>
        /// <param name="str">string</param>
        /// <returns>Double value</returns>
        public static double ToDouble(String str)
        {
            // The float literal widens to double exactly; failures return 0.
            double dRet = 0.0f;
            try
            {
                dRet = Convert.ToDouble(str, culture);
            }
            catch
            {
            }

            return dRet;
        }
        /// <summary>
        /// Convert a string one representing Double value (uses invariant)
        /// </summary>
        /// <param name="str">string</param>
        /// <returns>Double value</returns>
        public static double ToDoubleE(String str)
        {
            double dRet = 0.0f;
            try
            {
                dRet = Convert.ToDouble(str, CultureInfo.InvariantCulture);
            }
            catch
            {
            }

            return dRet;
        }
        public static string ToString(int n)
        {
            return Convert.ToString(n, culture);
        }
        public static string ToStringE(int n)
        {
            return Convert.ToString(n, CultureInfo.InvariantCulture);
        }
        public static string ToString(uint n)
        {
            return Convert.ToString(n, culture);
        }
        public static string ToStringE(uint n)
        {
            return Convert.ToString(n, CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Convert a Double value to a string
        /// </summary>
        /// <param name="f">Double value</param>
        /// <returns>string</returns>
        public static String ToString(double f, int nDecimal)
        {
            // Changes the shared static NumberFormat for a moment. Two threads formatting at once
            // could see each other's digit count. With nDecimal 2, 1234.5 becomes "1,234.50" under
            // invariant-style separators, including group separators.
            int nBackup = culture.NumberFormat.NumberDecimalDigits;
            culture.NumberFormat.NumberDecimalDigits = nDecimal;

            // The "N" format adds group separators, so the result will not read back the same
            // through the E variants.
            string strValue = f.ToString("N", culture.NumberFormat);

            culture.NumberFormat.NumberDecimalDigits = nBackup;
            
            return strValue;

        }

        /// <summary>
        /// Convert a Double value to a string
        /// </summary>
        /// <param name="f">Double value</param>
        /// <returns>string</returns>
        public static String ToString(double f)
        {
            return Convert.ToString(f, culture);
        }

        /// <summary>
        /// Convert a Double value to a string (uses invariant culture)
        /// </summary>
        /// <param name="f">Double value</param>
        /// <returns>string</returns>
        public static String ToStringE(double f)
        {
            return Convert.ToString(f, CultureInfo.InvariantCulture);
        }

    } // end of class 

}
