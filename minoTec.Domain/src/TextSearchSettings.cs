/*
 * Holds text search state: bounded histories of search and replace strings, plus the last folder
 * searched. The constructor gives each history a capacity of 12 entries.
 */
using minoTec.Interface;

namespace minoTec.Domain
{
    class TextSearchSettings
    {
        private FixedSizedQueue<string> _searchHistoryItems;
        private FixedSizedQueue<string> _replaceHistoryItems;
        public FixedSizedQueue<string> SearchHistoryItems
        {
            get { return _searchHistoryItems; }
            set { _searchHistoryItems = value; }
        }
        public FixedSizedQueue<string> ReplaceHistoryItems
        {
            get { return _replaceHistoryItems; }
            set { _replaceHistoryItems = value; }
        }

        private string _recentSearchFolder = string.Empty;
        public string RecentSearchFolder
        {
            get { return _recentSearchFolder; }
            set { _recentSearchFolder = value; }
        }

        public TextSearchSettings()
        {
            _searchHistoryItems = new FixedSizedQueue<string>(12);
            _replaceHistoryItems = new FixedSizedQueue<string>(12);
        }
        /// <summary>
        /// Empties the existing queues in place rather than replacing them, so any code holding a
        /// reference to them sees them cleared too.
        /// </summary>
        public void Clear()
        {
            _searchHistoryItems.Clear();
            _replaceHistoryItems.Clear();
            _recentSearchFolder = string.Empty;
        }
    }
}
