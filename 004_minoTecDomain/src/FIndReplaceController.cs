using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using System.Collections.Generic;
using minoTec.Editor;

namespace minoTec.Domain
{
    /// <summary>
    /// Opens the find and replace dialogs and records their search and replace text in the shared
    /// text search settings history.
    /// </summary>
    internal class FindReplaceController : ISearchTextProxy
    {
        #region Member Variables

        private TextSearchSettings _textSearchSettings;
        private IDialogFactory _dialogFactory;

        #endregion

        #region Properties

        public string RecentSearchFolder
        {
            get { return _textSearchSettings.RecentSearchFolder; }
            set { _textSearchSettings.RecentSearchFolder = value; }
        }
        #endregion

        #region Construction
        public FindReplaceController(IDialogFactory dialogFactory)
        {
            _dialogFactory = dialogFactory;
            // Holds the application-wide settings object, so history changes show up wherever
            // those settings are used.
            _textSearchSettings = AppEnvironment.GetInstance().AppSettings.TextSearchSettings;
        }

        #endregion

        #region Public Methods

        public void FindText()
        {
            using (FormFindText frm = new FormFindText(this, SearchDialogMode.Search)) // modal dialog
            {
                frm.ShowDialog();
            }
        }

        public void ReplaceText()
        {
            using (FormFindText frm = new FormFindText(this, SearchDialogMode.Replace)) // modal dialog
            {
                frm.ShowDialog();
            }
        }

        public void FindTextInFiles()
        {
            // The factory result is cast with "as", so a dialog of another type gives null here.
            using (FormFindTextInFiles frm = _dialogFactory.CreateNewDialog("Dialog_FindTextInFiles") as FormFindTextInFiles)
            {
                frm.Init(this);

                frm.ShowDialog();
            }
        }

        #endregion

        #region ISearchTextProxy
        /// <summary>
        /// Whitespace-only text is never added to the history. IsNullOrWhiteSpace already covers
        /// the null and empty cases.
        /// </summary>
        public void SearchForText(string searchText)
        {
            if(!string.IsNullOrEmpty(searchText) && !string.IsNullOrWhiteSpace(searchText))
            {
                _textSearchSettings.SearchHistoryItems.EnqueItem(searchText);
            }
        }

        /// <summary>
        /// Nothing is recorded when the search text is null or empty, not even the replacement.
        /// Whitespace-only values are never stored.
        /// </summary>
        public void ReplaceTextWith(string searchText, string replacement)
        {
            if (!string.IsNullOrEmpty(searchText))
            {
                if (!string.IsNullOrWhiteSpace(searchText))
                {
                    _textSearchSettings.SearchHistoryItems.EnqueItem(searchText);
                }

                if (!string.IsNullOrWhiteSpace(replacement))
                {
                    _textSearchSettings.ReplaceHistoryItems.EnqueItem(replacement);
                }
            }
        }

        /// <summary>
        /// Blank values leave the history and the recent folder unchanged, so an empty folder never
        /// erases the last one.
        /// </summary>
        public void UpdateSearchInfo(string searchText, string searchFolder)
        {
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                _textSearchSettings.SearchHistoryItems.EnqueItem(searchText);
            }

            if (!string.IsNullOrWhiteSpace(searchFolder))
            {
                _textSearchSettings.RecentSearchFolder = searchFolder;
            }
        }

        /// <summary>
        /// The history is returned in reverse of insertion order.
        /// </summary>
        public List<string> GetSearchItems()
        {
            return _textSearchSettings.SearchHistoryItems.GetItemsInReverseOrder();
        }

        public List<string> GetRepleaceItems()
        {
            return _textSearchSettings.ReplaceHistoryItems.GetItemsInReverseOrder();
        }
        #endregion
    }
}
