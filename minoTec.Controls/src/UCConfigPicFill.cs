/*
 * Edits one embedded image fill: the image bytes, stretch or tile fill type, alpha, and the flip,
 * rotation, inversion and color replacement options. `_data` holds the committed state that
 * `GetData` returns, and `_dataTransient` is a copy used for live previews that is overwritten
 * from `_data` after committed changes. An image edit changes `_data.ImageOptions`, resyncs the
 * transient copy, rebuilds `_imgStorage` from the stored bytes, refreshes the preview and then
 * raises `DataChanged`. The host calls `Init` with a file service before the load button is used,
 * and uses `SetData` or `GetData` to move a whole `EmbeddedImage` in or out. `_bChangeByCode`
 * stops control events raised by code updates from re-entering the change handlers.
 */
using System;
using Interface=minoTec.Interface;
using minoTec.Utility;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace minoTec.Controls
{
    public partial class UCConfigPicFill : UserControl, Interface.IPreviewColorReplacement
    {
        /// <summary>
        /// Set while code writes into the radio buttons or alpha button. The `CheckedChanged` and
        /// alpha events those writes raise then return at once from the `On...` handlers, instead
        /// of collecting data and firing events again.
        /// </summary>
        private bool _bChangeByCode = false;

        private ImagePreviewControl _imagePreviewControl;

        /// <summary>
        /// Assigned only by `Init` and used by `UpdateImageFromFile`, so `Init` must run before the
        /// load button is clicked.
        /// </summary>
        private Interface.IFileService _service;

        /// <summary>
        /// Committed state, copied out by `GetData` and edited in place by the option handlers.
        /// </summary>
        private Interface.EmbeddedImage _data;
        /// <summary>
        /// Normally a copy of `_data`. Stretch or tile dialog previews and transient alpha changes
        /// overwrite parts of it until the next `SynchronizeTransientData`.
        /// </summary>
        private Interface.EmbeddedImage _dataTransient;

        /// <summary>
        /// Each dialog is created once and reused; its `AskToPreviewSettings` event is routed to
        /// `OnAskToPreviewSettings`.
        /// </summary>
        private FormStretchSettings _frmStretchSettings;
        private FormTilingOptions _frmTiling;

        private Utility.RadioButtonGroup _rbGroupImageFillType;

        /// <summary>
        /// Holds the decoded, processed image shown in the preview; whether its `Image` is null
        /// decides if the image-editing buttons are enabled.
        /// </summary>
        private ImageStorage _imgStorage;

        /// <summary>
        /// `TransientDataChanged` is raised for previews, `DataChanged` for committed edits and
        /// `DataUnchanged` when an edit is cancelled.
        /// </summary>
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        public UCConfigPicFill()
        {
            InitializeComponent();

            // Must follow `InitializeComponent`, because it wires up the buttons and menus created
            // there.
            InitMembers();
        }

        private void InitMembers()
        {
            _imgStorage = new ImageStorage();

            _data = new Interface.EmbeddedImage();
            _dataTransient = new Interface.EmbeddedImage();

            _frmStretchSettings = new FormStretchSettings();
            _frmStretchSettings.AskToPreviewSettings
                += new AskToPreviewSettingsEventHandler(OnAskToPreviewSettings);

            _frmTiling = new FormTilingOptions();
            _frmTiling.AskToPreviewSettings
                += new AskToPreviewSettingsEventHandler(OnAskToPreviewSettings);

            _rbGroupImageFillType = new RadioButtonGroup();
            // Button IDs are the `ImageFillType` values cast to int, so `CollectData` can cast
            // `GetSelectedButtonID` straight back to the enum.
            _rbGroupImageFillType.AddButton(_rbImageStretch, (int)Interface.ImageFillType.Stretch);
            _rbGroupImageFillType.AddButton(_rbImageTile, (int)Interface.ImageFillType.Tile);

            // The designer leaves `DropDownControl` null; the split buttons get their menus here.
            _btnFlip.DropDownControl = _menuFlip;
            _btnRotate.DropDownControl = _menuRotation;

            HookupEventForAlphaButton(_btnAlphaImage);
        }

        public void Init(Interface.IFileService service)
        {
            _service = service;
        }

        /// <summary>
        /// Copies committed state into the caller's object; a null argument is ignored.
        /// </summary>
        public void GetData(Interface.EmbeddedImage data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        public void GetTransientData(Interface.EmbeddedImage data)
        {
            if (data != null)
            {
                data.CopyFrom(_dataTransient);
            }
        }

        /// <summary>
        /// Replaces the state in the order clear storage, copy, resync transient, then rebuild the
        /// processed image from the new bytes. A null argument skips loading but still refreshes
        /// the preview, controls and button states from the current `_data`.
        /// </summary>
        public void SetData(Interface.EmbeddedImage data)
        {
            if (data != null)
            {
                _imgStorage.Clear();

                _data.CopyFrom(data);
                SynchronizeTransientData();

                UpdateStorageImageWithOptions();                
            }            

            PreviewImage();
            // The previous guard value is saved and restored rather than reset to false, so a call
            // made while the guard is already up leaves it up. `UpdateUI` can raise
            // `CheckedChanged` and alpha events, which must not echo back as `DataChanged`.
            bool bOldChangeByCode = _bChangeByCode;
            _bChangeByCode = true;
            UpdateUI();
            _bChangeByCode = bOldChangeByCode;
            // Runs after `UpdateUI` so the config buttons reflect the fill type just loaded.
            SetControlStatus();            
        }

        public void CollectData()
        {
            // The cast relies on the button IDs registered in `InitMembers`.
            _data.ImageFillType = (Interface.ImageFillType)_rbGroupImageFillType.GetSelectedButtonID();
            _data.Alpha = _btnAlphaImage.AlphaValue;

            // Any preview state left in the transient copy is discarded once the values are
            // committed.
            SynchronizeTransientData();
        }

        /// <summary>
        /// Touches only `_dataTransient` and reads `TransientAlphaValue`, so `_data` keeps its
        /// committed alpha.
        /// </summary>
        public void CollectTransientData()
        {
            _dataTransient.ImageFillType = (Interface.ImageFillType)_rbGroupImageFillType.GetSelectedButtonID();
            _dataTransient.Alpha = _btnAlphaImage.TransientAlphaValue;
        }

        /// <summary>
        /// Pushes `_data` into the controls. Callers raise `_bChangeByCode` first, because the
        /// writes can raise events that reach `OnDataChanged`.
        /// </summary>
        public void UpdateUI()
        {            
            _btnAlphaImage.AlphaValue = _data.Alpha;
            _rbGroupImageFillType.SelectButtonByID((int)_data.ImageFillType);
        }        

        /// <summary>
        /// Called by the color replacement dialog through `IPreviewColorReplacement`. It writes
        /// into `_data` itself, not the transient copy, so `_btnReplaceColors_Click` keeps a
        /// snapshot to restore on cancel. Only `TransientDataChanged` is raised here.
        /// </summary>
        public void PreviewColorReplacement(Interface.ColorReplacementSettings data)
        {
            _data.ImageOptions.ColorReplacementSettings.CopyFrom(data);
            
            SynchronizeTransientData();
            UpdateStorageImageWithOptions();
            PreviewImage();

            FireEvent_TransientDataChanged();
        }

        public void PreviewNoColorReplacement()
        {
            // Clearing the settings previews the image with no color replacement; `_data` is still
            // restored from the snapshot if the dialog is cancelled.
            _data.ImageOptions.ColorReplacementSettings.ClearAll();

            SynchronizeTransientData();
            UpdateStorageImageWithOptions();
            PreviewImage();

            FireEvent_TransientDataChanged();
        }

        #region Private Event

        private void _btnLoadImage_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                UpdateImageFromFile();
                
                SetControlStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }

            // Placed after the try/catch so the cursor returns to default even when loading
            // failed.
            this.Cursor = Cursors.Default;
        }

        private void _btnFromClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                UpdateImageFromClipboard();
                
                SetControlStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }

            this.Cursor = Cursors.Default;
        }

        private void _imagePreviewControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Compares the whole `KeyData`, so only Ctrl+V matches; Ctrl+Shift+V does not. The
                // wait cursor is set for every key press, not only for paste.
                if( e.KeyData == (Keys.V | Keys.Control))
                {
                    UpdateImageFromClipboard();

                    SetControlStatus();
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }

            this.Cursor = Cursors.Default;
        }

        private void _btnStretchConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts from committed settings. Its preview requests write only to
                // `_dataTransient`, through `OnAskToPreviewSettings`.
                _frmStretchSettings.Init(_data.StretchSettings);

                if (_frmStretchSettings.ShowDialog(this) == DialogResult.OK)
                {
                    _frmStretchSettings.GetCurrentSettings(_data.StretchSettings);
                }

                // Runs whatever the dialog result, so previewed settings left in `_dataTransient`
                // are discarded on Cancel. `DataChanged` is also raised on Cancel.
                SynchronizeTransientData();
                
                SetControlStatus();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnTileConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the stretch dialog: seeded from `_data`, written back only on OK,
                // and the transient copy resynced afterwards.
                _frmTiling.Init(_data.TileSettings);

                if (_frmTiling.ShowDialog(this) == DialogResult.OK)
                {
                    _frmTiling.GetCurrentSettings(_data.TileSettings);
                }

                SynchronizeTransientData();
                
                SetControlStatus();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _menuItemHorizontalFlip_Click(object sender, EventArgs e)
        {
            try
            {
                // The flip is applied to the flip state already stored in the options. The image
                // is then rebuilt from the original bytes with all options, so processing never
                // stacks on an already processed bitmap.
                _data.ImageOptions.ImageFlip.ApplyFlip(Interface.FlipOperation.HorizontalFlip);

                SynchronizeTransientData();                
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _menuItemVerticalFlip_Click(object sender, EventArgs e)
        {
            try
            {
                _data.ImageOptions.ImageFlip.ApplyFlip(Interface.FlipOperation.VerticalFlip);
                
                SynchronizeTransientData();
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _menuItemNoFlip_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets only the flip part of the options; rotation and color settings stay.
                _data.ImageOptions.ImageFlip.Reset();
                
                SynchronizeTransientData();
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _menuItemRotateLeft90_Click(object sender, EventArgs e)
        {
            try
            {
                // For example, from rotation 0 the argument is -90, and `NormalizeRotation` maps
                // it into its own range. Right 90 and 180 follow the same pattern with +90 and
                // +180.
                _data.ImageOptions.Rotation = UtilValue.NormalizeRotation(_data.ImageOptions.Rotation - 90);

                SynchronizeTransientData();
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _menuItemRotateRight90_Click(object sender, EventArgs e)
        {
            try
            {
                _data.ImageOptions.Rotation = UtilValue.NormalizeRotation(_data.ImageOptions.Rotation + 90);

                SynchronizeTransientData();
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _menuItemRotate180_Click(object sender, EventArgs e)
        {
            try
            {
                _data.ImageOptions.Rotation = UtilValue.NormalizeRotation(_data.ImageOptions.Rotation + 180);

                SynchronizeTransientData();
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _menuItemNoRotation_Click(object sender, EventArgs e)
        {
            try
            {
                // Set directly to 0 with no normalization.
                _data.ImageOptions.Rotation = 0;

                SynchronizeTransientData();
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Writes only into `_dataTransient`, so `_data` is unchanged until the dialog returns OK.
        /// The sender is compared by reference to pick the settings block; any other sender still
        /// raises `TransientDataChanged`.
        /// </summary>
        private void OnAskToPreviewSettings(object sender, EventArgs e)
        {
            try
            {
                if (sender == _frmStretchSettings)
                {
                    _frmStretchSettings.GetCurrentSettings(_dataTransient.StretchSettings);
                }
                else if (sender == _frmTiling)
                {
                    _frmTiling.GetCurrentSettings(_dataTransient.TileSettings);
                }
                
                FireEvent_TransientDataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Shared by both radio buttons' `CheckedChanged`, the alpha button's `DataChanged` and
        /// `UpdateImageFromFile`. The guard blocks the nested events raised by `UpdateUI`.
        /// `CollectData` must run before `SetControlStatus`, which reads the fill type from
        /// `_data`, not from the radio buttons.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_bChangeByCode == false)
            {
                _bChangeByCode = true;

                try
                {
                    CollectData();

                    SynchronizeTransientData();

                    UpdateUI();

                    SetControlStatus();

                    FireEvent_DataChanged();
                }
                catch (Exception exp)
                {
                    LogHelper.ShowError(exp);
                }

                _bChangeByCode = false;
            }
        }

        /// <summary>
        /// Alpha drag previews update only the transient copy and raise `TransientDataChanged`;
        /// `_data` is left as it was.
        /// </summary>
        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (_bChangeByCode == false)
            {
                _bChangeByCode = true;

                try
                {
                    CollectTransientData();

                    FireEvent_TransientDataChanged();
                }
                catch (Exception exp)
                {
                    LogHelper.ShowError(exp);
                }

                _bChangeByCode = false;
            }
        }

        /// <summary>
        /// Recollects committed values and rebuilds the transient copy after a cancelled alpha
        /// edit. Unlike `OnDataChanged`, it does not update button states and raises
        /// `DataUnchanged`.
        /// </summary>
        private void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_bChangeByCode == false)
            {
                _bChangeByCode = true;

                try
                {
                    CollectData();

                    SynchronizeTransientData();

                    UpdateUI();

                    FireEvent_DataUnchanged();
                }
                catch (Exception exp)
                {
                    LogHelper.ShowError(exp);
                }

                _bChangeByCode = false;
            }
        }

        private void _btnInvertColors_Click(object sender, EventArgs e)
        {
            try
            {
                _data.ImageOptions.InvertColors();

                SynchronizeTransientData();
                UpdateStorageImageWithOptions();
                PreviewImage();

                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnReplaceColors_Click(object sender, EventArgs e)
        {
            try
            {
                // The snapshot is taken before the dialog opens, because its previews call
                // `PreviewColorReplacement`, which edits `_data` directly.
                Interface.ColorReplacementSettings clrReplSetting = new Interface.ColorReplacementSettings(
                    _data.ImageOptions.ColorReplacementSettings);
                

                // The dialog is created by name through the factory and cast to
                // `IConfigColorReplacement`. A form without that interface throws here, and the
                // catch below shows the error. The using block disposes the form.
                using (Form frm = SystemEnv.GetInstance().DialogFactory.CreateNewDialog("Dialog_ReplaceColors"))
                {
                    Interface.IConfigColorReplacement iConfig = (Interface.IConfigColorReplacement)frm;
                    iConfig.ColorReplacementPreviewer = this;
                    iConfig.SetData(clrReplSetting);

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        iConfig.GetData(_data.ImageOptions.ColorReplacementSettings);
                        
                        SynchronizeTransientData();
                        UpdateStorageImageWithOptions();
                        PreviewImage();

                        FireEvent_DataChanged();
                    }
                    else
                    {
                        // On cancel the snapshot undoes any previewed settings, and the image is
                        // rebuilt from it.
                        _data.ImageOptions.ColorReplacementSettings.CopyFrom(clrReplSetting);

                        SynchronizeTransientData();
                        UpdateStorageImageWithOptions();
                        PreviewImage();

                        FireEvent_DataUnchanged();
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// The config buttons follow the fill type in `_data`, and the image-editing buttons follow
        /// whether storage holds an image. The alpha, load and clipboard buttons are not changed
        /// here.
        /// </summary>
        private void SetControlStatus()
        {
            bool bHasImage = (_imgStorage.Image != null);

            _btnStretchConfig.Enabled = (_data.ImageFillType == Interface.ImageFillType.Stretch);
            _btnTileConfig.Enabled = (_data.ImageFillType == Interface.ImageFillType.Tile);

            _btnFlip.Enabled = bHasImage;
            _btnRotate.Enabled = bHasImage;
            _btnInvertColors.Enabled = bHasImage;
            _btnReplaceColors.Enabled = bHasImage;
        }

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        /// <summary>
        /// A null button is skipped. `UnhookEventForAlphaButton` detaches the same three handlers;
        /// removing a newly created delegate works because delegates compare by target and method.
        /// </summary>
        private void HookupEventForAlphaButton(Utility.SelectAlphaButton btn)
        {
            if (btn != null)
            {
                btn.DataChanged
                    += new EventHandler(OnDataChanged);
                btn.TransientDataChanged
                    += new EventHandler(OnTransientDataChanged);
                btn.DataUnchanged
                    += new EventHandler(OnDataUnchanged);
            }
        }

        private void UnhookEventForAlphaButton(Utility.SelectAlphaButton btn)
        {
            if (btn != null)
            {
                btn.DataChanged
                    -= new EventHandler(OnDataChanged);
                btn.TransientDataChanged
                    -= new EventHandler(OnTransientDataChanged);
                btn.DataUnchanged
                    -= new EventHandler(OnDataUnchanged);
            }
        }

        private void UpdateImageFromClipboard()
        {
            if (CopyImageFromClipboard())
            {
                // Clipboard images get this fixed name. The image is re-encoded to bytes so that
                // `_data.ImageData`, which `UpdateStorageImageWithOptions` rebuilds from, holds
                // it.
                _data.FileName = "NewImage";
                _data.ImageData = minoTec.Utility.UtilImage.SaveImageToBytes(_imgStorage.Image);
                // Options are reset because they described the previous image.
                _data.ImageOptions.Reset();

                SynchronizeTransientData();

                PreviewImage();

                FireEvent_DataChanged();
            }
        }

        /// <summary>
        /// Returns false after showing a message when the clipboard has no image. On success the
        /// storage keeps the image with no stream info.
        /// </summary>
        private bool CopyImageFromClipboard()
        {
            Image image = null;

            // Retrieve the image on the clipboard.
            if (Clipboard.ContainsImage())
            {
                image = Clipboard.GetImage();
            }

            if (image == null)
            {
                UtilMsgBox.ShowErrorMsg(MessageResources.NoImageOnClipboard);

                return false;
            }

            _imgStorage.SetImage(image, null);

            return true;
        }

        private void UpdateImageFromFile()
        {
            byte[] mainImageData = null;
            string mainPath;
            // A null `mainImageData` after the call ends the method with no change and no message.
            _service.ChooseOpenImage( out mainPath, out mainImageData, false );

            if (mainImageData != null)
            {
                // The bytes are checked before `_data` is touched, so an unsupported file leaves
                // the current image and options as they were.
                if (UtilImage.IsImageData(mainImageData))
                {
                    // Only the file name part of the chosen path is stored.
                    _data.FileName = Path.GetFileName(mainPath);
                    _data.ImageData = mainImageData;
                    _data.ImageOptions.Reset();

                    // Stored unprocessed, which matches the options that were just reset.
                    _imgStorage.SetImage(mainImageData);

                    PreviewImage();

                    // fire event
                    OnDataChanged(this, new EventArgs());
                }
                else
                {                    
                    LogHelper.ShowError(MessageResources.GetErrMsg_ImageFileNotSupported(mainPath));
                }
            }            
        }

        private void PreviewImage()
        {
            // Storage may hold no image after a failed decode or `Clear`, and the preview is given
            // that same value.
            _imagePreviewControl.SetImage(_imgStorage.Image, true);
            _imagePreviewControl.SetImageSize(_imgStorage.ImageSize, true);
        }

        /// <summary>
        /// Each `FireEvent_` method raises its event only when a handler is attached, with `this`
        /// as the sender.
        /// </summary>
        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        private void UpdateStorageImageWithOptions()
        {
            Bitmap image = null;
            Stream streamInfo = null;
            // Always decodes from `_data.ImageData`, so every option is reapplied to the original
            // image, never to an earlier result.
            if (Utility.UtilImage.ReadImageFromBinary( _data.ImageData, out image, out streamInfo ) )
            {
                if( Utility.ProcessImageHelper.NeedProcessImage( _data.ImageOptions ) )
                {
                    // When processing is needed, the decoded bitmap is disposed once the processed
                    // copy replaces it, so only one bitmap reaches the storage.
                    Bitmap processedImage = Utility.ProcessImageHelper.ProcessImage(image, _data.ImageOptions);
                    image.Dispose();
                    image = processedImage;
                }

                _imgStorage.SetImage( image, streamInfo );
            }
            else
            {
                // When the bytes do not decode, storage is emptied, which disables the
                // image-editing buttons at the next `SetControlStatus`.
                _imgStorage.Clear();
            }
        }

        #endregion

        #region Override

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches this control from the alpha button's events before the storage is
                // cleared and the designer components are disposed.
                UnhookEventForAlphaButton(_btnAlphaImage);

                if (_imgStorage != null)
                {
                    _imgStorage.Clear();
                    _imgStorage = null;
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
