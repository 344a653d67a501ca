namespace minoTec.Interface
{
    /// <summary>
    /// File format a batch or slice job writes; SameAsOriginal keeps each source file's format.
    /// </summary>
    public enum OutputImageFormat
    {
        SameAsOriginal,
        Bmp,
        Png,
        Jpeg,
    }
}
