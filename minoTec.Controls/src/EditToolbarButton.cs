namespace minoTec.Controls
{
    /// <summary>
    /// Ids of the edit-view toolbar buttons that an IToolbarHost reports through
    /// GetCurrentButton; the same ids as ImageSlicerControl's EditButton and PanButton.
    /// </summary>
    public enum EditToolbarButton
    {
        Edit = 0,
        Pan = 4
    }
}
