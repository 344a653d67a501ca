/*
 * Snaps a value up or down to a "nice" step of the form 1, 2 or 5 times a power of ten, and counts
 * the decimal places a fraction needs. Both rounding methods scan one ascending table, which is
 * built lazily on first use.
 */
using System;

namespace minoTec.Utility
{
    public class NiceNumber
    {
        private static int PowerRangeMin = -18;
        private static int PowerRangeMax = 16;
        private static double[] NiceNumberArray10 = new double[] { 1, 2, 5 };
        private static double[] NiceNumbers = null;

        /// <summary>
        /// Returns the first table value at or above StartValue, so 37 gives 50 and 7 gives 10.
        /// Above 5e16 it returns the largest entry.
        /// </summary>
        public static double GetRoundIncrement(double StartValue)
        {
            double niceNumber = 1;

            CheckPredefinedNiceNumbers();
            int numNiceNumbers = NiceNumbers.Length;

            for (int i = 0; i < numNiceNumbers; i++)
            {
                niceNumber = NiceNumbers[i];
                if (niceNumber >= StartValue)
                    return niceNumber;
            }

            return niceNumber;
        }

        /// <summary>
        /// Scans from the top for the first value at or below StartValue, so 37 gives 20. Below
        /// 1e-18, including zero and negatives, it falls through to the smallest entry.
        /// </summary>
        public static double GetRoundDecrement(double StartValue)
        {
            double niceNumber = 1;

            CheckPredefinedNiceNumbers();
            int numNiceNumbers = NiceNumbers.Length;

            for (int i = numNiceNumbers - 1; i >= 0; i--)
            {
                niceNumber = NiceNumbers[i];
                if (niceNumber <= StartValue)
                    return niceNumber;
            }

            return niceNumber;
        }

        /// <summary>
        /// The sign is dropped, and only magnitudes strictly between 0 and 1 give a count. For
        /// 0.05, log10 is about -1.30, so the result is 2; 0.1 gives 1. Zero and values of 1 or
        /// more give 0.
        /// </summary>
        public static int PrecisionNumber(double value)
        {
            int retVal = 0;
            if (value < 0) // < 0.0
                value = -1 * value;

            if (value > 0 && value < 1)
                retVal = (int)Math.Ceiling(Math.Abs(Math.Log10(value)));

            return retVal;
        }

        private static void CheckPredefinedNiceNumbers()
        {
            // calculate those values
            if (NiceNumbers != null)
                return;

            int numValiesPer10x = NiceNumberArray10.Length;
            // 35 powers (-18 through 16) times 3 multipliers gives 105 entries, written in
            // ascending order so both scans can stop at their first match.
            int numMajorTicks = PowerRangeMax - PowerRangeMin + 1;
            NiceNumbers = new double[numValiesPer10x * numMajorTicks];

            int inc = 0;
            for (int i = PowerRangeMin; i <= PowerRangeMax; i++)
            {
                double multiplier = Math.Pow(10, i);
                for (int n = 0; n < numValiesPer10x; n++)
                {
                    NiceNumbers[inc++] = NiceNumberArray10[n] * multiplier;
                }
            }
        }
    }
}
