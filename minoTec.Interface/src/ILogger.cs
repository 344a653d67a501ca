using System;

namespace minoTec.Interface
{
    public interface ILogger
    {
        void LogError(Exception ex);

        /// <summary>
        /// Almost the same with LogError;
        /// difference: LogError() won't ask user whether to report the bug, while SilentLogError() WILL
        /// </summary>
        void SilentLogError(Exception ex);

        /// <summary>
        /// There are three ShowError overloads: exception only, message only, or both together.
        /// </summary>
        void ShowError(Exception ex);
        void ShowError(string strErrorMsg);
        void ShowError(string strErrorMsg, Exception ex);
    }
}
