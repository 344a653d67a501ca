namespace minoTec.Interface
{
    /// <summary>
    /// Orientation of a printed or exported page; Auto follows the image's aspect.
    /// </summary>
    public enum PageOrientation
    {
        Auto,
        Portrait,
        Landscape,
    }
}
