using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Raised for a key press or release in the picture box (ControlKeyDown and ControlKeyUp).
    /// </summary>
    public delegate void KeyDownEvent(object sender, KeyEventArgs e);
}
