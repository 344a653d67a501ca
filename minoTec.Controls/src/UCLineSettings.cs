/*
 * Edits a line's outline settings (thickness, dash, join, color and opacity, line style, start and
 * end arrow heads, round caps) and reports committed and preview changes to listeners. Two
 * OutlineSettings objects are kept: _data holds committed values and _dataTransient holds preview
 * values, and every commit or cancel copies _data over _dataTransient again. Child buttons and
 * controllers raise DataChanged, TransientDataChanged or DataUnchanged, which feed the three event
 * overrides; these collect control values, refresh the controls and fire the matching event. The
 * _changedByCode flag stops control updates made by the code from re-entering those handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;
using System.Drawing;
using minoTec.Controls.Properties;

namespace minoTec.Controls
{
    public partial class UCLineSettings : SettingsControl, IDataEventListener
    {
        #region Members

        private CustomComboDropList _dropListJoin = null;
        private LineJoinPreviewer _lineJoinPreviewer = null;

        /// <summary>
        /// Committed settings: filled by SetData and CollectData, and read by UpdateUI, GetData,
        /// GetSettingsData and the arrow-head edit dialog.
        /// </summary>
        private OutlineSettings _data = null;
        /// <summary>
        /// Preview settings: written by CollectTransientData and by OnDataChanged(object), and
        /// reset from _data by SynchronizeTransientData.
        /// </summary>
        private OutlineSettings _dataTransient = null;

        private LineStyleItemsController _lineStyleController = null;
        private DashItemsController _dashController = null;

        private LineArrowHeadSingleMenuController _startLineArrowHeadController = null;
        private LineArrowHeadSingleMenuController _endLineArrowHeadController = null;

        private IDialogFactory _dialogFactory = null;
        private IPicDocument _picDoc = null;

        /// <summary>
        /// Set from the event sender by DetermineLastChangedProperty and passed to
        /// OutlineSettingsHelper.UpdateOutlineSettings. OnDataUnchanged does not reset it, so its
        /// CollectData call reuses the value left by the previous change.
        /// </summary>
        private ShapeElementaryPropertyType _lastChangedProperty = ShapeElementaryPropertyType.None;

        /// <summary>
        /// Starts true, so the line style button is shown unless a caller turns it off.
        /// </summary>
        private bool _allowLineStyles = true;

        #endregion

        #region Properties

        public bool AllowLineStyles
        {
            get => _allowLineStyles;
            set
            {
                _allowLineStyles = value;
                // Applies visibility at once only if the handle exists; otherwise SetControlStatus
                // in the Load handler applies it.
                SetControlStatus();
            }
        } 

        #endregion


        #region Ctors and Dtors

        public UCLineSettings()
        {
            InitializeComponent();

            InitMembers();
        }

        /// <summary>
        /// Must run after InitializeComponent because every controller and event hookup here uses
        /// the designer-created controls.
        /// </summary>
        private void InitMembers()
        {
            _data = new OutlineSettings();
            _dataTransient = new OutlineSettings();

            UtilUI.SetValueRange(_spinThickness, 0, 1000000);

            // Line Joint.
            _lineJoinPreviewer = new LineJoinPreviewer();
            _lineJoinPreviewer.Init(picBoxJoinPreview);

            _dropListJoin = new CustomComboDropList();
            _dropListJoin.Init(cboxJoin);

            // Item keys are LineJoin values cast to int. CollectData casts CurrentItemInt back to
            // LineJoin and UpdateUI sets it from (int)_data.Join, so the keys must stay LineJoin
            // values.
            _dropListJoin.AddItem((int)LineJoin.Round, Resources.UCLineSettings_Round);
            _dropListJoin.AddItem((int)LineJoin.Bevel, Resources.UCLineSettings_Bevel);
            _dropListJoin.AddItem((int)LineJoin.Miter, Resources.UCLineSettings_Miter);

            _dropListJoin.DataChanged += OnDataChanged;
            _dropListJoin.DataUnchanged += OnDataUnchanged;
            _dropListJoin.TransientDataChanged += OnTransientDataChanged;

            // Dash buttons.
            _dashController = new DashItemsController(_btnDash);
            // Seeds the dash button from the default settings before any SetData call.
            _dashController.SetData(_data.GetDash());
            _dashController.DataChanged += OnDataChanged;
            _dashController.TransientDataChanged += OnTransientDataChanged;
            _dashController.DataUnchanged += OnDataUnchanged;

            // Line style buttons.
            _lineStyleController = new LineStyleItemsController(_btnLineStyles, _menuLineStyles);
            _lineStyleController.DataChanged += OnDataChanged;
            _lineStyleController.TransientDataChanged += OnTransientDataChanged;
            _lineStyleController.DataUnchanged += OnDataUnchanged;

            // Color and Alpha buttons.
            _btnColor.HasNoColorOption = true;
            // Turns on the no-color choice that the designer left off and gives it its caption
            // from the resources.
            _btnColor.NoColorOptionCaption = Resources.UCLineSettings_NoOutline;
            _btnColor.DataChanged += OnDataChanged;
            _btnColor.TransientDataChanged += OnTransientDataChanged;
            _btnColor.DataUnchanged += OnDataUnchanged;

            _btnAlpha.DataChanged += OnDataChanged;
            _btnAlpha.TransientDataChanged += OnTransientDataChanged;
            _btnAlpha.DataUnchanged += OnDataUnchanged;

            // Arrow Head buttons.
            _startLineArrowHeadController = new LineArrowHeadSingleMenuController(_btnStartArrows, _menuStartLineArrowHeads, LineArrowHeadType.Start);
            _startLineArrowHeadController.DataChanged += OnDataChanged;
            _startLineArrowHeadController.TransientDataChanged += OnTransientDataChanged;
            _startLineArrowHeadController.DataUnchanged += OnDataUnchanged;

            _endLineArrowHeadController = new LineArrowHeadSingleMenuController(_btnEndArrows, _menuEndLineArrowHeads, LineArrowHeadType.End);
            _endLineArrowHeadController.DataChanged += OnDataChanged;
            _endLineArrowHeadController.TransientDataChanged += OnTransientDataChanged;
            _endLineArrowHeadController.DataUnchanged += OnDataUnchanged;

            _toolStripRoundCap.Renderer = new CustomToolStripSystemRenderer();
        }

        /// <summary>
        /// Passes the dialog factory, document and collections to the dash, arrow-head and
        /// line-style controllers. It also stores the factory and document for the arrow-head edit
        /// dialog.
        /// </summary>
        public void Init(IDialogFactory dialogFactory, IPicDocument picDoc, IDashCollections dashCollections,
            IStyleItemCollection lineArrowHeads, ILineStyleCollection lineStyles)
        {
            _dialogFactory = dialogFactory;
            _picDoc = picDoc;
            _dashController.Init(dashCollections);

            _startLineArrowHeadController.Init(dialogFactory, picDoc, lineArrowHeads);
            _endLineArrowHeadController.Init(dialogFactory, picDoc, lineArrowHeads);
            _lineStyleController.Init(dialogFactory, lineStyles);
        }

        #endregion


        #region Data and UI

        /// <summary>
        /// The transient copy is synchronized before the UI refresh so previews start from the new
        /// values. UpdateUI runs with _changedByCode set, so writing to the controls does not fire
        /// OnDataChanged back.
        /// </summary>
        public void SetData(OutlineSettings data)
        {
            _data.CopyFrom(data);

            SynchronizeTransientData();

            SetControlStatus();
            UpdateUI();
        }

        public void GetData(OutlineSettings data)
        {
            // Reads the current control values into _data first; a null target is skipped by the
            // null-conditional call.
            CollectData();

            data?.CopyFrom(_data);
        }

        public void GetTransientData(OutlineSettings data)
        {
            // Returns whatever was last collected or synchronized; no control values are read
            // here.
            data?.CopyFrom(_dataTransient);
        }

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        /// <summary>
        /// SetControlStatus returns early until the handle exists, so calling it here is the first
        /// point where the edit buttons and line style visibility take effect. Exceptions are shown
        /// to the user and not rethrown.
        /// </summary>
        private void UCLineSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // The dash menu must be refreshed because the first time the menu is displayed the item is drawn small.
                _btnDash.UpdateContent();

                // Refresh drop down for line arrows because the menu can be too wide.
                _startLineArrowHeadController.UpdateMenu();
                _endLineArrowHeadController.UpdateMenu();

                _lineStyleController.UpdateMenu();

                SetControlStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnEditStartArrowHead_Click(object sender, EventArgs e)
        {
            try
            {
                EditLineArrowHead(LineArrowHeadType.Start);
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnEditEndArrowHead_Click(object sender, EventArgs e)
        {
            try
            {
                EditLineArrowHead(LineArrowHeadType.End);
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Reads every control into _data using the committed getters (Dash, GetCurrentData,
        /// AlphaValue, GetCurrentArrow). The same ColorData is then handed to the helper together
        /// with the last changed property.
        /// </summary>
        public override void CollectData()
        {
            // Dash.
            _data.SetDash(_dashController.Dash);

            // Line thickness.
            _data.Thickness = (double)_spinThickness.Value;

            // Line join.
            _data.Join = (LineJoin)_dropListJoin.CurrentItemInt;

            // Color and Alpha.
            ColorData color = new ColorData();
            _btnColor.GetCurrentData(color);
            // Combines the button's alpha, cast to a byte, with the RGB from the color button;
            // with the designer default alpha of 255 the color is fully opaque.
            _data.Color.SetColor((byte)_btnAlpha.AlphaValue, color.Color);

            // Line style.
            _lineStyleController.GetData(_data.LineStyle);

            // Arrow heads.
            _startLineArrowHeadController.GetCurrentArrow(_data.StartArrow);
            _endLineArrowHeadController.GetCurrentArrow(_data.EndArrow);

            // Round caps.
            _data.StartRoundCap = _btnRoundLineCapStart.Checked;
            _data.EndRoundCap = _btnRoundLineCapEnd.Checked;

            // Update settings if required.
            OutlineSettingsHelper.UpdateOutlineSettings(_data, _lastChangedProperty, color);
        }

        /// <summary>
        /// Mirrors CollectData but uses the transient getters for dash, color, alpha, line style
        /// and arrows. Thickness, join and round caps have no transient variant, so their current
        /// control values are used.
        /// </summary>
        protected override void CollectTransientData()
        {
            // Dash.
            _dataTransient.SetDash(_dashController.TransientDash);

            // Line thickness.
            _dataTransient.Thickness = (double)_spinThickness.Value;
            
            // Line join.
            _dataTransient.Join = (LineJoin)_dropListJoin.CurrentItemInt;

            // Color and Alpha.
            ColorData color = new ColorData();
            _btnColor.GetTransientData(color);
            _dataTransient.Color.SetColor((byte)_btnAlpha.TransientAlphaValue, color.Color);

            // Line style.
            _lineStyleController.GetTransientData(_dataTransient.LineStyle);

            // Arrow heads.
            _startLineArrowHeadController.GetTransientArrow(_dataTransient.StartArrow);
            _endLineArrowHeadController.GetTransientArrow(_dataTransient.EndArrow);

            // Round caps.
            _dataTransient.StartRoundCap = _btnRoundLineCapStart.Checked;
            _dataTransient.EndRoundCap = _btnRoundLineCapEnd.Checked;

            // Update settings if required.
            OutlineSettingsHelper.UpdateOutlineSettings(_dataTransient, _lastChangedProperty, color);
        }

        /// <summary>
        /// Saves and restores the caller's _changedByCode value instead of clearing it, because
        /// OnDataChanged and OnDataUnchanged call this while the flag is already true. The finally
        /// block restores it even when a setter throws.
        /// </summary>
        protected override void UpdateUI()
        {
            bool oldValue = _changedByCode;
            _changedByCode = true;

            try
            {
                // Dash.
                _dashController.SetData(_data.GetDash());

                // Line thickness.
                _spinThickness.Value = (decimal)_data.Thickness;

                // Line join.
                _dropListJoin.CurrentItemInt = (int)_data.Join;
                // Shows the committed join; OnTransientDataChanged shows the transient join
                // instead while the user is previewing.
                _lineJoinPreviewer.ShowLineJoin(_data.Join);

                // Color and Alpha.
                UIControlHelper.UpdateColorAndAlphaButtons(_data.Color, _btnColor, _btnAlpha);

                // Line style.
                _lineStyleController.SetData(_data.LineStyle);

                // Arrow heads.
                _startLineArrowHeadController.SetData(_data.StartArrow, _data.Color);
                // The line color is passed so the arrow-head controllers can draw their previews
                // in that color.
                _endLineArrowHeadController.SetData(_data.EndArrow, _data.Color);

                // Round cap buttons.
                _btnRoundLineCapStart.Checked = _data.StartRoundCap;
                _btnRoundLineCapEnd.Checked = _data.EndRoundCap;
            }
            finally
            {
                _changedByCode = oldValue;
            }
        }

        protected override void SetControlStatus()
        {
            // Without a handle the method does nothing; the Load handler calls it again once the
            // control is created.
            if (!IsHandleCreated)
                return;

            // Enable or disable the "Edit" arrow head buttons.
            _btnEditStartArrowHead.Enabled = _data.StartArrow.HasData;
            _btnEditEndArrowHead.Enabled = _data.EndArrow.HasData;

            _btnLineStyles.Visible = _allowLineStyles;
        }

        #endregion

        #region Events Forwarding

        /// <summary>
        /// Commit path: marks the control dirty, records which property changed, reads all controls
        /// into _data, copies that into the transient data and writes it back to the controls under
        /// the guard. The event is fired last so listeners see consistent data. For example, when
        /// the spinner changes to 2.5, the property becomes LineThickness, Thickness becomes 2.5 in
        /// both copies and the spinner is set to 2.5 again without raising the event. Exceptions
        /// are caught, so the flag reset below is always reached.
        /// </summary>
        protected override void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            _changedByCode = true;

            try
            {
                _isDirty = true;
                DetermineLastChangedProperty(sender);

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

            _changedByCode = false;
        }

        /// <summary>
        /// Preview path: only _dataTransient and the join preview change; _data, _isDirty and the
        /// other controls stay as they were.
        /// </summary>
        protected override void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            _changedByCode = true;

            try
            {
                DetermineLastChangedProperty(sender);

                CollectTransientData();

                _lineJoinPreviewer.ShowLineJoin(_dataTransient.Join);

                FireEvent_TransientDataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }

            _changedByCode = false;
        }

        /// <summary>
        /// Cancel path for a preview: recollects the committed control values, overwrites the
        /// transient copy and refreshes the UI without marking the control dirty.
        /// </summary>
        protected override void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            _changedByCode = true;

            try
            {
                CollectData();
                SynchronizeTransientData();

                UpdateUI();
                SetControlStatus();

                FireEvent_DataUnchanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }

            _changedByCode = false;
        }

        #endregion

        #region IStateChangeSubject Interface

        public override void GetSettingsData(IDataSettings data)
        {
            // Copies _data as it is, without a CollectData call first, unlike GetData.
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            // The "as" cast yields null if the clone is not an IDataSettings.
            data = _data.Clone() as IDataSettings;
        }

        /// <summary>
        /// Converts a fresh copy of the transient settings into ShapeDataSettings, so the caller's
        /// result is separate from _dataTransient.
        /// </summary>
        public override void GetTransientData(out ShapeDataSettings data)
        {
            OutlineSettings tmpData = new OutlineSettings();
            GetTransientData(tmpData);

            data = ShapeDataSettingsHelper.CreateShapeDataSettings(tmpData);
        }

        #endregion

        #region IDataEventListener Interface

        public void OnDataChanged(object data)
        {
            // Only arrow-head data is handled. Any other payload is ignored without an event, and
            // an arrow type other than Start or End still fires the transient event with no
            // change.
            if (data is LineArrowHeadData arrowHeadData)
            {
                // Update the transient value for arrow heads.
                // The update will be performed, when the dialog is closed.
                switch (arrowHeadData.LineArrowType)
                {
                    case LineArrowHeadType.Start:
                        _dataTransient.StartArrow.CopyFrom(arrowHeadData.LineArrowHead);
                        break;
                    case LineArrowHeadType.End:
                        _dataTransient.EndArrow.CopyFrom(arrowHeadData.LineArrowHead);
                        break;
                }
                FireEvent_TransientDataChanged();
            }
        }
        #endregion


        #region Edit Line Arrow Head

        /// <summary>
        /// The dialog receives the arrow object owned by _data, so on OK GetData edits _data in
        /// place and the transient copy is then synchronized from it. On cancel, synchronizing
        /// discards any previews pushed through OnDataChanged(object), and the transient event lets
        /// listeners revert.
        /// </summary>
        private void EditLineArrowHead(LineArrowHeadType arrowType)
        {
            var lineArrowHead = GetArrowByType(arrowType);
            // Null only for an arrow type that GetArrowByType does not map.
            if (lineArrowHead == null)
                return;

            using (FormEditLineArrowHead dlg = new FormEditLineArrowHead(this))
            {
                dlg.Init(_dialogFactory, _picDoc);
                dlg.SetData(lineArrowHead, arrowType, _data.Color);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.GetData(lineArrowHead);
                    SynchronizeTransientData();
                    UpdateUI();
                    _isDirty = true;
                    FireEvent_DataChanged();
                }
                else
                {
                    SynchronizeTransientData();
                    FireEvent_TransientDataChanged();
                }
                SetControlStatus();
            }
        }

        /// <summary>
        /// Returns the reference held in _data, not a copy, so callers that change it change the
        /// committed settings.
        /// </summary>
        private LineArrowHead GetArrowByType(LineArrowHeadType arrowType)
        {
            LineArrowHead arrowHead = null;

            switch (arrowType)
            {
                case LineArrowHeadType.Start:
                    arrowHead = _data.StartArrow;
                    break;
                case LineArrowHeadType.End:
                    arrowHead = _data.EndArrow;
                    break;
            }

            return arrowHead;
        }
        #endregion

        /// <summary>
        /// Compares the sender by reference. The join drop list, the round-cap buttons and any
        /// unlisted sender map to None.
        /// </summary>
        private void DetermineLastChangedProperty(object sender)
        {
            if (sender == _spinThickness)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.LineThickness;
            }
            else if (sender == _dashController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.DashPattern;
            }
            else if (sender == _startLineArrowHeadController || sender == _endLineArrowHeadController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.StartEndArrow;
            }
            else if (sender == _lineStyleController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.LineStyle;
            }
            else if (sender == _btnAlpha || sender == _btnColor)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.LineColor;
            }
            else
            {
                _lastChangedProperty = ShapeElementaryPropertyType.None;
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The designer components and the three menu controllers are disposed only on an
            // explicit dispose. The controller fields are nulled so a second Dispose call skips
            // them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_startLineArrowHeadController != null)
                {
                    _startLineArrowHeadController.Dispose();
                    _startLineArrowHeadController = null;
                }
                if (_endLineArrowHeadController != null)
                {
                    _endLineArrowHeadController.Dispose();
                    _endLineArrowHeadController = null;
                }
                if (_lineStyleController != null)
                {
                    _lineStyleController.Dispose();
                    _lineStyleController = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
