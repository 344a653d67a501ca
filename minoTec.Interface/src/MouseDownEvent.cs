using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Raised for a mouse button press on the picture box, with the position in control coordinates.
    /// </summary>
    public delegate void MouseDownEvent(object sender, MouseEventArgs e);
}
