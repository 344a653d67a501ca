/*
 * Edits a TextEffectSettings object (on/off flag, outline, text fill, shadow and glow) through the
 * tab pages built in InitializeComponent. Two copies are kept: _data holds the committed settings,
 * and _dataTransient holds a preview copy that is overwritten from _data after every commit.
 * Committing notifications from the child controls run through OnDataChanged or OnDataUnchanged,
 * which collect the controls into _data, resync the preview copy, redraw the controls under the
 * _changedByCode guard and then raise the matching event. Transient notifications go to the
 * inherited OnTransientDataChanged handler, and the CollectTransientData override here fills only
 * _dataTransient. Callers construct the control, call Init, then SetData before editing, and read
 * results with GetData or GetSettingsData.
 */
namespace minoTec.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using minoTec.Render;
    using minoTec.Interface;
    using minoTec.Utility;

    /// <summary>
    /// user control to edit text effect settings
    /// </summary>
    public partial class UCTextEffectSettings : SettingsControl
    {
        /// <summary>
        /// Committed settings; the UI is redrawn from it, and GetData, GetSettingsData and the copy
        /// methods read it.
        /// </summary>
        private TextEffectSettings _data;
        /// <summary>
        /// Preview copy that only transient collection and the stretch/tile preview dialogs write
        /// to; SynchronizeTransientData resets it to equal _data.
        /// </summary>
        private TextEffectSettings _dataTransient;
        /// <summary>
        /// Set only by Init and used to pick an image file, so the picture button throws (caught
        /// and shown) until Init has been called.
        /// </summary>
        private IFileService _service;
        private CustomComboDropList _dropListJoin;
        private LineJoinPreviewer _lineJoinPreviewer;
        private DashItemsController _dashController;
        private RadioButtonGroup _rbGroupOutlineType;
        private RadioButtonGroup _rbGroupTextFillType;
        private RadioButtonGroup _rbGroupTextFillImageFillType;
        /// <summary>
        /// Both dialogs are created once and reused, so each Init call reloads them from the
        /// committed settings before they are shown.
        /// </summary>
        private FormStretchSettings _frmStretchSettings;
        private FormTilingOptions _frmTiling;

        /// <summary>
        /// constructor function
        /// </summary>
        public UCTextEffectSettings()
            : base()
        {
            // Must run first, because InitMembers registers and subscribes to the controls it
            // creates.
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// init members
        /// </summary>
        private void InitMembers()
        {
            // Created before the outline setup, which reads _data.TextOutline to seed the dash
            // controller.
            _data = new TextEffectSettings();
            _dataTransient = new TextEffectSettings();

            InitMemberOutlineSettings();
            InitMemberTextFillSettings();
            InitMemberShadowSettings();
            InitMemberGlowSettings();
        }

        /// <summary>
        /// init member that relates to settings for outline
        /// </summary>
        private void InitMemberOutlineSettings()
        {
            // radio buttons for outline type
            _rbGroupOutlineType = new RadioButtonGroup();
            // The IDs registered here are the enum values, so GetSelectedButtonID can be cast
            // straight back to OutlineType in the collect methods.
            _rbGroupOutlineType.AddButton(_rbOutlineNoLine, (int)OutlineType.None);
            _rbGroupOutlineType.AddButton(_rbOutlineSolidLine, (int)OutlineType.Color);

            // line join
            _lineJoinPreviewer = new LineJoinPreviewer();
            _lineJoinPreviewer.Init(picBoxOutlineJoinPreview);
            _dropListJoin = new CustomComboDropList();
            _dropListJoin.Init(cboxOutlineJoin);
            // Item keys are LineJoin values cast to int; CollectOutlineData casts CurrentItemInt
            // back to LineJoin, so each key must stay a valid LineJoin.
            _dropListJoin.AddItem((int)LineJoin.Round, Properties.Resources.UCTextEffectSettings_Round);
            _dropListJoin.AddItem((int)LineJoin.Bevel, Properties.Resources.UCTextEffectSettings_Bevel);
            _dropListJoin.AddItem((int)LineJoin.Miter, Properties.Resources.UCTextEffectSettings_Miter);
            _dropListJoin.DataChanged += OnDataChanged;
            _dropListJoin.DataUnchanged += OnDataUnchanged;
            _dropListJoin.TransientDataChanged += OnTransientDataChanged;

            // dash
            _dashController = new DashItemsController(_btnOutlineDash);
            // Seeds the dash button from the default settings; SetData later replaces this through
            // UpdateUIOutline.
            _dashController.SetData(_data.TextOutline.GetDash());
            _dashController.DataChanged += OnDataChanged;
            _dashController.TransientDataChanged += OnTransientDataChanged;
            _dashController.DataUnchanged += OnDataUnchanged;

            // color and alpha
            _btnOutlineColor.HasNoColorOption = false;
            _btnOutlineColor.NoColorOptionCaption = Properties.Resources.UCTextEffectSettings_NoOutline;
            _btnOutlineColor.DataChanged += new EventHandler(OnDataChanged);
            _btnOutlineColor.TransientDataChanged += OnTransientDataChanged;
            _btnOutlineColor.DataUnchanged += new EventHandler(OnDataUnchanged);
            _btnOutlineAlpha.DataChanged += new EventHandler(OnDataChanged);
            _btnOutlineAlpha.TransientDataChanged += OnTransientDataChanged;
            _btnOutlineAlpha.DataUnchanged += new EventHandler(OnDataUnchanged);
        }

        /// <summary>
        /// init member that relates to settings for text fill
        /// </summary>
        private void InitMemberTextFillSettings()
        {
            _rbGroupTextFillType = new RadioButtonGroup();
            // Four fill types map to the four radio buttons; SetUIStatusTextFill then shows the
            // one group box that matches the selected ID.
            _rbGroupTextFillType.AddButton(_rbTextFillNoFill, (int)FillType.None);
            _rbGroupTextFillType.AddButton(_rbTextFillColor, (int)FillType.Color);
            _rbGroupTextFillType.AddButton(_rbTextFillPicture, (int)FillType.Image);
            _rbGroupTextFillType.AddButton(_rbTextFillGradient, (int)FillType.Gradient);

            // color and alpha color
            _btnTextFillColor.DataChanged += new EventHandler(OnDataChanged);
            _btnTextFillColor.TransientDataChanged += OnTransientDataChanged;
            _btnTextFillColor.DataUnchanged += new EventHandler(OnDataUnchanged);
            _btnTextFillAlphaColor.DataChanged += new EventHandler(OnDataChanged);
            _btnTextFillAlphaColor.TransientDataChanged += OnTransientDataChanged;
            _btnTextFillAlphaColor.DataUnchanged += new EventHandler(OnDataUnchanged);

            // image fill type
            _rbGroupTextFillImageFillType = new RadioButtonGroup();
            _rbGroupTextFillImageFillType.AddButton(_rbTextFillImageStretch, (int)ImageFillType.Stretch);
            _rbGroupTextFillImageFillType.AddButton(_rbTextFillImageTile, (int)ImageFillType.Tile);

            // gradient
            _gbGradient.Location = _gbTextFillColor.Location;
            _ucGradient.DataChanged += OnDataChanged;
            _ucGradient.TransientDataChanged += OnTransientDataChanged;
            _ucGradient.DataUnchanged += OnDataUnchanged;

            // stretch setting changed
            _frmStretchSettings = new FormStretchSettings();
            // Both dialogs report previews through the same handler, which tells them apart by
            // comparing the sender.
            _frmStretchSettings.AskToPreviewSettings += new AskToPreviewSettingsEventHandler(OnAskToPreviewSettings);

            // tiling setting changed
            _frmTiling = new FormTilingOptions();
            _frmTiling.AskToPreviewSettings += new AskToPreviewSettingsEventHandler(OnAskToPreviewSettings);

            // move TextFillImage onto TextFillColor so we can switch them for different fill types
            _gbTextFillImage.Location = _gbTextFillColor.Location;
        }

        /// <summary>
        /// init the data for shadow settings
        /// </summary>
        private void InitMemberShadowSettings()
        {
            _ucShadowSettings.DataChanged += OnDataChanged;
            _ucShadowSettings.TransientDataChanged += OnTransientDataChanged;
            _ucShadowSettings.DataUnchanged += OnDataUnchanged;
        }

        /// <summary>
        /// init the data for glow settings
        /// </summary>
        private void InitMemberGlowSettings()
        {
            _ucGlowSettings.DataChanged += OnDataChanged;
            _ucGlowSettings.TransientDataChanged += OnTransientDataChanged;
            _ucGlowSettings.DataUnchanged += OnDataUnchanged;
        }

        /// <summary>
        /// init data of the setting control
        /// </summary>
        public void Init(IFileService service, IGradientCollections gradients, IDashCollections dashCollections)
        {
            _service = service;
            _ucGradient.Init(gradients);
            _dashController.Init(dashCollections);
        }

        /// <summary>
        /// set the setting data to UI to edit
        /// </summary>
        public void SetData(TextEffectSettings data)
        {
            // The gradient control is reset before the new settings are copied in and pushed to it
            // by UpdateUI.
            _ucGradient.InitUI();
            _data.CopyFrom(data);
            // Shadow and glow are handed straight to their child controls from the argument,
            // because UpdateUI only redraws the outline and fill pages.
            _ucShadowSettings.SetData(data.ShadowSettings);
            _ucGlowSettings.SetData(data.GlowSettings);

            // The preview copy must match the new committed data before any transient edit starts
            // from it.
            SynchronizeTransientData();

            UpdateUI();
        }

        /// <summary>
        /// collect the setting data from UI
        /// </summary>
        public void GetData(TextEffectSettings data)
        {
            // Pulls the current control state into _data first, so the caller gets what is on
            // screen and not what was last committed.
            CollectData();
            data.CopyFrom(_data);
        }

        /// <summary>
        /// collect data
        /// </summary>
        public override void CollectData()
        {
            // Each section writes into the existing sub-objects of _data rather than replacing
            // them, so image data, stretch and tile settings that the controls do not show are
            // kept.
            _data.UseTextEffect = _cboxUseTextEffect.Checked;

            CollectOutlineData(_data.TextOutline);
            CollectTextFillData(_data.TextFill);

            _ucShadowSettings.GetData(_data.ShadowSettings);
            _ucGlowSettings.GetData(_data.GlowSettings);

            // Any pending preview is dropped here: after every collect the transient copy equals
            // the committed one.
            SynchronizeTransientData();
        }

        /// <summary>
        /// collect temp data from edit
        /// not like CollectData, no real resources are picked up
        /// </summary>
        override protected void CollectTransientData()
        {
            // Mirrors CollectData but uses the transient dash, colour and gradient values and
            // never resyncs, so _data is left untouched.
            _dataTransient.UseTextEffect = _cboxUseTextEffect.Checked;

            CollectOutlineTransientData(_dataTransient.TextOutline);
            CollectTextFillTransientData(_dataTransient.TextFill);

            _ucShadowSettings.GetTransientData(_dataTransient.ShadowSettings);
            _ucGlowSettings.GetTransientData(_dataTransient.GlowSettings);
        }

        /// <summary>
        /// update UI
        /// </summary>
        override protected void UpdateUI()
        {
            // Saves the old flag instead of clearing it, because OnDataChanged calls this with the
            // flag already set and needs it still set on return; the finally restores it even if a
            // control throws.
            bool changedByCodeOld = _changedByCode;
            _changedByCode = true;
            try
            {
                // Setting these controls fires CheckedChanged and similar events; the flag set
                // above makes OnDataChanged ignore them, so no re-entrant collect happens.
                _cboxUseTextEffect.Checked = _data.UseTextEffect;

                UpdateUIOutline(_data.TextOutline);
                UpdateUITextFill(_data.TextFill);

                SetUIStatus();
            }
            finally
            {
                _changedByCode = changedByCodeOld;
            }
        }

        /// <summary>
        /// on data changed by user
        /// </summary>
        protected override void OnDataChanged(object sender, EventArgs e)
        {
            // Guard against events raised while the UI is being redrawn from code; without it
            // UpdateUI would trigger another collect and redraw.
            if (!_changedByCode)
            {
                _changedByCode = true;
                try
                {
                    _isDirty = true;

                    // Order matters: collect the controls into _data, reset the preview copy,
                    // redraw dependent visibility and enabled states, and only then notify
                    // listeners.
                    CollectData();
                    SynchronizeTransientData();
                    UpdateUI();

                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    // Errors are shown instead of rethrown, and the flag below is still cleared
                    // afterwards so later user edits are not ignored.
                    LogHelper.ShowError(ex);
                }
                _changedByCode = false;
            }
        }

        /// <summary>
        /// on data unchanged even if user had change UI, use to support undo operation
        /// </summary>
        protected override void OnDataUnchanged(object sender, EventArgs e)
        {
            // Same round trip as OnDataChanged but without marking the control dirty, and it
            // raises the unchanged event for undo handling.
            if (!_changedByCode)
            {
                _changedByCode = true;
                try
                {
                    CollectData();
                    SynchronizeTransientData();
                    UpdateUI();

                    FireEvent_DataUnchanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                _changedByCode = false;
            }
        }

        /// <summary>
        /// get setting data
        /// </summary>
        public override void GetSettingsData(IDataSettings data)
        {
            // clear private fill settings if not needed
            if (_data.TextFill.FillType != FillType.Image)
                _data.TextFill.EmbeddedImage.Clear();

            // Before copying out, image bytes are cleared from _data itself whenever the fill is
            // not Image, so a later switch back to Image starts with no embedded picture.
            data.CopyFrom(_data);
        }

        /// <summary>
        /// get setting data
        /// </summary>
        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            // The as cast yields null if Clone returns an object that does not implement
            // IDataSettings.
            data = _data.Clone() as IDataSettings;
        }

        /// <summary>
        /// create document synch data
        /// </summary>
        public override void GetTransientData(out ShapeDataSettings data)
        {
            // Builds a fresh settings object from the preview copy so the caller never holds a
            // reference to _dataTransient.
            TextEffectSettings settings = new TextEffectSettings();
            GetTransientData(settings);
            data = ShapeDataSettingsHelper.CreateShapeDataSettings(settings);
        }

        /// <summary>
        /// get the transient data
        /// </summary>
        private void GetTransientData(TextEffectSettings data)
        {
            // A null target is ignored and nothing is copied.
            if (data != null)
            {
                data.CopyFrom(_dataTransient);
            }
        }

        /// <summary>
        /// synchronize transient data after actual data changed
        /// </summary>
        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        /// <summary>
        /// update ui status
        /// </summary>
        private void SetUIStatus()
        {
            // Turning the effect off disables the whole tab control, including the shadow and glow
            // pages.
            _tabControlTextEffect.Enabled = _data.UseTextEffect;
            SetUIStatusOutline(_data.TextOutline);
            SetUIStatusTextFill(_data.TextFill);
        }

        /// <summary>
        /// collect outline data from UI
        /// </summary>
        private void CollectOutlineData(OutlineSettings data)
        {
            // Reads the selected radio ID back into the enum; the IDs were registered from
            // OutlineType values in InitMemberOutlineSettings.
            data.OutlineType = (OutlineType)_rbGroupOutlineType.GetSelectedButtonID();
            // Committed collection takes the controller's Dash; the transient variant below takes
            // TransientDash instead.
            data.SetDash(_dashController.Dash);
            data.Thickness = (double)_spinOutlineThickness.Value;
            data.Join = (LineJoin)_dropListJoin.CurrentItemInt;
            // Colour and alpha come from two buttons and are merged into one colour setting by the
            // helper.
            UIControlHelper.CollectColorData(data.Color, _btnOutlineColor, _btnOutlineAlpha);
        }

        /// <summary>
        /// collect outline data from UI
        /// </summary>
        private void CollectOutlineTransientData(OutlineSettings data)
        {
            data.OutlineType = (OutlineType)_rbGroupOutlineType.GetSelectedButtonID();
            data.SetDash(_dashController.TransientDash);
            data.Thickness = (double)_spinOutlineThickness.Value;
            data.Join = (LineJoin)_dropListJoin.CurrentItemInt;
            UIControlHelper.CollectTransientColorData(data.Color, _btnOutlineColor, _btnOutlineAlpha);
        }

        /// <summary>
        /// collect text fill data from UI
        /// </summary>
        private void CollectTextFillData(FillSettings data)
        {
            UIControlHelper.CollectColorData(data.Color, _btnTextFillColor, _btnTextFillAlphaColor);
            data.FillType = (FillType)_rbGroupTextFillType.GetSelectedButtonID();
            // Only the stretch/tile choice is written to EmbeddedImage here; file name, bytes and
            // the dialog settings are left as they are in _data.
            data.EmbeddedImage.ImageFillType = (ImageFillType)_rbGroupTextFillImageFillType.GetSelectedButtonID();
            _ucGradient.GetData(data.GradientSettings);
        }

        /// <summary>
        /// collect text fill data from UI
        /// </summary>
        private void CollectTextFillTransientData(FillSettings data)
        {
            UIControlHelper.CollectTransientColorData(data.Color, _btnTextFillColor, _btnTextFillAlphaColor);
            data.FillType = (FillType)_rbGroupTextFillType.GetSelectedButtonID();
            data.EmbeddedImage.ImageFillType = (ImageFillType)_rbGroupTextFillImageFillType.GetSelectedButtonID();
            _ucGradient.GetTransientData(data.GradientSettings);
        }

        /// <summary>
        /// update outline setting UI
        /// </summary>
        private void UpdateUIOutline(OutlineSettings data)
        {
            _rbGroupOutlineType.SelectButtonByID((int)data.OutlineType);

            _dashController.SetData(data.GetDash());
            // NumericUpDown throws ArgumentOutOfRangeException when the thickness lies outside the
            // spinner's configured Minimum and Maximum.
            _spinOutlineThickness.Value = (decimal)data.Thickness;
            _dropListJoin.CurrentItemInt = (int)data.Join;
            // The join preview is redrawn only here, so a join change shows up through the
            // OnDataChanged to UpdateUI round trip.
            _lineJoinPreviewer.ShowLineJoin(data.Join);
            UIControlHelper.UpdateColorAndAlphaButtons(data.Color, _btnOutlineColor, _btnOutlineAlpha);
        }

        /// <summary>
        /// update text fill setting UI
        /// </summary>
        private void UpdateUITextFill(FillSettings data)
        {
            _rbGroupTextFillType.SelectButtonByID((int)data.FillType);
            UIControlHelper.UpdateColorAndAlphaButtons(data.Color, _btnTextFillColor, _btnTextFillAlphaColor);
            _rbGroupTextFillImageFillType.SelectButtonByID((int)data.EmbeddedImage.ImageFillType);
            // Only the config button matching the chosen image mode is enabled; for example, with
            // Tile selected only the tile options button can be clicked.
            _btnTextFillStretchConfig.Enabled = (data.EmbeddedImage.ImageFillType == ImageFillType.Stretch);
            _btnTextFillTileConfig.Enabled = (data.EmbeddedImage.ImageFillType == ImageFillType.Tile);
            _ucGradient.SetData(data.GradientSettings);
        }

        /// <summary>
        /// set the status of ui to enable fill states
        /// </summary>
        private void SetUIStatusOutline(OutlineSettings data)
        {
            // Thickness, dash, join and colour are hidden whenever the outline type is not Color,
            // for example None.
            _panelSolidOutline.Visible = (data.OutlineType == OutlineType.Color);
        }

        /// <summary>
        /// set the status of ui to enable fill states
        /// </summary>
        private void SetUIStatusTextFill(FillSettings data)
        {
            _btnTextFillPicture.Enabled = (data.FillType == FillType.Image);
            _gbTextFillColor.Enabled = (data.FillType == FillType.Color);

            // The three boxes share one location, so each case leaves exactly one visible, or none
            // for FillType.None; for Gradient only the gradient box shows.
            switch (data.FillType)
            {
                case FillType.None:
                    _gbTextFillColor.Visible = false;
                    _gbTextFillImage.Visible = false;
                    _gbGradient.Visible = false;
                    break;

                case FillType.Gradient:
                    _gbTextFillColor.Visible = false;
                    _gbTextFillImage.Visible = false;
                    _gbGradient.Visible = true;
                    break;

                case FillType.Color:
                    _gbTextFillImage.Visible = false;
                    _gbGradient.Visible = false;
                    _gbTextFillColor.Visible = true;
                    break;

                case FillType.Image:
                    _gbTextFillColor.Visible = false;
                    _gbGradient.Visible = false;
                    _gbTextFillImage.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// ask for preview
        /// </summary>
        void OnAskToPreviewSettings(object sender, EventArgs e)
        {
            try
            {
                // Live dialog values go only into the preview copy; _data changes only when the
                // dialog closes with OK.
                if (sender == _frmStretchSettings)
                {
                    _frmStretchSettings.GetCurrentSettings(_dataTransient.TextFill.EmbeddedImage.StretchSettings);
                }
                else if (sender == _frmTiling)
                {
                    _frmTiling.GetCurrentSettings(_dataTransient.TextFill.EmbeddedImage.TileSettings);
                }

                FireEvent_TransientDataChanged();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnTextFillPicture_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] bytes = null;
                string fileName;
                // The last argument is passed as false; a null byte array leaves the settings
                // unchanged.
                _service.ChooseOpenImage(out fileName, out bytes, false);

                if (bytes != null)
                {
                    // Non-image bytes are rejected with an error message naming the file, and
                    // nothing is stored.
                    if (UtilImage.IsImageData(bytes))
                    {
                        // Only the name part of the path is kept, for example a path ending in
                        // pics\a.png is stored as a.png.
                        _data.TextFill.EmbeddedImage.FileName = System.IO.Path.GetFileName(fileName);
                        _data.TextFill.EmbeddedImage.ImageData = bytes;
                        // The bytes written to _data above survive this round trip, because
                        // CollectTextFillData does not touch the image bytes or file name.
                        OnDataChanged(this, new EventArgs());
                    }
                    else
                    {
                        LogHelper.ShowError(MessageResources.GetErrMsg_ImageFileNotSupported(fileName));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnTextFillStretchConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts from the committed stretch settings, not from any earlier
                // preview.
                _frmStretchSettings.Init(_data.TextFill.EmbeddedImage.StretchSettings);

                if (DialogResult.OK == _frmStretchSettings.ShowDialog(this))
                {
                    _isDirty = true;
                    _frmStretchSettings.GetCurrentSettings(_data.TextFill.EmbeddedImage.StretchSettings);
                    OnDataChanged(this, new EventArgs());
                }

                // Runs after OK and after Cancel alike, so on Cancel any preview written by
                // OnAskToPreviewSettings is discarded and listeners are told to redraw from
                // committed data.
                SynchronizeTransientData();
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnTextFillTileConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the stretch dialog: committed settings are loaded, written back
                // only on OK, and the preview copy is reset afterwards either way.
                _frmTiling.Init(_data.TextFill.EmbeddedImage.TileSettings);

                if (DialogResult.OK == _frmTiling.ShowDialog(this))
                {
                    _isDirty = true;
                    _frmTiling.GetCurrentSettings(_data.TextFill.EmbeddedImage.TileSettings);
                    OnDataChanged(this, new EventArgs());
                }

                SynchronizeTransientData();
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void UCTextEffectSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception here is shown through LogHelper instead of escaping the Load
                // event.
                _btnOutlineDash.UpdateContent();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
