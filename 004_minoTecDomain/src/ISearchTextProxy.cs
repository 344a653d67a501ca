using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Utility;


namespace minoTec.Domain
{
    internal interface ISearchTextProxy
    {
        string RecentSearchFolder { get; set; }

        void SearchForText(string searchText);

        void ReplaceTextWith(string searchText, string replacement);

        void UpdateSearchInfo(string searchText, string searchFolder);

        List<string> GetSearchItems();

        /// <summary>
        /// Returns the replacement texts for the replace dialog.
        /// </summary>
        List<string> GetRepleaceItems();
    }
}
