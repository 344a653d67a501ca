using System;

namespace minoTec.Interface
{
    /// <summary>
    /// background thread resource executor
    /// </summary>
    public interface IThreadTaskWorker
    {
        /// <summary>
        /// Runs work on a background thread; set Host before Start.
        /// </summary>
        bool IsRunning { get; }
        IThreadTaskHost Host { set; }
        void Start();
        /// <summary>
        /// Gives the exception that stopped the work.
        /// </summary>
        void GetError(out Exception exception);
    }
}
