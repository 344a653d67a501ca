/*
 * Contract for producing an icon bitmap for a given shape.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public interface IShapeIconProvider
    {
        Bitmap GetIconForShape(IShape shape);
    }
}
