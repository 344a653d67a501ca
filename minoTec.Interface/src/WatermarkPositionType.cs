namespace minoTec.Interface
{
    /// <summary>
    /// How a watermark is placed: once at an anchor position, or tiled over the image.
    /// </summary>
    public enum WatermarkPositionType
    {
        Anchor,
        Tile,
    }
}
