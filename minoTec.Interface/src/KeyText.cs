/*
 * Pairs a Windows Forms key value with a text string; both are freely settable, and the
 * parameterless constructor starts from no key and an empty string.
 */
using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Key and text
    /// </summary>
    public class KeyText
    {
        public Keys Keys
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public KeyText()
        {
            _key = Keys.None;
            _text = "";
        }

        /// <summary>
        /// Both arguments are stored as given, so passing null text leaves Text null.
        /// </summary>
        public KeyText(Keys key, string text)
        {
            _key = key;
            _text = text;
        }

        #region Private Members
        private Keys _key;
        private string _text;
        #endregion
    }
}
