/*
 * Asks the user for a new custom tool item name through a shared text-input dialog and also serves
 * as that dialog's validator. InputNewItemName resets the dialog's texts, installs itself as
 * Validator, and returns true with the trimmed name only when the dialog closes with OK.
 */
using System.Windows.Forms;
using minoTec.Domain.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain {
    internal class CustomToolItemNameInputer : IInputValidator {
        private FormInputSimpleText _frm;
        private IWin32Window _frmOwner;
        public CustomToolItemNameInputer(FormInputSimpleText frm, IWin32Window frmOwner) {
            _frm = frm;
            _frmOwner = frmOwner;
        }
        #region IInputValidator interface
        /// <summary>
        /// Whitespace-only input counts as empty and is rejected. No other rule is applied, so
        /// duplicate names pass; strInput must not be null.
        /// </summary>
        public bool IsDataValid(string strInput, out string strErr) {
            strErr = "";
            strInput = strInput.Trim();
            if (string.IsNullOrEmpty(strInput)) {
                strErr = Resources.CustomToolItemCategoryNameInputer_EmptyName;
                return false;
            }
            return true;
        }
        #endregion
        public bool InputNewItemName(out string name) {
            bool bRtn = false;
            name = "";
            _frm.Validator = this;
            _frm.TextTitle = Resources.CustomToolItemNameInputer_NewText;
            _frm.Text = Resources.CustomToolItemNameInputer_NewTitle;
            _frm.TextInput = "";
            DialogResult dlgRtn = _frm.ShowDialog(_frmOwner);
            if (dlgRtn == DialogResult.OK) {
                name = _frm.TextInput.Trim();
                bRtn = true;
            }
            return bRtn;
        }
    }
}
