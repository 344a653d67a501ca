/*
 * Callbacks a background task uses to report errors, exceptions and messages, drive a progress
 * display, and signal completion or cancellation.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// 异步任务的监控窗口
    /// </summary>
    public interface ITaskHost
    {
        void ReportError(string msg);
        void ReportException(string msg, System.Exception ex);
        void ReportMessage(string msg);

        void ShowProgressMessage(string msg);
        void ClearProgressMessage();
        void InitProgress(int max);
        void IncreaseProgress();

        void OnTaskCompleted();
        void OnTaskCanceled();
    }

}
