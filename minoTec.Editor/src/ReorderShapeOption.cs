namespace minoTec.Editor
{
    /// <summary>
    /// How the selected shapes move within the stacking order of their layer.
    /// </summary>
    public enum ReorderShapeOption
    {
        NONE,
        BRING_FORWARD,
        SEND_BACKWARD,
        BRING_TO_FRONT,
        SEND_TO_BACK,
    }
}
