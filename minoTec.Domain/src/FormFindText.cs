/*
 * A find/replace dialog that reads the search and replacement text from two combo boxes, checks
 * it, and hands it, with the match-case and whole-word flags, to an ISearchTextProxy that does the
 * actual search or replace. On load, both combo boxes are filled from the proxy's item lists, and
 * SetControlStatus then shows or hides the replace row according to _mode. Every button or
 * Enter-key action first calls CollectDataFromUI, so _searchText and _replacement hold the latest
 * text only after that call. The Replace button has two jobs: in Search mode it only switches the
 * dialog into Replace mode.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal partial class FormFindText : Form
    {
        #region Properties

        /// <summary>
        /// Set by the constructor, with Search as the default; the Replace button moves it from
        /// Search to Replace, and nothing in this class moves it back.
        /// </summary>
        SearchDialogMode _mode;
        ISearchTextProxy _searchProxy;

        /// <summary>
        /// Snapshots of the combo box texts; ShowNotFound formats its message from _searchText, so
        /// CollectDataFromUI must run first.
        /// </summary>
        string _searchText = string.Empty;
        string _replacement = string.Empty;

        #endregion

        public FormFindText(ISearchTextProxy searchProxy, SearchDialogMode mode = SearchDialogMode.Search)
        {
            _mode = mode;
            _searchProxy = searchProxy;

            InitializeComponent();
        }

        #region Method - Business Logic

        /// <summary>
        /// Called on load and after each button action, so a mode change made by the Replace button
        /// shows the replace row at once.
        /// </summary>
        void SetControlStatus()
        {
            switch (_mode)
            {
                case SearchDialogMode.Search:
                    Text = Properties.Resources.FormFindText_Find;
                    _lblReplace.Visible = false;
                    _cboxReplaceWith.Visible = false;
                    break;
                case SearchDialogMode.Replace:
                    Text = Properties.Resources.FormFindText_Replace;
                    _lblReplace.Visible = true;
                    _cboxReplaceWith.Visible = true;
                    break;
            }
        }

        void CollectDataFromUI()
        {
            _searchText = _cboxSearchText.Text;
            _replacement = _cboxReplaceWith.Text;
        }

        /// <summary>
        /// Both combo boxes start from the proxy's stored lists; their entries are not written back
        /// to the proxy by this class.
        /// </summary>
        void InitUI()
        {
            List<string> searchItems;
            searchItems = _searchProxy.GetSearchItems();
            UtilUI.PopulateComboBox(_cboxSearchText, searchItems);

            searchItems = _searchProxy.GetRepleaceItems();
            UtilUI.PopulateComboBox(_cboxReplaceWith, searchItems);
        }

        /// <summary>
        /// Puts new text at the top of the list. Blank text and text already present are ignored.
        /// The comparison uses string.Equals on each item, so it is ordinal and case-sensitive:
        /// with "Foo" listed, "foo" is still added. An existing entry is not moved to the top.
        /// </summary>
        void AddItemToCombobox(string text, ComboBox combobox)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            var exist = false;
            var items = combobox.Items;
            foreach (var item in items)
            {
                if (text.Equals(item))
                {
                    exist = true;
                    break;
                }
            }

            if (!exist)
            {
                items.Insert(0, text);
            }
        }

        void ShowNotFound()
        {
            UtilMsgBox.ShowInfoMsg(string.Format(Properties.Resources.FormFindText_NotFound, _searchText));
        }

        /// <summary>
        /// Null, empty and whitespace-only text all fail: an error is shown and focus returns to
        /// the search box so the user can type.
        /// </summary>
        bool CheckSearchText()
        {
            bool ret = false;
            if (string.IsNullOrWhiteSpace(_searchText))
            {
                UtilMsgBox.ShowErrorMsg(Properties.Resources.FormFindText_ErrNoSearchText);

                _cboxSearchText.Focus();
                _cboxSearchText.Select();
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// SetControlStatus runs after InitUI so the title and replace row match the mode passed to
        /// the constructor.
        /// </summary>
        void FormFindText_Load(object sender, EventArgs e)
        {
            try
            {
                InitUI();
                SetControlStatus();

                _cboxSearchText.Focus();
                _cboxSearchText.Select();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The first click in Search mode only changes _mode, and the SetControlStatus call at the
        /// end then reveals the replace row. In Replace mode, the search text goes into the
        /// history, and the replacement goes in only when it is not blank, although an empty
        /// replacement is still passed to ReplaceTextWith. A false result shows the not-found
        /// message.
        /// </summary>
        void _btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                if (_mode == SearchDialogMode.Search)
                {
                    _mode = SearchDialogMode.Replace;
                }
                else
                {
                    CollectDataFromUI();
                    if (CheckSearchText())
                    {
                        AddItemToCombobox(_searchText, _cboxSearchText);
                        if (!string.IsNullOrWhiteSpace(_replacement))
                        {
                            AddItemToCombobox(_replacement, _cboxReplaceWith);
                        }

                        if (!_searchProxy.ReplaceTextWith(_searchText, _replacement, _cboxMatchCase.Checked, _cboxMatchWholeWord.Checked))
                        {
                            ShowNotFound();
                        }
                    }
                }
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The search text is added to the history before searching, even if nothing is found.
        /// </summary>
        void _btnFindNext_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                if (CheckSearchText())
                {
                    AddItemToCombobox(_searchText, _cboxSearchText);
                    if (!_searchProxy.SearchForText(_searchText, _cboxMatchCase.Checked, _cboxMatchWholeWord.Checked))
                    {
                        ShowNotFound();
                    }
                }
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Whitespace-only text passes this non-empty check, but CheckSearchText inside the click
        /// handler then rejects it with an error.
        /// </summary>
        void _cboxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    CollectDataFromUI();
                    if (!string.IsNullOrEmpty(_searchText))
                    {
                        _cboxSearchText.SelectAll();
                        _btnFindNext_Click(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Pressing Enter with an empty replacement does nothing; any other text runs the Replace
        /// button logic.
        /// </summary>
        void _cboxReplaceWith_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    CollectDataFromUI();
                    if (!string.IsNullOrEmpty(_replacement))
                    {
                        _cboxSearchText.SelectAll();
                        _btnReplace_Click(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }
}
