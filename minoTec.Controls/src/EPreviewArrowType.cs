namespace minoTec.Controls
{
    /// <summary>
    /// How UCConfigLineArrowHead previews the arrow it edits: at the line's end (as head) or at
    /// its start (as tail). The values key the preview buttons of a ButtonGroupController.
    /// </summary>
    public enum EPreviewArrowType
    {
        AsHead,
        AsTail
    }
}
