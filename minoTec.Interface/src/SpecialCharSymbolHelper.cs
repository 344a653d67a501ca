/*
 * Builds two shared lists of SpecialCharSymbol once, in the static constructor, before the class
 * is first used. One list holds an entry for every 16-bit char value from 0 to 65535, the other
 * for 0 to 255. Each entry has only its character set, with an empty name. The getters return the
 * same list objects every time, so a change made through one caller is seen by all.
 */
using System.Collections.Generic;
using System.Text;

namespace minoTec.Interface
{
    /// <summary>
    /// The help of special characters
    /// </summary>
    public static class SpecialCharSymbolHelper
    {
        #region Static Member Data

        private static List<SpecialCharSymbol> s_fullList;
        /// <summary>
        /// All symbols, 2 bytes unicode
        /// </summary>
        public static List<SpecialCharSymbol> FullList
        {
            get
            {
                return s_fullList;
            }
        }

        private static List<SpecialCharSymbol> s_basicList;
        /// <summary>
        /// Ascii symbols
        /// </summary>
        public static List<SpecialCharSymbol> BasicList
        {
            get
            {
                return s_basicList;
            }
        }

        #endregion

        /// <summary>
        /// Construction
        /// </summary>
        static SpecialCharSymbolHelper()
        {
            s_fullList = new List<SpecialCharSymbol>();
            // 65536 is the number of distinct char values, so this list also includes '\0' and
            // surrogate halves.
            PopulateList(s_fullList, 65536);

            s_basicList = new List<SpecialCharSymbol>();
            PopulateList(s_basicList, 256);
        }

        #region Private Support Functions

        /// <summary>
        /// Populates the list
        /// </summary>
        /// <param name="items"></param>
        /// <param name="count"></param>
        private static void PopulateList(List<SpecialCharSymbol> items, int count)
        {
            items.Clear();
            // Clear first brings Count to zero, so this capacity is accepted. Reserving it up
            // front avoids regrowing the list during the loop.
            items.Capacity = count;
            for (int i = 0; i < count; ++i)
            {
                // For the counts used here, i stays at or below 65535, so the cast keeps the value
                // exactly; for example, i = 65 gives 'A'.
                SpecialCharSymbol item = new SpecialCharSymbol((char)i);
                items.Add(item);
            }
        }

        #endregion
    }
}
