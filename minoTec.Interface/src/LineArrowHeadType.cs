namespace minoTec.Interface
{
    /// <summary>
    /// End of a line an arrow head belongs to.
    /// </summary>
    public enum LineArrowHeadType
    {
        Unknown = -1,
        Start,
        End,
    }
}
