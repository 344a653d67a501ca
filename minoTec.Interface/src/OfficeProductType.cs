namespace minoTec.Interface
{
    /// <summary>
    /// Office application that a capture or an export is sent to.
    /// </summary>
    public enum OfficeProductType
    {
        Unknown = -1,
        Word,
        Excel,
        PowerPoint,
        Outlook,
    }
}
