namespace minoTec.Interface
{
    /// <summary>
    /// The way a leader line runs from its start point to its mid point. Unknown is -1, so
    /// default(PointingDirection) is Left.
    /// </summary>
    public enum PointingDirection
    {
        Unknown = -1,
        Left,
        Up,
        Right,
        Down,
    }
}
