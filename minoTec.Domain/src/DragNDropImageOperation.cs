namespace minoTec.Domain
{
    /// <summary>
    /// What to do with a dropped image, handed to DragNDropController.HandleAction as an int:
    /// 0 opens it as a new image, 1 adds it as a shape, 2 fills the shape with it, 3 cancels.
    /// </summary>
    internal enum DragNDropImageOperation
    {
        Unknown = -1,
        OpenImageNew = 0,
        OpenImageAdd = 1,
        OpenImageFill = 2,
        Cancel = 3
    }
}
