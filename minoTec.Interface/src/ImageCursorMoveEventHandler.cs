/*
 * Delegate type for events that report cursor movement over an image.
 */
namespace minoTec.Interface
{
    public delegate void ImageCursorMoveEventHandler(
        object sender, ImageCursorMoveEventArgs e);
}
