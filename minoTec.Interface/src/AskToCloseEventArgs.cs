/*
 * Event data carrying a DialogResult set at construction. The setter lets any holder of the object
 * replace the value and lets others read the updated result.
 */
using System;
using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the ask-to-close (X) event data.
    /// </summary>
    public class AskToCloseEventArgs : EventArgs
    {
        private DialogResult _reulst;

        public DialogResult DialogResult
        {
            get { return _reulst; }
            set { _reulst = value; }
        }

        public AskToCloseEventArgs(DialogResult result)
        {
            _reulst = result;
        }
    }
}
