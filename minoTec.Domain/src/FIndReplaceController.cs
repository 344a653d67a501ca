using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using minoTec.Editor;
using minoTec.Render;

namespace minoTec.Domain
{
    /// <summary>
    /// Opens the find and replace dialogs, finds and replaces their text in the shapes of the open
    /// document, and records their search and replace text in the shared text search settings
    /// history.
    /// </summary>
    internal class FindReplaceController : ISearchTextProxy
    {
        #region Member Variables

        private TextSearchSettings _textSearchSettings;
        private IDialogFactory _dialogFactory;
        private EditController _edtController;

        #endregion

        #region Properties

        public string RecentSearchFolder
        {
            get { return _textSearchSettings.RecentSearchFolder; }
            set { _textSearchSettings.RecentSearchFolder = value; }
        }
        #endregion

        #region Construction
        public FindReplaceController(IDialogFactory dialogFactory, EditController edtController)
        {
            _dialogFactory = dialogFactory;
            _edtController = edtController;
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

        /// <summary>
        /// The pattern that finds the search text, honouring the dialogs' match options; a whole
        /// word has no letter, digit or underscore right before or after it.
        /// </summary>
        public static Regex CreateSearchPattern(string searchText, bool matchCase, bool matchWholeWord)
        {
            string pattern = Regex.Escape(searchText);
            if (matchWholeWord)
            {
                pattern = @"(?<!\w)" + pattern + @"(?!\w)";
            }
            return new Regex(pattern, matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// True when the text of the shape, or of a shape in the group, holds the pattern.
        /// </summary>
        public static bool ShapeHoldsText(IShape shape, Regex pattern)
        {
            return ShapeTraverse.TestShape(shape, s => ShapeTypeInfo.SupportText(s) && s.BlockText != null
                && pattern.IsMatch(s.BlockText.Text ?? string.Empty));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Walks the editor's own "select next" round from the current selection (from the first
        /// shape when nothing is selected) until a shape holds the pattern. When none does, the
        /// round ends where it began and an empty selection stays empty.
        /// </summary>
        private bool SelectNextShapeWithText(Regex pattern)
        {
            IShape start = _edtController.CurrentShape;
            if (start == null)
            {
                _edtController.SelectLast();
            }

            IShape last = _edtController.CurrentShape;
            IShape shape = last;
            while (shape != null)
            {
                _edtController.SelectNext();
                shape = _edtController.CurrentShape;
                if (ShapeHoldsText(shape, pattern))
                {
                    return true;
                }
                if (shape == last)
                {
                    break;
                }
            }

            if (start == null)
            {
                _edtController.SelectNone();
            }
            return false;
        }

        #endregion

        #region ISearchTextProxy
        /// <summary>
        /// Whitespace-only text is never added to the history. IsNullOrWhiteSpace already covers
        /// the null and empty cases.
        /// </summary>
        public bool SearchForText(string searchText, bool matchCase, bool matchWholeWord)
        {
            if(!string.IsNullOrEmpty(searchText) && !string.IsNullOrWhiteSpace(searchText))
            {
                _textSearchSettings.SearchHistoryItems.EnqueItem(searchText);
            }

            return !string.IsNullOrEmpty(searchText)
                && SelectNextShapeWithText(CreateSearchPattern(searchText, matchCase, matchWholeWord));
        }

        /// <summary>
        /// Nothing is recorded when the search text is null or empty, not even the replacement.
        /// Whitespace-only values are never stored. The selected shape is changed when it holds
        /// the text, otherwise the next one that does; the editor's text command makes it undoable.
        /// </summary>
        public bool ReplaceTextWith(string searchText, string replacement, bool matchCase, bool matchWholeWord)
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

                Regex pattern = CreateSearchPattern(searchText, matchCase, matchWholeWord);
                if (ShapeHoldsText(_edtController.CurrentShape, pattern) || SelectNextShapeWithText(pattern))
                {
                    // Only the text shape holding the match changes, inside a group that child.
                    IShape shape = ShapeTraverse.FindShape(_edtController.CurrentShape, s => ShapeHoldsText(s, pattern));
                    _edtController.SetTextForShapes(new List<IShape> { shape }, pattern.Replace(shape.BlockText.Text, m => replacement ?? string.Empty));
                    return true;
                }
            }
            return false;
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
