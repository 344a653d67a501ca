/*
 * Builds the ordered list of combo-box entries from the installed font families and the shared
 * recent-font history, and answers index queries against that list. UpdateFontItems refills both
 * source lists and then rebuilds _items, which GetEnumerator, SearchFontName and GetFontByIndex
 * all read. With recent fonts, the layout is a header, the recent fonts, a second header, then all
 * fonts. Without them, it is just the font list, so the index properties are all computed from
 * RecentFontsCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;
using System.Collections;


namespace minoTec.Utility
{
    /// <summary>
    /// Manage font items in font combobox.For example, add or remove
    /// recently used fonts, remove font applied in a particular shape.
    /// Provide raw data for font combobox, but this class does not
    /// maintain the strings.
    /// </summary>
    public class FontItemsManager : IEnumerable<FontComboBoxItem>
    {
        private List<string> _allFonts;

        private List<string> _recentFonts;


        // Keep track of current items
        private List<FontComboBoxItem> _items;


        // === Properties ===

        public bool HasRecentFonts
        {
            get { return _recentFonts.Count > 0; }
        }


        public int RecentFontsCount
        {
            get { return _recentFonts.Count; }
        }


        public List<FontComboBoxItem> Items
        {
            get { return _items; }
        }


        /// <summary>
        /// Example: with 3 recent fonts, index 0 is a header, indexes 1 to 3 are the recent fonts
        /// and index 4 is the second header, so the first font is at 3 + 2 = 5. With no recent
        /// fonts it is 0.
        /// </summary>
        public int FirstAllFontsItemIndex
        {
            get
            {
                // The first font in 'All Fonts' section. Or this is the first font
                int firstFontIndex = 0;

                if (this.HasRecentFonts)
                {
                    firstFontIndex += this.RecentFontsCount + 2;
                }

                return firstFontIndex;
            }
        }


        public int ItemRecentFontsIndex
        {
            get
            {
                if (!this.HasRecentFonts)
                {
                    return -1;
                }

                return 0;
            }
        }


        /// <summary>
        /// The second header sits right after the recent fonts, so 3 recent fonts give 3 + 1 = 4.
        /// </summary>
        public int ItemAllFontsIndex
        {
            get
            {
                if (!this.HasRecentFonts)
                {
                    return -1;
                }

                return this.RecentFontsCount + 1;
            }
        }

        
        // === Constructors ===
        public FontItemsManager()
        {
            _allFonts = new List<string>();
            _recentFonts = new List<string>();

            _items = new List<FontComboBoxItem>();
        }

        // === Public methods ===
        // Update list of drop-down items
        public void UpdateFontItems()
        {
            // The order matters. UpdateItems reads both lists and HasRecentFonts, so the sources
            // must be refreshed first.
            UpdateAllFonts();

            UpdateRecentFonts();

            UpdateItems();
        }


        /// <summary>
        /// Trims the name and compares it case-insensitively with each selectable item's Value. It
        /// returns the first match, or -1 for a blank or unknown name. Recent entries come first,
        /// so a font that is in the history resolves to its recent-section index and not to its All
        /// Fonts index.
        /// </summary>
        public int SearchFontName(string fntName)
        {
            int currentIndex = 0;
            int index = -1;


            if (string.IsNullOrWhiteSpace(fntName))
            {
                return -1;
            }

            fntName = fntName.Trim();


            foreach (FontComboBoxItem item in _items)
            {
                if (item.Selectable &&
                    string.Equals(fntName, item.Value, StringComparison.InvariantCultureIgnoreCase))
                {
                    index = currentIndex;
                    break;
                }

                currentIndex++;
            }

            return index;
        }


        /// <summary>
        /// Returns String.Empty for an out-of-range index or a header, and otherwise the item's
        /// Value.
        /// </summary>
        public string GetFontByIndex(int index)
        {
            string fontName = String.Empty;

            if (IsIndexValid(index))
            {
                FontComboBoxItem item = _items[index];

                if (item.Selectable)
                {
                    fontName = item.Value;
                }
            }

            return fontName;
        }


        /// <summary>
        /// Decides by position, not by the item's Selectable flag. Only the two header indexes are
        /// unselectable, and only when recent fonts exist. Any other index, including -1 or one
        /// past the end, reports true.
        /// </summary>
        public bool IsItemSelectable(int index)
        {
            bool isSelectable = true;

            if (this.HasRecentFonts &&
                ((index == this.ItemRecentFontsIndex) || (index == this.ItemAllFontsIndex)))
            {
                isSelectable = false;
            }

            return isSelectable;
        }


        // === Private Methods ===
        private void UpdateAllFonts()
        {
            _allFonts.Clear();

            FontFamily[] fnts = FontFamily.Families;
            foreach (var fnt in fnts)
            {
                // Only accepted fonts are alowed in all fonts. 
                // Eg, empty string or str with spaces or special symbols are not allowed.
                if (!string.IsNullOrWhiteSpace(fnt.Name) && fnt.IsStyleAvailable(FontStyle.Regular))
                {
                    // Blank names and families without a Regular style are skipped. The combo box
                    // later builds a regular-style Font from each name to measure and draw it.
                    _allFonts.Add(fnt.Name.Trim());
                }
            }
        }


        private void UpdateRecentFonts()
        {
            _recentFonts.Clear();

            // Update recent fonts
            IHistoryFontManager recentFonts = SystemEnv.GetInstance().RecentFonts;

            // With no history service the recent list stays empty, which removes both headers from
            // the layout.
            if (recentFonts == null)
            {
                return;
            }


            foreach (string fntSrc in recentFonts)
            {
                if (!string.IsNullOrWhiteSpace(fntSrc))
                {
                    // "True" --> "True "
                    string fnt = fntSrc.Trim() + " ";

                    // The displayed Text keeps this trailing space, but AddToComboboxItems stores
                    // the trimmed name as the Value, so searches still match the bare name.
                    _recentFonts.Add(fnt);
                }
            }
        }



        /// <summary>
        /// Update all the data of drop-down list
        /// </summary>
        private void UpdateItems()
        {
            _items.Clear();

            if (this.HasRecentFonts)
            {
                // Title item:                  1
                // Recent fonts:                m
                // Title item:                  1
                // All fonts:                   n
                _items.Capacity = _recentFonts.Count + _allFonts.Count + 2;


                // Headers get an empty Value and Selectable false, so SearchFontName skips them
                // and GetFontByIndex returns String.Empty for them.
                _items.Add(new FontComboBoxItem(Properties.Resources.FontItemsManager_RecentFonts, String.Empty, false));

                AddToComboboxItems(_recentFonts, _items);


                _items.Add(new FontComboBoxItem(Properties.Resources.FontItemsManager_AllFonts, String.Empty, false));

                AddToComboboxItems(_allFonts, _items);

            }

            // Normal. only font list
            else
            {
                _items.Capacity = _allFonts.Count;

                AddToComboboxItems(_allFonts, _items);
            }
        }


        /// <summary>
        /// Each entry uses the raw string as its Text and the trimmed string as its Value, is
        /// always selectable, and is appended to _items.
        /// </summary>
        private void AddToComboboxItems(List<string> fonts, List<FontComboBoxItem> items)
        {
            foreach(string fntstr in fonts)
            {
                FontComboBoxItem item = new FontComboBoxItem(fntstr, fntstr.Trim(), true);

                _items.Add(item);
            }
        }


        private bool IsIndexValid(int index)
        {
            return ((index >= 0) && (index < _items.Count));
        }



        // Using to process via functor
        public System.Collections.Generic.IEnumerator<FontComboBoxItem> GetEnumerator()
        {
            // Yields straight from _items, so calling UpdateFontItems during an enumeration makes
            // the List enumerator throw.
            foreach (var item in _items)
            {
                yield return item;
            }
        }


        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
