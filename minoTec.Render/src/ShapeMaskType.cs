namespace minoTec.Render
{
    /// <summary>
    /// The effect a shape mask is drawn for. UtilStyleSettings turns each into the settings the
    /// mask is drawn with: opaque black for the shadow, outline widened by the glow for the glow.
    /// </summary>
    public enum ShapeMaskType
    {
        Shadow,
        Glow,
    }
}
