/*
 * Contract that hands over a Bitmap to be previewed.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public interface IAsyncImagePreviewer2
    {
        void AsyncPreviewImage(Bitmap bmp);
    }
}
