namespace minoTec.Interface
{
    /// <summary>
    /// Kind of map view a map provider shows.
    /// </summary>
    public enum MapType
    {
        RoadMap,
        SatelliteMap,
        HybridMap,
    }
}
