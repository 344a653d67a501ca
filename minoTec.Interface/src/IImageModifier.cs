/*
 * Reports whether it will modify an image, and modifies a Bitmap.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public interface IImageModifier
    {
        bool WillModifyImage { get; }
        void ModifyImage(Bitmap bmp);
    }
}
