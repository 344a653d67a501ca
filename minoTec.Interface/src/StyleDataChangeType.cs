namespace minoTec.Interface
{
    /// <summary>
    /// Which kind of style data has changed.
    /// </summary>
    public enum StyleDataChangeType
    {
        Unknown,
        ArrowHead,
    }
}
