/*
 * Gathers error messages and their exception text into one buffer, created on the first AddError,
 * so HasErrors is true only once an error has been recorded.
 */
using System;
using System.Text;

namespace minoTec.Utility
{
    public class SeriesErrorHandler
    {
        StringBuilder _strError;

        public bool HasErrors
        {
            get { return _strError != null; }
        }

        public void AddError(string strErr, Exception ex)
        {
            if (_strError == null)
            {
                _strError = new StringBuilder();
            }

            // Each entry is the message and the exception text run together, followed by a line
            // break.
            _strError.Append(strErr);
            _strError.Append(ex.ToString());
            _strError.AppendLine();
        }

        public string GetAllErrors()
        {
            if (_strError == null)
            {
                return string.Empty;
            }

            return _strError.ToString();
        }
    }
}
