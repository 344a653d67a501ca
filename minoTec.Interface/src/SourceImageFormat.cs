namespace minoTec.Interface
{
    /// <summary>
    /// File format a batch job picks up from the source folder; All takes every supported format.
    /// </summary>
    public enum SourceImageFormat
    {
        All,
        Bmp,
        Png,
        Jpeg,
    }
}
