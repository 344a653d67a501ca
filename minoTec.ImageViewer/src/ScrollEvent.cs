/*
 * Declares delegate signatures for scroll and value-change notifications.
 */
using System;
using System.Windows.Forms;

namespace minoTec.ImageViewer
{
    public delegate void ScrollEvent(object sender, ScrollEventArgs e);
    public delegate void ValueChangedEvent(object sender, EventArgs e);
}
