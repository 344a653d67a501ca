namespace minoTec.Interface
{
    /// <summary>
    /// Which ends of a scale line carry a tic; Open has none.
    /// </summary>
    public enum ScaleLineEnding
    {
        Both,
        Left,
        Right,
        Open,
    }
}
