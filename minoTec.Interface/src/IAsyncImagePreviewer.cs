/*
 * Contract with a single parameterless request to preview an image.
 */
namespace minoTec.Interface
{
    public interface IAsyncImagePreviewer
    {
        void AskToPreviewImage();
    }
}
