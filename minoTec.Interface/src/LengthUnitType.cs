namespace minoTec.Interface
{
    /// <summary>
    /// Family of length units: metric (mm, cm, m) or imperial (inch, foot).
    /// </summary>
    public enum LengthUnitType
    {
        None = -1,
        Metric,
        Imperial,
    }
}
