/*
 * A WinForms user control for editing image export settings: export folder, file name appendix,
 * image format, JPEG quality, resize mode and zoom percentage. SetData copies the caller's
 * CommonExportImageSettings into the private working copy _data, and GetData copies it back out,
 * so callers never share that object. Every edit control's change event, and the folder button,
 * leads to OnDataChanged. OnDataChanged collects the controls into _data, writes the normalized
 * values back, sets the enabled state and raises DataChanged. While code is writing the controls,
 * the _changedByCode flag is set, so those writes are not taken as user edits.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public partial class ExportImageSettingsControl : UserControl
    {
        /// <summary>
        /// Raised after a user edit has been collected into the working copy; a listener reads the
        /// result with GetData.
        /// </summary>
        public event EventHandler DataChanged;

        public ExportImageSettingsControl() { InitializeComponent(); InitMembers(); }

        private void InitMembers()
        {
            _data = new CommonExportImageSettings();
            // Keeps OnDataChanged from treating any change event raised while the combo box and
            // radio group are filled as a user edit.
            _changedByCode = true;
            try
            {
                _seporatorImageSize.Title = Properties.Resources.ExportImageSettingsControl_ImageSize;
                _separatorJpeg.Title      = Properties.Resources.ExportImageSettingsControl_JpgQuality;

                _cbListImageType = new ComboDropList();
                _cbListImageType.Init(_cboxImageFormat);
                // Each item id is the ImageType value cast to int, so UpdateUI and
                // CollectDataFromUI convert between the selection and the enum by a plain cast.
                _cbListImageType.AddItem((int)ImageType.FollowProjectFile, Properties.Resources.ExportImageSettingsControl_NotSpecified);
                _cbListImageType.AddItem((int)ImageType.Jpeg,           "JPG");
                _cbListImageType.AddItem((int)ImageType.Png,           "PNG");
                _cbListImageType.AddItem((int)ImageType.Bmp,           "BMP");
                _cbListImageType.AddItem((int)ImageType.Gif,           "GIF");

                _rgImageSize = new RadioButtonGroup();
                // Button ids are ImageResizeMode values; CollectDataFromUI casts the selected id
                // back to the enum.
                _rgImageSize.AddButton(_rbOriginalSize, (int)ImageResizeMode.KeepOriginalSize);
                _rgImageSize.AddButton(_rbResize,       (int)ImageResizeMode.ByPercentage);
            }
            finally
            {
                _changedByCode = false;
            }
        }

        public void SetData(CommonExportImageSettings data)
        {
            _data.CopyFrom(data);
            // If the handle does not exist yet, only _data changes; the Load handler fills the
            // controls later.
            if (IsHandleCreated)
            {
                UpdateUI();
            }
        }

        public void GetData(CommonExportImageSettings data)
        {
            // A null target is ignored and nothing is copied.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        public void UpdateUI()
        {
            // The previous value is restored rather than cleared, so a call made while the flag is
            // already set leaves it set.
            bool old = _changedByCode;
            _changedByCode = true;

            try
            {
                // Compares against the trimmed text, so a box that differs only by leading or
                // trailing spaces is left as the user typed it.
                if (_txtBoxExportFolder.Text.Trim() != _data.ExportFolder)
                    _txtBoxExportFolder.Text    = _data.ExportFolder;
                if (_txtFileNameAppendix.Text.Trim() != _data.FileNameAppendix)
                    _txtFileNameAppendix.Text   = _data.FileNameAppendix;
                _cbListImageType.CurrentItemInt = (int)_data.ImageType;
                _ucJpegQuality.Value        = _data.JpegQuality;
                _rgImageSize.SelectButtonByID((int)_data.ResizeMode);
                _spinPercentage.Value       = _data.ImageZoomFactor;
            }
            finally
            {
                _changedByCode = old;
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void SetUIStutus()
        {
            // The percentage box is usable only in ByPercentage mode.
            _spinPercentage.Enabled = _data.ResizeMode == ImageResizeMode.ByPercentage;
        }

        private void CollectDataFromUI(bool bCollectExportFolder)
        {
            // The folder is read from the text box only when that box raised the event; otherwise
            // _data.ExportFolder keeps its value, for example a folder chosen with the browse
            // button.
            if (bCollectExportFolder)
            {
                _data.ExportFolder = _txtBoxExportFolder.Text.Trim();
            }

            string appendix = _txtFileNameAppendix.Text.Trim();
            // A rejected appendix is not stored; _data keeps the old one, and the UpdateUI that
            // follows in OnDataChanged puts it back into the box.
            if (!UtilFile.ContainsInvalidFileNameChars(appendix))
            {
                _data.FileNameAppendix = appendix;
            }

            int imageType = _cbListImageType.CurrentItemInt;
            // A negative current item, meaning nothing is selected, falls back to
            // FollowProjectFile.
            if (imageType < 0)
            {
                _data.ImageType = ImageType.FollowProjectFile;
            }
            else
            {
                _data.ImageType = (ImageType)imageType;
            }
            

            _data.JpegQuality  = _ucJpegQuality.Value;
            _data.ResizeMode   = (ImageResizeMode)_rgImageSize.GetSelectedButtonID();
            // The NumericUpDown value is a decimal; the cast drops any fraction.
            _data.ImageZoomFactor = (int)_spinPercentage.Value;
        }

        private void _btnFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string newFolder = UtilDialog.ChooseFolder(this, _folderBrowserDialog, _data.ExportFolder);
                // Only an existing folder that differs from the current one is taken; a cancelled
                // dialog or an unchanged choice raises no event.
                if (!string.IsNullOrEmpty(newFolder)
                    && System.IO.Directory.Exists(newFolder) 
                    && !string.Equals(newFolder, _data.ExportFolder)
                    )
                {
                    _data.ExportFolder = newFolder;
                    // Passing the button as sender makes CollectDataFromUI skip the text box, and
                    // the UpdateUI that follows writes the new folder into it.
                    OnDataChanged(sender, new EventArgs());
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events raised while code writes the controls, including those caused by
            // UpdateUI below.
            if (_changedByCode)
                return;

            try
            {
                bool bCollectExportFolder = (sender == _txtBoxExportFolder);
                CollectDataFromUI(bCollectExportFolder);
                // Writes the normalized data back, such as a rejected appendix, so
                // the UI matches _data before listeners are told.
                UpdateUI();
                SetUIStutus();
                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Fills the controls from any data set by SetData before the handle existed.
        /// </summary>
        private void ExportImageSettingsControl_Load(object sender, EventArgs e)
        {
            try { UpdateUI(); SetUIStutus(); }
            catch (Exception exp){ LogHelper.ShowError(exp); }
        }
    }
}
