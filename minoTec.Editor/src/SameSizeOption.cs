namespace minoTec.Editor
{
    /// <summary>
    /// Which dimension of the first selected shape the other selected shapes take over.
    /// </summary>
    public enum SameSizeOption
    {
        None,
        Width,
        Height,
        Both,
    }
}
