namespace minoTec.Interface
{
    /// <summary>
    /// How the tiles of a sliced image are sized: by tile size, by numbers of rows and columns, or
    /// freely by hand.
    /// </summary>
    public enum SliceImageTileSizeMode
    {
        ByTileSize,
        ByTileNumbers,
        Arbitrary,
    }
}
