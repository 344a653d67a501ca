/*
 * Contract for a startable, cancelable task that exposes its state and is attached to an
 * IProgressTaskHost.
 */
namespace minoTec.Interface
{
    public interface IProgressTask
    {
        IProgressTaskHost Host { get; set; }

        TaskState State { get; }

        bool IsRunning { get; }

        void Start();
        void Cancel();
    }
}
