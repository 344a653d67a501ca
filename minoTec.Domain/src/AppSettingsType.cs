namespace minoTec.Domain
{
    /// <summary>
    /// The pages of the options dialog; FormSettings keys its tab pages by these values, and
    /// Unknown opens the dialog without preselecting a page.
    /// </summary>
    public enum AppSettingsType
    {
        Unknown = -1,
        Preference,
        Appearance,
        Printing,
        GridGuideLines,
        Edit,
        SpecialCharSymbols,
        Shortcuts,
        Shape,
        NewImageDoc,
        ExportImage,
        ScreenCapture,
        ExternalApp,
        MSOffice,
        Units,
        ImageSizes,
        General
    }
}
