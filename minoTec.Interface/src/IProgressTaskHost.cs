/*
 * Callbacks a host receives for progress updates, completion and cancellation.
 */
namespace minoTec.Interface
{
    public interface IProgressTaskHost
    {
        void OnProgressCompleted();
        void OnProgressCanceled();
        void OnUpdateProgress(int percentage, string status);
    }
}
