namespace minoTec.Domain
{
    /// <summary>
    /// Categories of the general settings grid; GeneralSettingsPropertyDescriptor maps each to its
    /// display text.
    /// </summary>
    public enum GeneralSettingsCategory
    {
        Precision,
        ImageView
    }
}
