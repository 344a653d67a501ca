using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Raised for a mouse double click on the picture box, with the position in control coordinates.
    /// </summary>
    public delegate void MouseDoubleClickEvent(object sender, MouseEventArgs e);
}
