namespace minoTec.Domain
{
    /// <summary>
    /// Items of the drag and drop context menu; DialogResources keys them by these values cast to
    /// int. The separator has no id.
    /// </summary>
    internal enum ContextMenuItemIDDragDrop
    {
        OpenNewImage,
        AddImage,
        FillImage,
        Cancel
    }
}
