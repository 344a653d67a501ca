/*
 * Builds a list bullet as Prefix + numeral + Appendix, then trims it, so "(" + "iv" + ")" gives
 * "(iv)". Null settings, NumeralType.None, or a number outside NumeralStringGenerator's range give
 * an empty string.
 */
using minoTec.Interface;

namespace minoTec.Utility
{
    public static class NumberedListSymbolGenerator
    {
        public static string GenerateSymbol(NumberedListSettings settings, int number)
        {
            string result = string.Empty;
            if (settings == null || settings.NumeralType == NumeralType.None)
                return string.Empty;

            if (!NumeralStringGenerator.IsValueInRange(number))
                return string.Empty;

            string numeralString = NumeralStringGenerator.ConvertToString(settings.NumeralType, number, settings.IsUpperCase);
            string bullet = settings.Prefix + numeralString + settings.Appendix;
            return bullet.Trim();
        }
    }
}
