namespace minoTec.Interface
{
    /// <summary>
    /// A corner of a rectangle.
    /// </summary>
    public enum RectCorner
    {
        LeftTop,
        RightTop,
        RightBottom,
        LeftBottom,
    }
}
