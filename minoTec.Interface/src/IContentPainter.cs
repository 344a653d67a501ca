/*
 * Content painter with adjustable padding that draws into a rectangle.
 */
using System.Windows.Forms;
using System.Drawing;

namespace minoTec.Interface
{
    public interface IContentPainter
    {
        Padding ContentPadding { get; set; }

        void DrawContent(Graphics g,Rectangle r);
    }
}
