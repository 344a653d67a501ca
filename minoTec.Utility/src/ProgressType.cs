namespace minoTec.Utility
{
    /// <summary>
    /// How ProgressDialog shows progress: as a percentage, or as a marquee when the task cannot
    /// tell how far it is.
    /// </summary>
    public enum ProgressType
    {
        Percentage,
        Indeterminate,
    }
}
