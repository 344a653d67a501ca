namespace minoTec.ImageViewer
{
    /// <summary>
    /// State of a mouse zoom operation: Invalid while no button is held, ZoomIn for the left
    /// button (click or drag a box), ZoomOut for the right button.
    /// </summary>
    internal enum ZoomOperationType
    {
        Invalid,
        ZoomIn,
        ZoomOut,
    }
}
