namespace minoTec.Interface
{
    /// <summary>
    /// Web map service that shows an image's GPS position.
    /// </summary>
    public enum MapProvider
    {
        OpenStreetMap,
        GoogleMap,
        AMap,
    }
}
