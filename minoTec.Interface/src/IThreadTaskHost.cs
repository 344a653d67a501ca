/*
 * Lets a worker ask whether to continue and report its result when finished.
 */
namespace minoTec.Interface
{
    public interface IThreadTaskHost
    {
        bool CanContinue();
        void AsyncTaskCompleted(TaskResult result);
    }
}
