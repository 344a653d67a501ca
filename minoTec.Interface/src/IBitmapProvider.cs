/*
 * Read access to a bitmap, its size, one pixel, or a rectangle's pixels.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public interface IBitmapProvider
    {
        Size Size { get; }
        Bitmap Bitmap { get; }

        Color GetPixel(int x, int y);
        Color[] GetPixels(Rectangle region);
    }
}
