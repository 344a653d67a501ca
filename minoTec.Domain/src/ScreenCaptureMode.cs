namespace minoTec.Domain
{
    /// <summary>
    /// How FormScreenCaptureRegion picks the region: a rectangle of fixed size that follows the
    /// mouse, a rectangle the user drags, or the window under the mouse.
    /// </summary>
    public enum ScreenCaptureMode
    {
        Fixed,
        Variable,
        Window
    }
}
