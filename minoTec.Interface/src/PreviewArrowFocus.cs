namespace minoTec.Interface
{
    /// <summary>
    /// Which end of the preview line an arrow head is shown on: Begin is the line's start, End its
    /// end; None shows the arrow at both ends.
    /// </summary>
    public enum PreviewArrowFocus
    {
        None,
        Begin,
        End,
    }
}
