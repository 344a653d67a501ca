/*
 * Runs the color replacement dialog and lets it preview settings live on the picture box.
 * ReplaceColors copies the document's current settings and shows the dialog with this object as
 * its previewer. Each preview call writes into the document's settings and repaints. Once the
 * dialog closes, any previewed changes are undone by restoring the copy, and on OK the dialog's
 * values go back to the caller through newData.
 */
using System.Windows.Forms;

using minoTec.Editor;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class ReplaceColorsController : IPreviewColorReplacement
    {
        IWin32Window _owner;
        IDialogFactory _dialogFactory;
        IPicDocument _picDoc;
        IPicBox _picBox;
        /// <summary>
        /// Set by either preview method; tells ReplaceColors that the document's settings were
        /// overwritten and must be restored.
        /// </summary>
        bool _hasPreviewed = false;
        #region Constructor
        public ReplaceColorsController(IWin32Window owner, IDialogFactory dialogFactory,
            IPicBox picBox, IPicDocument picDoc)
        {
            _owner = owner;
            _dialogFactory = dialogFactory;
            _picBox = picBox;
            _picDoc = picDoc;
        }
        #endregion
        public bool ReplaceColors(out ColorReplacementSettings newData)
        {
            bool bResult = false;
            // A separate copy, so previews that overwrite the document's settings object leave the
            // values used for restoring intact.
            ColorReplacementSettings orgData = new ColorReplacementSettings(_picDoc.ImageSettings.ColorReplacementSettings);
            newData = null;
            using (FormReplaceColors dlg = (FormReplaceColors)_dialogFactory.CreateNewDialog("Dialog_ReplaceColors"))
            {
                // While open, the dialog calls back into PreviewColorReplacement and
                // PreviewNoColorReplacement.
                dlg.ColorReplacementPreviewer = this;

                dlg.SetData(orgData);
                DialogResult res = dlg.ShowDialog(_owner);
                if (res == DialogResult.OK)
                {
                    newData = new ColorReplacementSettings();
                    dlg.GetData(newData);
                    bResult = true;
                }
            }

            if (_hasPreviewed)
            {
                // Restores on OK as well as on cancel; this method does not apply newData itself,
                // so the document returns to its pre-dialog state.
                _picDoc.ImageSettings.ColorReplacementSettings.CopyFrom(orgData);
                // On OK the picture box still shows the last preview; only on cancel is it
                // repainted with the restored settings.
                if (!bResult)
                {
                    _picBox.SetImageSettings(_picDoc.ImageSettings);
                    _picBox.RefreshImage();
                }
            }
            return bResult;
        }
        #region IPreviewColorReplacement
        public void PreviewColorReplacement(ColorReplacementSettings data)
        {
            _picDoc.ImageSettings.ColorReplacementSettings.CopyFrom(data);
            _picBox.SetImageSettings(_picDoc.ImageSettings);
            _picBox.RefreshImage();
            _hasPreviewed = true;
        }

        public void PreviewNoColorReplacement()
        {
            _picDoc.ImageSettings.ColorReplacementSettings.ClearAll();
            _picBox.SetImageSettings(_picDoc.ImageSettings);
            _picBox.RefreshImage();
            _hasPreviewed = true;
        }
        #endregion
    }
}
