/*
 * Implements ILogger for the UI: LogError shows just the exception message in a message box,
 * SilentLogError discards the error, and the three ShowError overloads load a message, an
 * exception or both into one FormErrorDialog created with the logger and show it modally.
 */
using minoTec.Interface;
using System;
using System.Windows.Forms;

namespace minoTec.Controls
{
    public class Logger : ILogger
    {
        #region Member Fields

        /// <summary>
        /// Shared by every ShowError call, so each call overwrites the previous error before
        /// showing the dialog.
        /// </summary>
        private FormErrorDialog _errDialog;

        #endregion

        #region .ctor

        public Logger()
        {
            _errDialog = new FormErrorDialog();
        }

        #endregion

        #region ILogger Members

        public void LogError(Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }

        public void SilentLogError(Exception ex)
        {
            // Do Nothing
        }

        public void ShowError(Exception ex)
        {
            _errDialog.SetError(ex);
            _errDialog.ShowDialog();
        }

        public void ShowError(string strErrorMsg)
        {
            _errDialog.SetError(strErrorMsg);
            _errDialog.ShowDialog();
        }

        public void ShowError(string strErrorMsg, Exception ex)
        {
            _errDialog.SetError(strErrorMsg, ex);
            _errDialog.ShowDialog();
        }

        #endregion
    }
}
