/*
 * Lets the user edit the new-image settings: the default folder, typed in or picked with a folder
 * dialog, and the file name format, edited in a separate dialog. The control works on its own
 * NewImageSettings copy: SetData copies in and refreshes the text boxes, edits update that copy
 * and raise DataChanged, and GetData copies it back out. The _changedByCode flag stops refreshes
 * made by UpdateUI from being treated as user edits.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Windows.Forms;

namespace minoTec.Domain
{
    //UI to create image with new image settings.
    public partial class NewFileSettingsControl : UserControl
    {
        public NewFileSettingsControl()
        {
            InitializeComponent();
            // Creates _data, which SetData, GetData and the handlers all use, so it must run
            // before any of them.
            InitMembers();
        }

        //Fire event when name format or new file folder changed.
        public event EventHandler DataChanged;

        #region Public functions
        //Set the data.
        public void SetData(NewImageSettings data)
        {
            _data.CopyFrom(data);
            UpdateUI();
        }

        //Get the data.
        public void GetData(NewImageSettings data)
        {
            if (data != null)
                data.CopyFrom(_data);
        }

        //Update UI with the data
        public void UpdateUI()
        {
            // The previous flag value is restored rather than cleared, so a call made while the
            // flag is already set leaves it set.
            bool original = _changedByCode;
            _changedByCode = true;
            try
            {                
                _txtDefaultFolder.Text = _data.DefaultFolder;
                // The read-only sample box shows one name built from the current format, so it
                // follows format changes only through this refresh.
                _txtSampleFileName.Text = NewImageFileNameCreator.ConstructImageFileName(_data.FileNameFormat);
            }
            finally
            {
                _changedByCode = original;
            }
        }
        #endregion

        #region Private functions
        //Initialize member variables.
        private void InitMembers()
        {
            _data = new NewImageSettings();
        }

        private void CollectDataFromUI()
        {            
            // Only the folder is read back from the UI; the format changes only through the format
            // dialog.
            _data.DefaultFolder = _txtDefaultFolder.Text;
        }

        //When a UI control is changed, fire event to indicate caller.
        private void FireEvent_DataChanged()
        {
            if (this.DataChanged != null)
                this.DataChanged(this, new EventArgs());
        }
        #endregion

        #region Data members
        private bool _changedByCode = false;
        private NewImageSettings _data;
        #endregion

        #region Event handlers        
        private void _btnNewFileNameFormat_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormNewImageFileSettings frm = new FormNewImageFileSettings())
                {
                    frm.SetData(_data.FileNameFormat);
                    // The copy is taken only when the dialog reports OK and a change, so
                    // cancelling or confirming without edits raises no event.
                    if (frm.ShowDialog(this) == DialogResult.OK && frm.IsDataChanged)
                    {
                        frm.GetData(_data.FileNameFormat);
                        UpdateUI();
                        FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnNewFileFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = UtilDialog.ChooseFolder(this, _folderBrowserDialog, _data.DefaultFolder);
                // A choice is taken only if it is non-empty, exists on disk and differs from the
                // current folder by case-sensitive comparison.
                if (!string.IsNullOrEmpty(folder) && System.IO.Directory.Exists(folder) && !string.Equals(folder, _data.DefaultFolder))
                {
                    _data.DefaultFolder = folder;
                    UpdateUI();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores TextChanged raised by UpdateUI setting the text, so a refresh does not fire
            // DataChanged.
            if (_changedByCode)
                return;
            try
            {
                CollectDataFromUI();
                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }
        #endregion
    }
}
