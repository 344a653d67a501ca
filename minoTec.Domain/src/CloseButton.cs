/*
 * Turns a PictureBox into a close button. It swaps between a normal and a highlighted bitmap as
 * the mouse enters and leaves. On click it asks the IMainProperty owner to close through
 * FireEvent_AskToClose and does not close anything itself.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// hook to a picturebox on the form to mimic photoshops 
    /// image precautionary appoarch before closing the application
    /// </summary>
    internal class CloseButton
    {
        private Bitmap _bmpNormal = null;
        private Bitmap _bmpHighLight = null;

        private PictureBox _picButton = null;
        private IMainProperty _control = null;

        public CloseButton(IMainProperty control, PictureBox picBox)
        {
            _control = control;
            _picButton = picBox;

            _picButton.Click += new EventHandler(_picButton_Click);
            _picButton.MouseLeave += new EventHandler(_picButton_MouseLeave);
            _picButton.MouseEnter += new EventHandler(_picButton_MouseEnter);

            // The bitmaps must be loaded before the next line shows the normal image; the handlers
            // attached above only use them once events fire.
            LoadButonBmps();

            _picButton.Image = _bmpNormal;
        }

        private void LoadButonBmps()
        {
            _bmpNormal = Properties.Resources.CloseNormal;
            _bmpHighLight = Properties.Resources.CloseHighLight;
        }

        // on Mouse Enter
        private void _picButton_MouseEnter(object sender, EventArgs e)
        {
            _picButton.Image = _bmpHighLight;
        }

        // on Mouse Leave
        private void _picButton_MouseLeave(object sender, EventArgs e)
        {
            _picButton.Image = _bmpNormal;
        }

        // on Button Clicked
        private void _picButton_Click(object sender, EventArgs e)
        {
            _control.FireEvent_AskToClose();
        }
    }
}
