namespace minoTec.Interface
{
    /// <summary>
    /// ScaleLine draws the main line with end tics, Bar a filled bar.
    /// </summary>
    public enum ScaleBarStyle
    {
        ScaleLine,
        Bar,
    }
}
