namespace minoTec.Interface
{
    /// <summary>
    /// Layout of tiled watermarks: a plain grid, or a diamond pattern where every other row is
    /// shifted by half a tile.
    /// </summary>
    public enum TilePattern
    {
        Grid,
        Diamond,
    }
}
