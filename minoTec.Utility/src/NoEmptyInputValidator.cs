/*
 * Rejects input that is empty or whitespace after trimming, returning false along with the
 * configured ErrorText. Valid input returns true with an empty error string.
 */
using minoTec.Interface;

namespace minoTec.Utility
{
    public class NoEmptyInputValidator : IInputValidator
    {
        private string _errText;
        public string ErrorText
        {
            get { return _errText; }
            set { _errText = value; }
        }

        public bool IsDataValid(string strInput, out string strErr)
        {
            strErr = "";
            strInput = strInput.Trim();
            if (string.IsNullOrWhiteSpace(strInput))
            {
                strErr = _errText;
                return false;
            }
            else
                return true;
        }
    }
}
