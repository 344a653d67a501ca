/*
 * Runs a modal text input dialog and keeps the last accepted text and reading direction between
 * calls. EditText returns true with the entered values only when the dialog closes with OK.
 * Otherwise the outputs are empty text and Unknown direction, and the stored values stay
 * unchanged.
 */
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Editor
{
    public class TextInputController
    {
        private string _strText = "";
        private TextRightToLeft _rtl = TextRightToLeft.Unknown;
        private ISpecialCharSymbolSettings _specialCharSettings;

        public string Text
        {
            get { return _strText; }
            set { _strText = value; }
        }

        public TextRightToLeft RightToLeft
        {
            get { return _rtl; }
            set { _rtl = value; }
        }

        public TextInputController(ISpecialCharSymbolSettings specialCharSettings)
        {
            _specialCharSettings = specialCharSettings;
        }

        public bool EditText(out string strText, out TextRightToLeft rtl)
        {
            bool success = false;
            strText = "";
            rtl = TextRightToLeft.Unknown;

            // The form is disposed at the end of each call, whatever the dialog result.
            using (FormInputText formInputText = new FormInputText())
            {
                // The stored text, empty before the first accepted input, prefills the dialog; the
                // stored direction is not passed in.
                formInputText.InputText = _strText;
                formInputText.Init(_specialCharSettings);

                if (formInputText.ShowDialog() == DialogResult.OK)
                {
                    _strText = formInputText.InputText;
                    _rtl = formInputText.TextRightToLeft;

                    strText = _strText;
                    rtl = _rtl;
                    success = true;
                }
            }

            return success;
        }
    }
}
