/*
 * Shows the picture box and document in a modal full-screen dialog over an owner window.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class FullScreenViewController
    {
        private IWin32Window _frmOwner;
        private IPicBox _picBox;
        private IPicDocument _picDoc;


        public FullScreenViewController(IWin32Window frmMain, IPicBox picBox, IPicDocument picDoc)
        {
            _frmOwner = frmMain;
            _picBox = picBox;
            _picDoc = picDoc;
        }

        public void ShowImage()
        {
            try
            {
                // ShowDialog blocks until the form closes, and using disposes the form afterwards.
                using (FormFullScreenView frm = new FormFullScreenView(_picBox, _picDoc))
                {
                    UtilForm.SetFullScreenForForm(_frmOwner, frm);
                    frm.ShowDialog(_frmOwner);
                }
            }
            finally
            {
                // Runs in finally, so the cursor is shown again even if creating or showing the
                // dialog throws.
                Cursor.Show();
            }
        }
    }
}
