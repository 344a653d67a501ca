namespace minoTec.Interface
{
    /// <summary>
    /// Raised when the mouse wheel turns over the picture box.
    /// </summary>
    public delegate void MouseWheelEvent(object sender, ExtendedMouseEventArgs e);
}
