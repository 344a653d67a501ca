using System;
using System.Globalization;
using System.Drawing;

namespace minoTec.Utility
{
    /// <summary>
    /// Methods ending in E use the invariant culture so text written on one machine reads back on
    /// another; the others follow the current culture for display and user input.
    /// </summary>
    public class UtilConverter
    {
        /// <summary>
        /// Convert the string to number 
        /// </summary>
        /// <param name="str">the input string</param>
        /// <returns>an integer</returns>
        public static Int32 ToInt32(string str)
        {
            // Every parse method returns 0 on null, malformed or overflowing input instead of
            // throwing, so 0 cannot be told apart from a real zero.
            Int32 rt = 0;
            try
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                rt = Convert.ToInt32(str, ci);
            }
            catch
            { }
            return rt;
        }

        /// <summary>
        /// Convert the string to number 
        /// </summary>
        /// <param name="str">the input string</param>
        /// <returns>an integer</returns>
        public static UInt32 ToUInt32(string str)
        {
            UInt32 rt = 0;
            try
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                rt = Convert.ToUInt32(str, ci);
            }
            catch
            { }
            return rt;
        }
        
        /// <summary>
        /// Convert the string to number for import/export (E)
        /// </summary>
        /// <param name="str">the input string</param>
        /// <returns>an integer</returns>
        public static Int32 ToInt32E(string str)
        {
            Int32 rt = 0;
            try
            {
                rt = Convert.ToInt32(str, CultureInfo.InvariantCulture);
            }
            catch
            { }
            return rt;
        }

        /// <summary>
        /// Convert the string to number for import/export (E)
        /// </summary>
        /// <param name="str">the input string</param>
        /// <returns>an integer</returns>
        public static UInt32 ToUInt32E(string str)
        {
            UInt32 rt = 0;
            try
            {
                rt = Convert.ToUInt32(str, CultureInfo.InvariantCulture);
            }
            catch
            { }
            return rt;
        }

        public static Int32 HexStringToInt32(string str)
        {
            Int32 rt = 0;
            try
            {
                // Accepts digits only; a leading 0x prefix makes the parse fail and return 0.
                rt = Int32.Parse(str, NumberStyles.HexNumber);
            }
            catch
            { }
            return rt;
        }

        /// <summary>
        /// Convert a numeric value to string
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToString(int n)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            return Convert.ToString(n, ci);
        }
        
        /// <summary>
        /// Convert a numeric value to string for import/export (E)
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToStringE(int n)
        {
            return Convert.ToString(n, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convert a numeric value to string (HEX format) for import/export (E)
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToHexStringE4(int n)
        {
            // Pads to at least four hex digits but does not truncate; 255 gives 00FF, 70000 gives
            // 11170.
            return n.ToString("X4");
        }

        /// <summary>
        /// Convert a numeric value to string
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToString(uint n)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            return Convert.ToString(n, ci);
        }
        
        /// <summary>
        /// Convert a numeric value to string for import/export (E)
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToStringE(uint n)
        {
            return Convert.ToString(n, CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Convert a numeric value to string for import/export (E)
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToStringE(ulong n)
        {
            return Convert.ToString(n, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convert a numeric value to string for import/export (E)
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToStringE(uint n, int digits)
        {
            string s = ToStringE(n);
            if (digits < 0)
                return s;
            // Keeps the last digits when too long and pads with zeros when too short; 12345 with 3
            // digits gives 345, 7 with 3 gives 007.
            int len = s.Length;
            if (digits > len)
                s = s.PadLeft(digits, '0');
            else if (digits < len)
                s = s.Substring(len - digits);
            return s;
        }

        /// <summary>
        /// Convert a numeric value to string for import/export (E)
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToStringE(ulong n, int digits)
        {
            string s = ToStringE(n);
            if (digits < 0)
                return s;
            int len = s.Length;
            if (digits > len)
                s = s.PadLeft(digits, '0');
            else if (digits < len)
                s = s.Substring(len - digits);
            return s;
        }

        /// <summary>
        /// Convert a numeric value to string
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToString(Int64 n)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            return Convert.ToString(n, ci);
        }

        /// <summary>
        /// Convert a numeric value to string (full format)
        /// </summary>
        /// <param name="n">the numeric number</param>
        /// <returns>a string</returns>
        public static string ToStringFullFormat(Int64 n)
		{
            // The culture format is cloned because the current culture's NumberFormat may be
            // read-only.
            NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            // With no decimals, "N" gives only grouped digits, such as 1,234,567 in English
            // cultures.
            nfi.NumberDecimalDigits = 0; // disable the decimal point
            return n.ToString("N", nfi);
		}

        /// <summary>
        /// Convert a string to floating-point number
        /// </summary>
        /// <param name="str">the input string</param>
        /// <returns>floating-point number</returns>
        public static double ToDouble(string str)
        {
            double d = 0.0;
            try
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                d = Convert.ToDouble(str, ci);
            }
            catch
            { }
            return d;
        }
        
        /// <summary>
        /// Convert a string to floating-point number for import/export (E)
        /// </summary>
        /// <param name="str">the input string</param>
        /// <returns>floating-point number</returns>
        public static double ToDoubleE(string str)
        {
            double d = 0.0;
            try
            {
                d = Convert.ToDouble(str, CultureInfo.InvariantCulture);
            }
            catch
            { }
            return d;
        }

        /// <summary>
        /// Convert floating-point number to string
        /// </summary>
        /// <param name="f">floating-point number</param>
        /// <returns>string</returns>
        public static string ToString(double f)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            return Convert.ToString(f, ci);
        }
        
        /// <summary>
        /// Convert floating-point number to string for import/export (E)
        /// </summary>
        /// <param name="f">floating-point number</param>
        /// <returns>string</returns>
        public static string ToStringE(double f)
        {
            return Convert.ToString(f, CultureInfo.InvariantCulture);
        }

        public static string ToString(double f, int nDecimal)
        {
            // nDecimal must be within what the "N" format accepts, or formatting throws.
            NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            nfi.NumberDecimalDigits = nDecimal;
            return f.ToString("N", nfi);
        }
        
        /// <summary>
        /// Gets a string with leading zeroes for the specified number. 
        /// For example, if 8 was passed for 'number' and 4 for 'totalWidth', "0008" would be returned.
        /// </summary>
        /// <param name="number">The number to convert to a string</param>
        /// <param name="totalWidth">The total width the resulting string should be</param>
        /// <returns>The padded string representation of the number</returns>
        public static string ToStringWithLeadingZeros(Int32 number, Int32 totalWidth)
        {
            string result = String.Empty;

            Boolean negative = (number < 0);

            if (negative)
            {
                // The minus sign counts toward the width, so -8 with width 4 gives -008.
                totalWidth--;
                // Negating Int32.MinValue overflows back to itself, so that value keeps its own
                // sign when converted.
                number = -number;
            }

            // This uses the current culture, so a culture with a different digit or sign format
            // changes the result.
            result = ToString(number);
            result = result.PadLeft(totalWidth, '0');

            if (negative)
            {
                result = "-" + result;
            }

            return result;
        }

        public static bool IsValidNumber(string str)
        {
            bool b = false;
            try
            {
                // The parsed value is discarded; only success matters.
                double d = Convert.ToDouble(str, CultureInfo.CurrentCulture);
                b = true;
            }
            catch
            { }
            return b;
        }
        
        public static bool IsValidPositiveNumber(string str)
        {
            bool b = false;
            try
            {
                // Zero, negative and unparseable text all return false.
                b = (Convert.ToDouble(str, CultureInfo.CurrentCulture) > 0.0);                
            }
            catch
            { }
            return b;
        }

        public static string ToStringE(bool value)
        {
            // Produces True or False, which ToBoolean reads back case-insensitively.
            return (value ? Convert.ToString(true) : Convert.ToString(false));
        }

        public static bool ToBoolean(string str)
        {
            // Anything other than true, on or yes (any case) is false, including null and empty.
            if (String.IsNullOrEmpty(str))
                return false;
            if (str.Equals(Boolean.TrueString, StringComparison.InvariantCultureIgnoreCase))
                return true;
            if (str.Equals("On", StringComparison.InvariantCultureIgnoreCase))
                return true;
            if (str.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                return true;
            return false;
        }

        public static string ToStringE(Point value)
        {
            string sX = ToStringE(value.X);
            string sY = ToStringE(value.Y);
            // Written as "(x, y)"; ToPointE reads this form back.
            return "(" + sX + ", " + sY + ")";
        }

        public static Point ToPointE(string str)
        {
            Point pt = new Point();
            if (String.IsNullOrEmpty(str))
                return pt;
            str = UtilString.TrimOffEnclosingBrackets(str);
            // Extra fields after the second are ignored; fewer than two leave the default point
            // (0, 0).
            String[] values = str.Split(new char[] { ',' });
            if (values != null && values.Length >= 2)
            {
                pt.X = ToInt32E(values[0]);
                pt.Y = ToInt32E(values[1]);
            }
            return pt;
        }

        public static string ToStringE(Size value)
        {
            String sWidth = ToStringE(value.Width);
            String sHeight = ToStringE(value.Height);
            return "(" + sWidth + ", " + sHeight + ")";
        }

        public static Size ToSizeE(string str)
        {
            Size sz = new Size();
            if (String.IsNullOrEmpty(str))
                return sz;
            str = UtilString.TrimOffEnclosingBrackets(str);
            // Same layout as points; fewer than two fields leave an empty size.
            String[] values = str.Split(new char[] { ',' });
            if (values != null && values.Length >= 2)
            {
                sz.Width = ToInt32E(values[0]);
                sz.Height = ToInt32E(values[1]);
            }
            return sz;
        }

        public static string ToStringE(RectangleF value)
        {
            String sX = ToStringE((double)value.X);
            String sY = ToStringE((double)value.Y);
            String sWidth = ToStringE((double)value.Width);
            String sHeight = ToStringE((double)value.Height);
            // Coordinates are written as invariant doubles, so fractions such as 1.5 can appear.
            return "(" + sX + ", " + sY + ", " + sWidth + ", " + sHeight + ")";
        }

        public static RectangleF ToRectangleFE(string str)
        {
            RectangleF rt = new RectangleF();
            if (String.IsNullOrEmpty(str))
                return rt;
            str = UtilString.TrimOffEnclosingBrackets(str);
            String[] values = str.Split(new char[] { ',' });
            // Fields are read as invariant doubles, so a fractional field such as 1.5 is kept.
            if (values != null && values.Length >= 4)
            {
                rt.X = (float)ToDoubleE(values[0]);
                rt.Y = (float)ToDoubleE(values[1]);
                rt.Width = (float)ToDoubleE(values[2]);
                rt.Height = (float)ToDoubleE(values[3]);
            }
            return rt;
        }

        public static string GetTimestampString(DateTime time)
        {
            // A sample result is 2020-01-31-235959; all parts are zero-padded, so these strings
            // sort in time order.
            return String.Format("{0:yyyy-MM-dd-HHmmss}", time);
        }

        public static string GetTimestampStringYMD(DateTime time)
        {
            return String.Format("{0:yyyy-MM-dd}", time);
        }

        public static DateTime ToDateE(string strDate)
        {
            // Throws on null or any text not exactly in year-month-day form, unlike the other
            // parsers here.
            return DateTime.ParseExact(strDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static bool TryConvertToInt32E(string str, out Int32 value)
        {
            bool success = false;
            value = 0;
            try
            {
                // value is 0 whenever false is returned.
                value = Convert.ToInt32(str, CultureInfo.InvariantCulture);
                success = true;
            }
            catch
            { }
            return success;
        }
    }
}
