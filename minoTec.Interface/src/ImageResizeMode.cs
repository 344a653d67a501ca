namespace minoTec.Interface
{
    /// <summary>
    /// How an exported or converted image is resized.
    /// </summary>
    public enum ImageResizeMode
    {
        KeepOriginalSize,
        ByPercentage,
        ByPixel,
    }
}
