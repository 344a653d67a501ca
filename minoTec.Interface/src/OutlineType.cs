namespace minoTec.Interface
{
    /// <summary>
    /// How a shape's outline is drawn: not at all, with one colour, or with a layered line style.
    /// Settings store the member by name (NameTypeConverter); a missing name reads as Color.
    /// </summary>
    public enum OutlineType
    {
        None,
        Color,
        LineStyle,
    }
}
