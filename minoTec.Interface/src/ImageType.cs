namespace minoTec.Interface
{
    /// <summary>
    /// Format of an image file. Unknown is 0, so an unset type reads as Unknown. FollowProjectFile
    /// means an export takes the format of the project's own file. Settings store the member by
    /// name (NameTypeConverter).
    /// </summary>
    public enum ImageType
    {
        Unknown,
        Bmp,
        Jpeg,
        Png,
        Gif,
        Tiff,
        MetaFile,
        Svg,
        // the program's own project file
        Ipdx,
        FollowProjectFile,
    }
}
