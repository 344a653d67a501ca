/*
 * Contract to draw contents into a given rectangle of a Graphics.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public interface IContentDrawer
    {
        void DrawContents(Graphics g, Rectangle r);
    }
}
