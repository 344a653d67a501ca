using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Raised for a mouse move on the picture box, with the position in control coordinates.
    /// </summary>
    public delegate void MouseMoveEvent(object sender, MouseEventArgs e);
}
