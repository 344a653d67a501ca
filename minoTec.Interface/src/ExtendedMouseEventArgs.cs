/****************************************************************************
 * FILE:ExtendedMouseEventArgs.cs
 * CONTENT:
 *      Provide the definition of mouse event arguments.
 * *************************************************************************/
using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Derived from MouseEventArgs to provide the extra infomation that Mouse Handled is set.
    /// </summary>
    public class ExtendedMouseEventArgs : MouseEventArgs
    {
        /// <summary>
        /// To indicate that the event has been handled.
        /// </summary>
        public bool Handled { set; get; }

        #region Constructor

        public ExtendedMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            Handled = false;
        }

        /// <summary>
        /// Rebuilds the event from the given event's values; Handled always starts false.
        /// </summary>
        public ExtendedMouseEventArgs(MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Handled = false;
        }
        #endregion
    }
}
