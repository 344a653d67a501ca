namespace minoTec.Interface
{
    /// <summary>
    /// Which part of a shape is kept after it is split by a line: the part above or left of it
    /// (KeepFirst), below or right of it (KeepSecond), between two split lines (KeepMid), or both
    /// parts as separate shapes (KeepBoth).
    /// </summary>
    public enum SplitResult
    {
        KeepBoth,
        KeepFirst,
        KeepSecond,
        KeepMid,
    }
}
