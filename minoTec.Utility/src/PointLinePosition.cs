namespace minoTec.Utility
{
    /// <summary>
    /// Side of a directed line a point lies on (UtilGraphic.DeterminePointOnLineSide); Undefined
    /// when the line has no length.
    /// </summary>
    public enum PointLinePosition
    {
        Undefined,
        On,
        Left,
        Right,
    }
}
