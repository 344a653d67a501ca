namespace minoTec.Utility
{
    /// <summary>
    /// How finely a curve is sampled: Low when zoomed far out, Mid at ordinary zoom, High when
    /// zoomed far in (see ResolutionResolver).
    /// </summary>
    public enum ResolutionLevel
    {
        Low,
        Mid,
        High,
    }
}
