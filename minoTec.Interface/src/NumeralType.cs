namespace minoTec.Interface
{
    /// <summary>
    /// How the numbers of a numbered list are written. None means no numbering.
    /// </summary>
    public enum NumeralType
    {
        None,
        Normal,
        Alphabetic,
        Roman,
        SimplifiedChinese,
    }
}
