using System;
using System.Windows.Forms;
using System.Drawing;

namespace minoTec.Utility
{
    public static class UtilCursor
    {
        /// <summary>
        /// x and y are in the control's client coordinates; a null control leaves the cursor where
        /// it is.
        /// </summary>
        public static void SetCursorPosition(Control control, Int32 x, Int32 y)
        {
            if (control != null)
            {
                Point locInControl = new Point(x, y);
                 // Convert the point with coordinates relative to the control 
                // to the equivalent point with coordinates relative to the screen.                
                Cursor.Position = control.PointToScreen(locInControl);
            }
        }

        public static void CenterCursorAt(Control control)
        {
            if (control != null)
            {
                // Uses the outer size, which includes borders, so on a bordered control the point
                // lands a little below and right of the client centre.
                int x = control.Size.Width / 2;
                int y = control.Size.Height / 2;
                SetCursorPosition(control, x, y);
            }           
        }
    }
}
