namespace minoTec.Interface
{
    /// <summary>
    /// One property inside a setting, so that only that part of a setting is copied or applied.
    /// None means the whole setting; All likewise copies every property.
    /// </summary>
    public enum ShapeElementaryPropertyType
    {
        None,
        All,
        // outline
        LineColor,
        LineThickness,
        LineStyle,
        DashPattern,
        StartArrow,
        EndArrow,
        StartEndArrow,
        // fill
        FillColor,
        Image,
        // font
        FontName,
        FontSize,
        FontStyle,
        FontColor,
        // block text
        Text,
        HorizontalAlign,
        VerticalAlign,
        Margin,
        LineSpacing,
        FirstLineIndent,
        ParagraphBullet,
        ParagraphNumberingIndent,
    }
}
