/*
 * Forwards error logging and error display to one static ILogger set by Init. Until Init is
 * called, or after it is called with null, every call does nothing. The Control overloads move the
 * call onto the control's UI thread with BeginInvoke when needed, then reach the same string or
 * exception overloads.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class LogHelper
    {
        /// <summary>
        /// Shared by every caller; Init simply overwrites it.
        /// </summary>
        private static ILogger _logger;

        #region Init Log Engin
        public static void Init(ILogger logger)
        {
            _logger = logger;
        }
        public static ILogger GetLogger()
        {
            return _logger;
        }
        #endregion

        #region Log function
        public static void LogError(System.Exception ex)
        {
            if (_logger != null)
            {
                // LogError, SilentLogError and ShowError differ only in which ILogger method they
                // reach. Each one checks _logger at the time of the call.
                _logger.LogError(ex);
            }
        }
        public static void SilentLogError(System.Exception ex)
        {
            if (_logger != null)
            {
                _logger.SilentLogError(ex);
            }
        }
        public static void ShowError(System.Exception ex)
        {
            if (_logger != null)
            {
                _logger.ShowError(ex);
            }
        }
        public static void ShowError(string strMsg)
        {
            if (_logger != null)
            {
                _logger.ShowError(strMsg);
            }
        }
        public static void ShowError(string strMsg, Exception ex)
        {
            if (_logger != null)
            {
                _logger.ShowError(strMsg, ex);
            }
        }
        public static void ShowError(Control owner, string strMsg)
        {
            // With no owner nothing is shown, even if a logger is set.
            if (owner == null)
            {
                return;
            }
            if (owner.InvokeRequired)
            {
                // BeginInvoke returns at once, so the message is shown later on the UI thread and
                // this method does not wait for it.
                owner.BeginInvoke((Action)delegate
                {
                    ShowError(strMsg);
                });
            }
            else
            {
                ShowError(strMsg);
            }
        }
        public static void ShowError(Control owner, Exception ex)
        {
            if (owner == null)
            {
                return;
            }
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke((Action)delegate
                {
                    ShowError(ex);
                });
            }
            else
            {
                ShowError(ex);
            }
        }
        public static void ShowError(Control owner, string errMsg, Exception ex)
        {
            if (owner == null)
            {
                return;
            }
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke((Action)delegate
                {
                    ShowError(errMsg, ex);
                });
            }
            else
            {
                ShowError(errMsg, ex);
            }
        }
        #endregion
    }
}
