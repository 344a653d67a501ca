namespace minoTec.Interface
{
    /// <summary>
    /// Where a captured screen image goes. The Office members open the image in that program.
    /// </summary>
    public enum ScreenCaptureDestination
    {
        NewImageWindow,
        Clipboard,
        File,
        ExternalApp,
        Word,
        Excel,
        PowerPoint,
        Outlook,
    }
}
