using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Raised for a mouse button release on the picture box, with the position in control coordinates.
    /// </summary>
    public delegate void MouseUpEvent(object sender, MouseEventArgs e);
}
