/*
 * Builds display strings for sizes, points, coordinates and time spans, plus a numeric format
 * specifier, through string.Format, which formats numbers with the current thread culture.
 */
using System;
using System.Globalization;
using System.Drawing;

namespace minoTec.Utility
{
    /// <summary>
    /// 處理各種格式化字串的連結，會依使用者當前 Thread 的文化 (culture) 作處理
    /// </summary>
    public class UtilFormatedText
    {
        public static string SizeToString(int width, int height)
        {
            // Width and height are joined by a spaced multiplication sign, so 800 and 600 give
            // "800 × 600".
            return string.Format("{0} × {1}", width, height);
        }

        public static string SizeToString(Size sz)
        {
            return string.Format("{0} × {1}", sz.Width, sz.Height);
        }

        public static string SizeToString(int width, int height, string unit)
        {
            return string.Format("{0} × {1} {2}", width, height, unit);
        }

        public static string PointToString(Point pt)
        {
            return string.Format("({0}, {1})", pt.X, pt.Y);
        }

        public static string PointToString(int x, int y)
        {
            return string.Format("({0}, {1})", x, y);
        }

        public static string CoordToString(int x, int y)
        {
            return string.Format("{0}; {1}", x, y);
        }

        /// <summary>
        /// 這個 TimeSpan 會依照小時來格式化時間資訊
        /// 
        /// 如果有加入天數的格式化資訊的話，就不能以 DateTime 格式化！
        /// 
        /// 要以 TimeSpan 格式化
        /// </summary>
        /// <param name="span"></param>
        /// <returns></returns>
        public static string TimeSpanToString(TimeSpan span)
        {
            // The separator between days and hours comes from the current culture.
            string decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

            string ret = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);

            if (span.Days > 0)
            {
                // Days are prefixed only when positive. Example: 1 day, 2 hours, 3 minutes and 4
                // seconds give "1.02:03:04" in a culture whose decimal separator is a period.
                ret = string.Format("{0}{1}", span.Days, decimalSeparator) + ret;
            }

            return ret;
        }

        /// <summary>
        /// 設定小數點顯示格式
        /// </summary>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string GetDecimalFormatter(int precision)
        {
            // Returns a standard numeric format string: precision 2 gives "N2", which formats with
            // group separators and two decimals.
            return string.Format("N{0}", precision);
        }
    }
}
