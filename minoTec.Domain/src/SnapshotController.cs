/*
 * Runs the two snapshot dialogs for the current document. CreateSnapshot shows a new create dialog
 * and, on OK, passes its SnapshotInfo to the DocumentControl. RestoreSnapshot shows a shared
 * restore dialog, restores the chosen snapshot, and pushes the restored document's image settings
 * back to the picture box.
 */
using minoTec.Document;
using minoTec.Interface;
using System.Windows.Forms;

namespace minoTec.Domain
{
    internal class SnapshotController
    {
        private DocumentControl _docControl;
        private DialogFactory _dialogFactory;
        private IPicBox _picBox;

        private IWin32Window _frmOwner;

        public SnapshotController(IPicBox picBox, DocumentControl docControl, DialogFactory dialogFactory, IWin32Window frmOwner)
        {
            _picBox = picBox;
            _docControl = docControl;
            _dialogFactory = dialogFactory;
            _frmOwner = frmOwner;
        }

        public bool CreateSnapshot()
        {
            bool bRet = false;

            // The create dialog is made for each call and disposed here, unlike the restore dialog
            // below.
            using (FormCreateSnapshot frmCreateSnapshot = new FormCreateSnapshot())
            {
                if (frmCreateSnapshot.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    SnapshotInfo item = frmCreateSnapshot.SnapshotInfo;

                    _docControl.CreateSnapshotForCurrentDoc(item);

                    bRet = true;
                }


            }// end using
            return bRet;
        }

        public bool RestoreSnapshot(out bool bDataChanged)
        {
            bool bRet = false;

            //Shared form
            FormRestoreSnapshot frmRestoreSS = (FormRestoreSnapshot)_dialogFactory.FetchDialog("Dialog_RestoreSnapshot");
            // The restore dialog is fetched from the factory and not disposed here. Init runs on
            // each use to bind it to the current DocumentControl.
            frmRestoreSS.Init(_docControl);
            if (frmRestoreSS.ShowDialog(_frmOwner) == DialogResult.OK)
            {
                System.Guid id = frmRestoreSS.SelectedSnapshotID;
                // Guid.Empty means no snapshot was selected, so nothing is restored and false is
                // returned.
                if (!id.Equals(System.Guid.Empty))
                {
                    if (_docControl.RestoreSnapshot(id))
                    {
                        // The picture box is given the restored document's image settings so it no
                        // longer holds the ones from before the restore.
                        _picBox.SetImageSettings(_docControl.Document.ImageSettings);
                        bRet = true;
                    }
                }
            }

            // Set on every path, including cancel, from the dialog's IsDataChanged.
            bDataChanged = frmRestoreSS.IsDataChanged;
            return bRet;
        }
    }
}
