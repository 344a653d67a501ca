namespace minoTec.Interface
{
    /// <summary>
    /// Horizontal alignment of text in its box.
    /// </summary>
    public enum TextHorizontalAlign
    {
        Left,
        Center,
        Right,
    }
}
