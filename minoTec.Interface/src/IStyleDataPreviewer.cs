/*
 * Contract for drawing a preview of style data within a rectangle.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public interface IStyleDataPreviewer
    {
        void Draw(Graphics g, Rectangle r, IStyleData data);

    }
}
