namespace minoTec.Utility
{
    /// <summary>
    /// Direction to scroll a vertical scroll bar.
    /// </summary>
    public enum VerticalScrollDirection
    {
        Up,
        Down,
    }
}
