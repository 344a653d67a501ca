/*
 * Builds, once, a flat list of every character in thirteen fixed Unicode block ranges, plus a
 * table of named categories over the same ranges, then serves per-category symbol lists on
 * request. GetInstance creates the single object lazily; its constructor fills the Symbols list
 * from _ranges and registers one category per range plus an All entry. Callers pass their own list
 * to GetSymbolsForCategory, which clears it and refills it with either every category's characters
 * in registration order or one category's range. Each symbol is created with its character and an
 * empty string.
 */
using System.Collections.Generic;
using minoTec.Interface.Properties;

namespace minoTec.Interface
{
    public class SystemAllSpecialCharSymbols
    {
        #region Fields

        private List<SpecialCharSymbol> _vItems;
        /// <summary>
        /// Holds the one shared object; GetInstance creates it on the first call and returns that
        /// same object on later calls.
        /// </summary>
        private static SystemAllSpecialCharSymbols _instance;

        #endregion

        #region Properties

        public List<SpecialCharSymbol> Symbols
        {
            get { return _vItems; }
        }

        #endregion

        #region Static Functions

        public static SystemAllSpecialCharSymbols GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SystemAllSpecialCharSymbols();
            }
            return _instance;
        }
        #endregion

        #region Data for Symbols

        /// <summary>
        /// Each row is an inclusive low/high code pair, and the constructor walks the rows in
        /// order, so Symbols starts with Latin-1 and ends with Dingbats. Row one, 0x80 to 0xff,
        /// yields 0xff - 0x80 + 1 = 128 characters.
        /// </summary>
        private int[,] _ranges =
        {
            { 0x80, 0xff },     // Latin-1 Supplement
            { 0x100, 0x17f },   // Latin Extended-A
            { 0x180, 0x233 },   // Latin Extended-B
            { 0x250, 0x2ad },   // IPA Extensions
            { 0x374, 0x3f3 },   // Greek
            { 0x2100, 0x2138 }, // letterlike symbols
            { 0x2153, 0x2183 }, // Number forms
            { 0x2190, 0x21f3 }, // arrows
            { 0x2200, 0x22f1 }, // Mathematical operators
            { 0x2460, 0x24ea }, // Enclosed Alphanumerics
            { 0x2500, 0x257f }, // Box drawing
            { 0x2600, 0x266f }, // Miscellaneous Symbols
            { 0x2701, 0x27be }, // Dingbats
        };

        #endregion
        #region Constructor

        /// <summary>
        /// Private, so GetInstance is the only way to get an object. The _ranges initializer has
        /// already run when this body starts, so the table can be read here.
        /// </summary>
        private SystemAllSpecialCharSymbols()
        {
            _vItems = new List<SpecialCharSymbol>();

            // Prepare special char data for All
            int rows = _ranges.GetLength(0);
            for (int i = 0; i < rows; i++)
            {
                int low = _ranges[i, 0];
                int high = _ranges[i, 1];

                // The upper bound is inclusive; every value stays at or below 0x27be, so the cast
                // to char keeps the code unchanged.
                for (int j = low; j <= high; j++)
                {
                    SpecialCharSymbol symbol = new SpecialCharSymbol((char)j, string.Empty);
                    _vItems.Add(symbol);

                }
            }
            // The category bounds below repeat the _ranges rows one for one, so the All category
            // built from them yields the same characters in the same order as Symbols; a range
            // changed in one place must also be changed in the other to keep that true.
            _categories = new List<SpecialCharSymbolCategory>();
            // All gets placeholder bounds 0 to 0 and is skipped wherever bounds are used; it only
            // supplies a name and a selectable entry.
            AddCategory(UnicodeCategory.All, 0, 0);
            AddCategory(UnicodeCategory.Latin1, 0x80, 0xff);
            AddCategory(UnicodeCategory.LatinExtendedA, 0x100, 0x17f);
            AddCategory(UnicodeCategory.LatinExtendedB, 0x180, 0x233);
            AddCategory(UnicodeCategory.IPAExtensions, 0x250, 0x2ad);
            AddCategory(UnicodeCategory.Greek, 0x374, 0x3f3);
            AddCategory(UnicodeCategory.LetterLikeSymbols, 0x2100, 0x2138);
            AddCategory(UnicodeCategory.NumberForms, 0x2153, 0x2183);
            AddCategory(UnicodeCategory.Arrows, 0x2190, 0x21f3);
            AddCategory(UnicodeCategory.MathematicalOperators, 0x2200, 0x22f1);
            AddCategory(UnicodeCategory.EnclosedAlphanumerics, 0x2460, 0x24ea);
            AddCategory(UnicodeCategory.BoxDrawing, 0x2500, 0x257f);
            AddCategory(UnicodeCategory.MiscellaneousSymbols, 0x2600, 0x266f);
            AddCategory(UnicodeCategory.Dingbats, 0x2701, 0x27be);
        }
        #endregion

        #region Functions

        /// <summary>
        /// Maps a category to its display label. Only the All label comes from the resource file;
        /// the rest are fixed English text. A category with no case returns the empty string.
        /// AddCategory calls this during construction, so each label is fixed when the instance is
        /// built.
        /// </summary>
        public string GetCategoryName(UnicodeCategory cat)
        {
            string name = "";

            switch (cat)
            {
                case UnicodeCategory.All:
                    name = Resources.SystemAllSpecialCharSymbols_CatAll;
                    break;
                case UnicodeCategory.Latin1:
                    name = "Latin-1 Supplement";
                    break;
                case UnicodeCategory.LatinExtendedA:
                    name = "Latin Extended-A";
                    break;
                case UnicodeCategory.LatinExtendedB:
                    name = "Latin Extended-B";
                    break;
                case UnicodeCategory.IPAExtensions:
                    name = "IPA Extensions";
                    break;
                case UnicodeCategory.Greek:
                    name = "Greek";
                    break;

                case UnicodeCategory.LetterLikeSymbols:
                    name = "Letterlike Symbols";
                    break;

                case UnicodeCategory.NumberForms:
                    name = "Number Forms";
                    break;

                case UnicodeCategory.Arrows:
                    name = "Arrows";
                    break;

                case UnicodeCategory.MathematicalOperators:
                    name = "Mathematical Operators";
                    break;

                case UnicodeCategory.EnclosedAlphanumerics:
                    name = "Enclosed Alphanumerics";
                    break;

                case UnicodeCategory.BoxDrawing:
                    name = "Box Drawing";
                    break;

                case UnicodeCategory.MiscellaneousSymbols:
                    name = "Miscellaneous Symbols";
                    break;

                case UnicodeCategory.Dingbats:
                    name = "Dingbats";
                    break;
            }


            return name;
        }
        /// <summary>
        /// Clears and refills the caller's list rather than returning a new one, so the same list
        /// can be reused across calls. A null list leaves nothing to do, and both branches return
        /// at once.
        /// </summary>
        public void GetSymbolsForCategory(UnicodeCategory cat, List<SpecialCharSymbol> symbols)
        {
            if (cat == UnicodeCategory.All)
            {
                GetAllSymbols(symbols);
            }
            else
            {
                GetSymbolsForNormalCategory(cat, symbols);
            }
          
        }
        #endregion

        #region Supplementary Functions

        /// <summary>
        /// Looks up the label now and stores it with the bounds; the order of these calls is the
        /// order in which GetAllSymbols appends categories.
        /// </summary>
        private void AddCategory(UnicodeCategory cat, int boundaryLow, int boundaryHigh)
        {

            string name = GetCategoryName(cat);
            SpecialCharSymbolCategory data = new SpecialCharSymbolCategory(cat, name, boundaryLow, boundaryHigh);
            _categories.Add(data);
        }
        
        /// <summary>
        /// Linear search that returns the first entry with a matching category, or null when none
        /// was registered.
        /// </summary>
        private SpecialCharSymbolCategory GetCategoryData(UnicodeCategory cat)
        {
            SpecialCharSymbolCategory data = null;
            foreach (SpecialCharSymbolCategory cd in _categories)
            {
                if (cd.Category == cat)
                {
                    data = cd;
                    break;
                }
            }

            return data;
        }
        /// <summary>
        /// Sizes the list once for the total and then appends each real category in registration
        /// order. With the bounds above, Latin-1 alone contributes 128 entries.
        /// </summary>
        private void GetAllSymbols(List<SpecialCharSymbol> symbols)
        {
            if (symbols == null)
                return;

            // Clear must come before setting Capacity, because List throws when Capacity is set
            // below the current Count.
            symbols.Clear();
            symbols.Capacity = CalcTotalSymbolCount();

            foreach (SpecialCharSymbolCategory cat in _categories)
            {
                if (cat.Category != UnicodeCategory.All )
                {
                    AppendSymbolsForCategory(cat, symbols);
                }
            }
        }

        /// <summary>
        /// An unregistered category leaves the list empty rather than untouched, since Clear runs
        /// before the lookup.
        /// </summary>
        private void GetSymbolsForNormalCategory(UnicodeCategory cat, List<SpecialCharSymbol> symbols)
        {
            if (symbols == null)
            {
                return;
            }
            symbols.Clear();
            SpecialCharSymbolCategory data = GetCategoryData(cat);
            if (data != null)
            {
                // Inclusive range size: Greek, 0x374 to 0x3f3, gives 0x3f3 - 0x374 + 1 = 128. The
                // check skips a category whose bounds are reversed.
                int symbolCount = data.HighBoundary - data.LowBoundary + 1;
                if (symbolCount > 0)
                {
                    // Pre-allocate the specific space needed for performance purpose
                    symbols.Capacity = symbolCount;

                    AppendSymbolsForCategory(data, symbols);
                }
                
            }
        }

        /// <summary>
        /// Appends without clearing, so GetAllSymbols can call it once per category to join them
        /// into one list.
        /// </summary>
        private void AppendSymbolsForCategory(SpecialCharSymbolCategory categoryData, List<SpecialCharSymbol> symbols)
        {
            int low = categoryData.LowBoundary;
            int high = categoryData.HighBoundary;
            for (int i = low; i <= high; i++ )
            {
                SpecialCharSymbol symbol = new SpecialCharSymbol((char)i, string.Empty);
                symbols.Add(symbol);
            }
        }
        /// <summary>
        /// Sums the inclusive range sizes of every category except All, which equals exactly what
        /// GetAllSymbols will append.
        /// </summary>
        private int CalcTotalSymbolCount()
        {
            int count = 0;

            foreach (SpecialCharSymbolCategory cat in _categories)
            {
                if (cat.Category != UnicodeCategory.All)
                {
                    count += cat.HighBoundary - cat.LowBoundary + 1;
                }
            }

            return count;
        }
        #endregion

        #region Symbol Category Data

        // define all categories in special symbol
        private List<SpecialCharSymbolCategory> _categories;
        #endregion
    }
}
