namespace minoTec.Interface
{
    /// <summary>
    /// Vertical alignment of text in its box.
    /// </summary>
    public enum TextVerticalAlign
    {
        Top,
        Middle,
        Bottom,
    }
}
