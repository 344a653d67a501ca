namespace minoTec.Interface
{
    /// <summary>
    /// Whether a shape points up or down (the vertical counterpart of HorizontalDirection).
    /// </summary>
    public enum VerticalDirection
    {
        Up,
        Down,
    }
}
