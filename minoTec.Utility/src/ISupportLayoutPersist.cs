namespace minoTec.Utility
{
    /// <summary>
    /// Marks a form whose size and position are saved when it closes and restored when it is
    /// shown again.
    /// </summary>
    public interface ISupportLayoutPersist
    {
    }
}
