namespace minoTec.Interface
{
    /// <summary>
    /// State of a worker thread's task.
    /// </summary>
    public enum TaskState
    {
        RunningState,
        CompletedState,
        ErrorState,
    }
}
