namespace minoTec.Domain
{
    /// <summary>
    /// The side a screen tool's info panel or magnifier keeps: left (a fixed panel sits in the
    /// top-left corner) or right (a fixed panel sits in the bottom-right corner).
    /// </summary>
    public enum ControlPanelPositionType
    {
        Left,
        Right
    }
}
