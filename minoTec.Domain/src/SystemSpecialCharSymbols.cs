/*
 * Builds a fresh list of special characters, each paired with a localized display name taken from
 * the project resources. GetSystemSpecialCharSymbols creates the list and appends every entry
 * through AddItem in a fixed order, so callers receive the symbols in exactly the sequence written
 * here. A new list is built on each call, so a caller may change the result without affecting
 * later calls.
 */
using minoTec.Domain.Properties;
using minoTec.Interface;
using System.Collections.Generic;

namespace minoTec.Domain
{
    class SystemSpecialCharSymbols
    {
        /// <summary>
        /// Produces thirty entries. The order of the AddItem calls below is the order of the
        /// returned list, so inserting a symbol in the middle shifts the position of every later
        /// one.
        /// </summary>
        public static List<SpecialCharSymbol> GetSystemSpecialCharSymbols()
        {
            List<SpecialCharSymbol> lst = new List<SpecialCharSymbol>();
            AddItem(lst, '©', Resources.SystemSpecialCharSymbols_Copyright);
            AddItem(lst, '®', Resources.SystemSpecialCharSymbols_RT);
            AddItem(lst, '™', Resources.SystemSpecialCharSymbols_Trademark);
            AddItem(lst, '€', Resources.SystemSpecialCharSymbols_Euro);
            AddItem(lst, '£', Resources.SystemSpecialCharSymbols_Pound);
            AddItem(lst, '¥', Resources.SystemSpecialCharSymbols_Yen);
            AddItem(lst, '¢', Resources.SystemSpecialCharSymbols_Cent);
            AddItem(lst, '°', Resources.SystemSpecialCharSymbols_Degree);
            AddItem(lst, '•', Resources.SystemSpecialCharSymbols_Dot);
            AddItem(lst, '§', Resources.SystemSpecialCharSymbols_Section);
            AddItem(lst, 'α', Resources.SystemSpecialCharSymbols_SmallAlpha);
            AddItem(lst, 'β', Resources.SystemSpecialCharSymbols_SmallBeta);
            AddItem(lst, 'μ', Resources.SystemSpecialCharSymbols_SmallMu);
            AddItem(lst, 'λ', Resources.SystemSpecialCharSymbols_SmallMu);
            AddItem(lst, 'π', Resources.SystemSpecialCharSymbols_SmallPi);
            AddItem(lst, 'ɸ', Resources.SystemSpecialCharSymbols_SmallLatinPhi);
            AddItem(lst, 'Σ', Resources.SystemSpecialCharSymbols_CapitalSigma);
            AddItem(lst, 'Ω', Resources.SystemSpecialCharSymbols_CapitalOmega);
            AddItem(lst, '∞', Resources.SystemSpecialCharSymbols_Infinity);
            AddItem(lst, '×', Resources.SystemSpecialCharSymbols_Multiplication);
            AddItem(lst, '÷', Resources.SystemSpecialCharSymbols_Division);
            AddItem(lst, '≠', Resources.SystemSpecialCharSymbols_NotEqual);
            AddItem(lst, '±', Resources.SystemSpecialCharSymbols_PlusMinus);
            AddItem(lst, '½', Resources.SystemSpecialCharSymbols_OneHalf);
            AddItem(lst, '¼', Resources.SystemSpecialCharSymbols_OneQuarter);
            // The circled digits lie outside Latin-1 but inside the Basic Multilingual Plane,
            // which is why each one still fits in a single char literal.
            AddItem(lst, '➀', Resources.SystemSpecialCharSymbols_Circle1);
            AddItem(lst, '➁', Resources.SystemSpecialCharSymbols_Circle2);
            AddItem(lst, '➂', Resources.SystemSpecialCharSymbols_Circle3);
            AddItem(lst, '➃', Resources.SystemSpecialCharSymbols_Circle4);
            AddItem(lst, '☺', Resources.SystemSpecialCharSymbols_SmileFace);
            return lst;
        }
        /// <summary>
        /// Wraps one symbol and its name in a SpecialCharSymbol and appends it. No duplicate check
        /// is made, so adding the same character twice yields two entries.
        /// </summary>
        private static void AddItem(List<SpecialCharSymbol> lst, char symbol, string name)
        {
            SpecialCharSymbol item = new SpecialCharSymbol(symbol, name);
            lst.Add(item);
        }
    }
}
