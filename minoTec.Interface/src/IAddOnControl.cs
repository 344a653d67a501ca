/*
 * Exposes a hosted control and a hook that receives a Graphics.
 */
using System.Windows.Forms;
using System.Drawing;

namespace minoTec.Interface
{
    public interface IAddOnControl
    {
        Control Control { get; set; }

        void AfterDrawImage(Graphics g);
    }
}
