namespace minoTec.Interface
{
    /// <summary>
    /// Where a shape's label sits. Center is the default; the Arc members are for angular
    /// dimensions.
    /// </summary>
    public enum TextPositionType
    {
        Auto,
        Center,
        Left,
        Top,
        Right,
        Bottom,
        InnerArc,
        OuterArc,
        ArcStart,
        ArcEnd,
    }
}
