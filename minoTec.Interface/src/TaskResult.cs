namespace minoTec.Interface
{
    /// <summary>
    /// Outcome of a background task; Cancelled means the user stopped it.
    /// </summary>
    public enum TaskResult
    {
        Succeeded,
        Failed,
        Cancelled,
    }
}
