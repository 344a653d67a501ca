namespace minoTec.Interface
{
    /// <summary>
    /// Raised when the view's zoom factor has changed.
    /// </summary>
    public delegate void ZoomUpdateEventHandler(object sender, ZoomUpdateEventArgs e);
}
