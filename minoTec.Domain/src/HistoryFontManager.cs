/*
 * Manages the recently used font names in AppSettings.RecentFonts, with the newest stored last. It
 * exposes them newest first both as a list copy and as an enumeration that reads the settings
 * lazily. A name is added only when UtilFonts.FontExists accepts it, and an existing entry is
 * moved to the newest end rather than duplicated.
 */
using System.Collections.Generic;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    class HistoryFontManager : IHistoryFontManager, IEnumerable<string>
    {
        // **member variable
        AppEnvironment _appEnv;

        public int Count
        {
            get { return _appEnv.AppSettings.RecentFonts.Count; }
        }

        public int MaxCount
        {
            get { return _maxItemCount; }
        }

        /// <summary>
        /// Reported by MaxCount only; this class does not cap the list.
        /// </summary>
        int _maxItemCount = 10;

        #region Public methods

        public HistoryFontManager(AppEnvironment appEnv)
        {
            _appEnv = appEnv;
        }

        public void AddFontToHistory(string font)
        {
            // 기존의 리스트 안에 있는 항목 중에 같은 이름의 항목이 있으면 리스트 중간의 항목을 지운다.
            if (UtilFonts.FontExists(font))
            {
                // Names that FontExists rejects leave the history unchanged; adding after the
                // removal places the name at the newest end.
                _appEnv.AppSettings.RecentFonts.RemoveItem(font);
                _appEnv.AppSettings.RecentFonts.AddItem(font);
            }
        }

        public bool RemoveFontFromHistory(string font)
        {
            return _appEnv.AppSettings.RecentFonts.RemoveItem(font);
        }

        /// <summary>
        /// Returns a separate list, newest first, so later changes to the settings do not alter it.
        /// </summary>
        public List<string> GetHistoryFonts()
        {
            List<string> fontList = new List<string>();

            int recentCount = _appEnv.AppSettings.RecentFonts.Count;
            for (int i = recentCount - 1; i >= 0; i--)
            {
                string font = _appEnv.AppSettings.RecentFonts.GetItem(i);
                fontList.Add(font);
            }

            return fontList;
        }

        #endregion

        #region IEnumerable<string> Members

        /// <summary>
        /// Unlike GetHistoryFonts, each name is read from the settings as the enumeration advances;
        /// the count is taken once, when enumeration starts.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            int recentCount = _appEnv.AppSettings.RecentFonts.Count;
            for (int i = recentCount - 1; i >= 0; i--)
            {
                yield return _appEnv.AppSettings.RecentFonts.GetItem(i);
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
