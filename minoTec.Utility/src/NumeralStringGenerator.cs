/*
 * Renders a positive integer as decimal digits, Roman numerals, letters or Simplified Chinese
 * numerals. ConvertToString checks the shared MinValue..MaxValue range (1 to 65535 unless these
 * public fields are changed) and then dispatches on NumeralType. A type without a case, such as
 * None, yields an empty string. The Roman and Chinese forms come from parallel value and symbol
 * tables, which must stay aligned by index and ordered from largest to smallest.
 */
using System.Collections.Generic;
using System.Text;
using minoTec.Interface;

namespace minoTec.Utility
{
    public static class NumeralStringGenerator
    {
        public static int MinValue = 1;
        public static int MaxValue = 65535;
        #region Roman number
        /// <summary>
        /// Parallel with RomanSymbols. Because the subtractive pairs such as 900 and 4 are
        /// included, a greedy scan emits CM or IV directly.
        /// </summary>
        private static int[] RomanDecimals = new int[] { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static string[] RomanSymbols = new string[] { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        #endregion
        #region Simplified character number
        private static int[] ChineseMultiDigitsDecimals = { 10000, 1000, 100, 10 };
        private static string[] SimplifiedChineseMultiDigitsSymbols = { "万", "千", "百", "十" };
        private static string[] SimplifiedChineseBaseSymbols = { "一", "二", "三", "四", "五", "六", "七", "八", "九" };
        private static string SimplifiedChinese10 = "十";
        private static string SimplifiedChinese0 = "〇";
        #endregion
        public static bool IsValueInRange(int number)
        {
            if (number < MinValue || number > MaxValue)
                return false;
            else
                return true;
        }

        public static string ConvertToString(NumeralType type, int number, bool isUpperCase = false)
        {
            string result = string.Empty;
            if (!IsValueInRange(number))
                return string.Empty;

            switch (type)
            {
                case NumeralType.Normal:
                    result = GetNormalString(number);
                    break;
                case NumeralType.Roman:
                    result = GetRomanString(number, isUpperCase);
                    break;
                case NumeralType.Alphabetic:
                    result = GetAlphabeticString(number, isUpperCase);
                    break;
                case NumeralType.SimplifiedChinese:
                    result = GetSimplifiedChineseString(number);
                    break;
            }

            return result;
        }

        private static string GetNormalString(int number)
        {
            return UtilConverter.ToStringE(number);
        }

        /// <summary>
        /// Bijective base 26: decrementing before each digit makes 1 'a', 26 'z' and 27 'aa'. Trace
        /// for 28: 27 % 26 = 1 gives 'b', 27 / 26 = 1, then 0 % 26 gives 'a'; reversed, the result
        /// is "ab".
        /// </summary>
        private static string GetAlphabeticString(int number, bool isUpperCase)
        {
            List<char> chList = new List<char>();
            char startCh = isUpperCase ? 'A' : 'a';
            while (number > 0)
            {
                number--;
                int remain = number % 26;
                char ch = (char)(startCh + remain);
                chList.Add(ch);
                number = number / 26;
            }

            chList.Reverse();
            return new string(chList.ToArray());
        }

        private static string GetRomanString(int number, bool isUpperCase)
        {
            StringBuilder sbRet = new StringBuilder();
            if (number > 1000)
            {
                // show bullet as MMMM.... when the list number more than 1000
                int times = number / 1000;
                sbRet.Append('M', times);
                number = number % 1000;
            }

            int length = RomanDecimals.Length;
            // Greedy: each pass appends the largest symbol that fits and subtracts its value, so
            // 24 becomes X, X, IV, and 2024 becomes "MM" from the branch above plus "XXIV".
            // Exactly 1000 skips that branch and comes out as a single M from the table.
            while (number > 0)
            {
                for (int i = 0; i < length; i ++)
                {
                    if (number >= RomanDecimals[i])
                    {
                        sbRet.Append(RomanSymbols[i]);
                        number -= RomanDecimals[i];
                        break;
                    }
                }
            }

            if (!isUpperCase)
                return sbRet.ToString().ToLower();
            else
                return sbRet.ToString();
        }

        /// <summary>
        /// Numbers 10 to 19 drop the leading one, so 15 becomes "十五" and 10 becomes just "十",
        /// because the single-digit lookup returns empty for 0. Everything else goes through the
        /// recursive method.
        /// </summary>
        private static string GetSimplifiedChineseString(int number)
        {
            string result = string.Empty;
            if (number < 10)
                result = GetSimplifiedChineseStringForSingleDigitNumber(number);

            if (number >= 10 && number < 20)
                return SimplifiedChinese10 + GetSimplifiedChineseStringForSingleDigitNumber(number % 10);

            return GetSimplifiedChineseStringForNumber(number);
        }

        /// <summary>
        /// Finds the largest unit not above the number, renders the quotient and the remainder
        /// recursively around that unit's symbol, and stops. A zero remainder renders as empty, so
        /// 100 is "一百". A remainder below a tenth of the unit adds a zero sign: 1001 gives "一千〇一"
        /// and 10005 gives "一万〇五". 110 gives "一百一十" because its remainder of 10 is not below 10.
        /// For the 10 unit the tenth is 1, so no zero is ever added there.
        /// </summary>
        private static string GetSimplifiedChineseStringForNumber(int number)
        {
            StringBuilder result = new StringBuilder();
            string beforePart = string.Empty;
            string afterPart = string.Empty;

            if (number < 10)
            {
                return GetSimplifiedChineseStringForSingleDigitNumber(number);
            }

            int count = ChineseMultiDigitsDecimals.Length;
            for (int i = 0; i < count; i++ )
            {
                int decimalValue = ChineseMultiDigitsDecimals[i];
                int decimalTimes = decimalValue / 10;
                if (number >= decimalValue)
                {
                    int beforeValue = number / decimalValue;
                    int afterValue = number % decimalValue;
                    beforePart = GetSimplifiedChineseStringForNumber(beforeValue);
                    result.Append(beforePart);
                    result.Append(SimplifiedChineseMultiDigitsSymbols[i]);

                    // for case "一百〇一"
                    if (decimalTimes >= 10 && afterValue > 0 && afterValue < decimalTimes)
                    {
                        result.Append(SimplifiedChinese0);
                    }
                    afterPart = GetSimplifiedChineseStringForNumber(afterValue);
                    result.Append(afterPart);

                    break;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Maps 1-9 to their base symbols. Any other value returns empty, which is what makes zero
        /// remainders disappear in the recursion.
        /// </summary>
        private static string GetSimplifiedChineseStringForSingleDigitNumber(int number)
        {
            string result = string.Empty;
            if (number >= 1 && number <= 9)
                result = SimplifiedChineseBaseSymbols[number - 1];

            return result;
        }
    }
}
