/*
 * Asks the user for a new tool item category name in a simple text dialog and rejects names that
 * are blank after trimming or already used by a category known to the searcher. The dialog is
 * given this object as its validator, and the trimmed text is returned only when the dialog closes
 * with OK.
 */
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class CustomToolItemCategoryNameInputer : IInputValidator
    {
        public CustomToolItemCategoryNameInputer(FormInputSimpleText frm, ICustomToolItemSearcher searcher, IWin32Window frmOwner)
        {
            _frmInput = frm;
            _searcher = searcher;
            _frmOwner = frmOwner;
        }

        #region IInputValidator Members

        public bool IsDataValid(string strInput, out string strErr)
        {
            strErr = "";
            // Leading and trailing spaces are removed first, so "  Pipes " is checked, and
            // reported as a duplicate, as "Pipes".
            strInput = strInput.Trim();
            if (string.IsNullOrEmpty(strInput))
            {
                strErr = Properties.Resources.CustomToolItemCategoryNameInputer_EmptyName;
                return false;
            }
            else if (_searcher.ContainsCategory(strInput))
            {
                strErr = string.Format(Properties.Resources.CustomToolItemCategoryNameInputer_NameDuplicated, strInput);
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool InputNewCategoryName(out string name)
        {
            bool result = false;
            name = "";
            // The form is reused, so its validator, captions and text are reset before every
            // showing.
            _frmInput.Validator = this;
            _frmInput.TextTitle = Properties.Resources.CustomToolItemCategoryNameInputer_NewText;
            _frmInput.Text = Properties.Resources.CustomToolItemCategoryNameInputer_NewTitle;
            _frmInput.TextInput = "";
            if (_frmInput.ShowDialog(_frmOwner) == DialogResult.OK)
            {
                // The returned name is trimmed the same way IsDataValid checked it.
                name = _frmInput.TextInput.Trim();
                result = true;
            }

            return result;
        }

        #endregion

        private FormInputSimpleText _frmInput;
        private ICustomToolItemSearcher _searcher;
        private IWin32Window _frmOwner;
    }
}
