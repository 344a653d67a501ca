namespace minoTec.Interface
{
    /// <summary>
    /// Side a link bracket's arms point to: the right edge (ToRight, the default) or the left edge.
    /// </summary>
    public enum LinkLineDirection
    {
        ToRight,
        ToLeft,
    }
}
