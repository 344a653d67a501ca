/*
 * Modal picker that lets the user choose one character from a set of symbol subsets. InitMembers
 * ties one List<SpecialCharSymbol> to the displayer and the gallery, then fills the subset combo.
 * Choosing a subset refills that list and redraws the gallery, and each change of gallery item
 * writes that item's code as hex into _txtCode. The OK button, a double click, or Return on a
 * valid item parses that hex text back into _currentSymbol and closes with DialogResult.OK, after
 * which callers read GetCurrentSymbol. The displayer is disposed together with the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public partial class FormChooseSpecialCharSymbol : Form, ISupportLayoutPersist
    {
        /// <summary>
        /// Single list instance shared with _displayer and the gallery; it is filled in place and
        /// only assigned in InitMembers, so all three keep seeing the same data.
        /// </summary>
        private List<SpecialCharSymbol> _vItems;
        private SpecialCharSymbolDisplayer _displayer;

        /// <summary>
        /// Wraps _cboxSubset so each entry carries a UnicodeCategory, stored as an int, next to its
        /// display name.
        /// </summary>
        private ComboDropList _cbListSubset;

        // store the char the user selected
        private char _currentSymbol;

        public FormChooseSpecialCharSymbol()
        {
            InitializeComponent();
            InitMembers();
        }

        #region IMemberInitiator

        private void InitMembers()
        {
            this._vItems = new List<SpecialCharSymbol>();

            this._displayer = new SpecialCharSymbolDisplayer();
            // Handing over the still empty list works because later subset changes fill this same
            // instance rather than replacing it.
            this._displayer.SetOriginalData(_vItems);
            this._displayer.SetDisplayFontSize(20);

            this._ucGalleryItemList.Init(_displayer);

            this._cbListSubset = new ComboDropList();
            _cbListSubset.Init(_cboxSubset);
            // Subsets appear in the combo in the order added here; the visible name comes from the
            // symbol catalogue, and the stored value is the category cast to int.
            AddSubsetToComboBox(UnicodeCategory.Latin1);
            AddSubsetToComboBox(UnicodeCategory.LatinExtendedA);
            AddSubsetToComboBox(UnicodeCategory.LatinExtendedB);
            AddSubsetToComboBox(UnicodeCategory.IPAExtensions);

            AddSubsetToComboBox(UnicodeCategory.Greek);
            AddSubsetToComboBox(UnicodeCategory.LetterLikeSymbols);
            AddSubsetToComboBox(UnicodeCategory.NumberForms);

            AddSubsetToComboBox(UnicodeCategory.Arrows);
            AddSubsetToComboBox(UnicodeCategory.MathematicalOperators);
            AddSubsetToComboBox(UnicodeCategory.EnclosedAlphanumerics);

            AddSubsetToComboBox(UnicodeCategory.BoxDrawing);
            AddSubsetToComboBox(UnicodeCategory.MiscellaneousSymbols);
            AddSubsetToComboBox(UnicodeCategory.Dingbats);
        }

        #endregion

        /// <summary>
        /// Holds a chosen character only after the dialog closed through one of the OK paths;
        /// otherwise it is the char default, '\0'.
        /// </summary>
        public char GetCurrentSymbol()
        {
            return this._currentSymbol;
        }

        private void AddSubsetToComboBox(UnicodeCategory cat)
        {
            string str = SystemAllSpecialCharSymbols.GetInstance().GetCategoryName(cat);
            _cbListSubset.AddItem((int)cat, str);
        }

        /// <summary>
        /// True only for 0 &lt;= index &lt; _vItems.Count; the gallery starts at -1 (its designer
        /// value), which counts as no selection.
        /// </summary>
        private bool IsIndexValid(int index)
        {
            if (index < 0)
            {
                return false;
            }
            return index < this._vItems.Count;
        }

        private void UpdateUIForCurrentItem()
        {
            // Keeps _txtCode in step with the gallery: a valid index shows that symbol's code in
            // hex, and anything else, such as -1 or an index past the end of a shorter refilled
            // list, empties the box.
            int index = this._ucGalleryItemList.CurrentItemIndex;
            if (IsIndexValid(index))
            {
                // update the info text
                SpecialCharSymbol charSymbol = _vItems[index];
                this._txtCode.Text = UtilGeneralConversion.CharToHexString(charSymbol.Symbol);
            }
            else
            {
                // no item selected
                this._txtCode.Text = string.Empty;
            }
        }

        private void FormChooseSpecialCharSymbol_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = SystemEnv.GetInstance().ApplicationIcon;
                
                // equally horizontally place _btnOK and _btnCancel at bottom of the form.
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);

                // select by default the first subset in the listbox
                this._cbListSubset.CurrentItemInt = 0;
                // Run here so the code box matches whatever gallery item is current when the form
                // first shows.
                UpdateUIForCurrentItem();

                // Focusing the gallery lets Return act on the current item at once, through
                // _ucGalleryItemList_KeyDown.
                this.ActiveControl = this._ucGalleryItemList;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormChooseSpecialCharSymbol_Resize(object sender, EventArgs e)
        {
            try
            {
                // Re-centred on every resize so the buttons stay centred as the bottom panel
                // changes width.
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _cboxSubset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo value is the int stored by AddSubsetToComboBox, so casting it back
                // gives the category.
                UnicodeCategory cat = (UnicodeCategory)_cbListSubset.CurrentItemInt;

                // get the symbols for the given category
                SystemAllSpecialCharSymbols.GetInstance().GetSymbolsForCategory(cat, _vItems);

                // update the UI
                _ucGalleryItemList.UpdateUI();

                // reset the gallery list item to be the first
                _ucGalleryItemList.CurrentItemIndex = 0;

                // update the selecte info as the item changed
                UpdateUIForCurrentItem();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucGalleryItemList_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateUIForCurrentItem();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The symbol is parsed back from the hex text in the editable _txtCode rather than
                // read from _vItems, so a code typed by hand also counts; the char cast keeps only
                // the low 16 bits of the parsed int. If parsing throws, the error is shown and the
                // dialog stays open.
                this._currentSymbol = (char)UtilConverter.HexStringToInt32(this._txtCode.Text);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucGalleryItemList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                int index = this._ucGalleryItemList.CurrentItemIndex;
                // With no valid current item a double click is ignored; otherwise it does the same
                // as _btnOK_Click.
                if (IsIndexValid(index))
                {
                    // if current index valid, mimic the click of _btnOK.
                    this._currentSymbol = (char)UtilConverter.HexStringToInt32(this._txtCode.Text);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucGalleryItemList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int index = this._ucGalleryItemList.CurrentItemIndex;
                // Only Return on a valid item accepts; every other key is left alone.
                if (e.KeyCode == Keys.Return && IsIndexValid(index))
                {
                    // if current index valid, mimic the click of _btnOK.
                    this._currentSymbol = (char)UtilConverter.HexStringToInt32(this._txtCode.Text);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
