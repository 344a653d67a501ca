/*
 * Lists the kinds of system event as enum values numbered from zero in declaration order, so
 * inserting a member renumbers every member after it.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// System-wide events sent through the message center.
    /// </summary>
    public enum SysEventType
    {
        Options,
        ConfigSettingsChanged,
        GlobalDocChanged,
        SysLibraryChanged,
        SysSettingsLoaded,
        AskToRefreshSettings,
        AskToAddSettingsData,
        ArrowHeadsChanged,
        LineStylesChanged,
        ColorPalettesChanged,
        RecentColorsChanged,
        RecentFontsChanged,
        NewFileDefaultFolderChanged,
    }
}
