namespace minoTec.Interface
{
    /// <summary>
    /// The side of the box that holds the longer (primary) base of a trapezoid or the bar of a T.
    /// </summary>
    public enum PrimaryBasePosition
    {
        Top,
        Bottom,
        Left,
        Right,
    }
}
