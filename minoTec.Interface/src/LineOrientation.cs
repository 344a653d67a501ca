namespace minoTec.Interface
{
    /// <summary>
    /// Direction of a straight line, as used for guide lines and rulers.
    /// </summary>
    public enum LineOrientation
    {
        Unknown = -1,
        Horizontal,
        Vertical,
    }
}
