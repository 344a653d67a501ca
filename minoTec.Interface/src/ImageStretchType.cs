namespace minoTec.Interface
{
    /// <summary>
    /// How an image fills a shape: at its original size (placed by Align and Offset), stretched to
    /// fill the shape, or zoomed by the ZoomFactor percentage.
    /// </summary>
    public enum ImageStretchType
    {
        OriginalSize,
        FitToFill,
        ZoomByPercent,
    }
}
