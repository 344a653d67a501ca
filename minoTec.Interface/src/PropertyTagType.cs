namespace minoTec.Interface
{
    /// <summary>
    /// Type of the value a GDI+ PropertyItem holds (PropertyItem.Type); the values are the ones
    /// GDI+ and the EXIF format use.
    /// </summary>
    public enum PropertyTagType
    {
        PropertyTagTypeByte = 1,
        PropertyTagTypeASCII = 2,
        PropertyTagTypeShort = 3,
        PropertyTagTypeLong = 4,
        PropertyTagTypeRational = 5,
        PropertyTagTypeUndefined = 7,
        PropertyTagTypeSLONG = 9,
        PropertyTagTypeSRational = 10,
    }
}
