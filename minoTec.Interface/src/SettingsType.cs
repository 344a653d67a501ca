namespace minoTec.Interface
{
    /// <summary>
    /// Kind of system settings item that a settings-changed message carries.
    /// </summary>
    public enum SettingsType
    {
        LineSpacing,
        Shadow,
        Highlight,
        LineStyle,
    }
}
