namespace minoTec.Interface
{
    /// <summary>
    /// Kind of screen capture. None means no capture has been done yet, so there is nothing to
    /// repeat.
    /// </summary>
    public enum ScreenCaptureType
    {
        None,
        EntireScreen,
        Region,
        FixedRegion,
        Window,
        RegionToClipboard,
        RegionDelayed,
    }
}
