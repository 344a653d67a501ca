namespace minoTec.Interface
{
    /// <summary>
    /// How shapes are aligned to one another, or to which edge or center of the canvas a
    /// watermark is anchored. None aligns nothing.
    /// </summary>
    public enum ObjectsAlignType
    {
        None,
        LeftAlign,
        HorizontalCenter,
        RightAlign,
        TopAlign,
        VerticalCenter,
        BottomAlign,
    }
}
