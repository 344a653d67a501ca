using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Utility;


namespace minoTec.Domain
{
    internal interface ISearchTextProxy
    {
        string RecentSearchFolder { get; set; }

        /// <summary>
        /// Selects the next shape whose text holds the search text; false when none holds it.
        /// </summary>
        bool SearchForText(string searchText, bool matchCase, bool matchWholeWord);

        /// <summary>
        /// Replaces the search text in the selected or next matching shape; false when none holds it.
        /// </summary>
        bool ReplaceTextWith(string searchText, string replacement, bool matchCase, bool matchWholeWord);

        void UpdateSearchInfo(string searchText, string searchFolder);

        List<string> GetSearchItems();

        /// <summary>
        /// Returns the replacement texts for the replace dialog.
        /// </summary>
        List<string> GetRepleaceItems();
    }
}
