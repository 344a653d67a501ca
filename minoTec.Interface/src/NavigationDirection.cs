namespace minoTec.Interface
{
    /// <summary>
    /// Compass direction of a GPS reference (latitude N/S, longitude E/W). Unknown is -1, the value
    /// a reader returns when the tag is missing or holds no valid letter.
    /// </summary>
    public enum NavigationDirection
    {
        Unknown = -1,
        North,
        South,
        East,
        West,
    }
}
