/*
 * Edits an angular dimension's label text, text position, rotate and flip flags, and
 * extension-line options. SetData copies the incoming settings into the private _data, pushes them
 * into the child controls and refreshes enabled states. User edits go through OnDataChanged, which
 * reads every control back into _data, mirrors it into _dataTransient and raises DataChanged.
 * GetData collects from the UI before copying out, so callers see the current control values. The
 * _changedByCode flag stops handlers from reacting to control changes that the code itself makes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Linq.Expressions;
using System.Resources;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Controls
{
    public partial class UCAngularDimensionSettings : SettingsControl
    {
        /// <summary>
        /// Working copy of the settings. The field is assigned only in InitMembers; later updates
        /// go through CopyFrom.
        /// </summary>
        AngularDimensionSettings _data;
        /// <summary>
        /// Mirror of _data, refreshed by SynchronizeTransientData and read only through
        /// GetTransientData.
        /// </summary>
        AngularDimensionSettings _dataTransient;

        /// <summary>
        /// Optional. When it is null, swapping only toggles IsClockWise and leaves the label text
        /// as it was.
        /// </summary>
        IAngularDimensionProvider _angularDimensionProvider;

        public UCAngularDimensionSettings()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because InitMembers calls _ucTextPosition, which is
            // created there.
            InitMembers();
        }

        #region Public Interfaces
        /// <summary>
        /// The provider defaults to null, which disables the angle recalculation in SwapAngle.
        /// </summary>
        public void Init(ISpecialCharSymbolSettings specialCharSymbols, IAngularDimensionProvider angularDimensionProvider = null)
        {
            _btnSpecialCharSymbol.InitWithSymbols(specialCharSymbols);
            _angularDimensionProvider = angularDimensionProvider;
        }

        public void SetData(AngularDimensionSettings data)
        {
            // Values are taken into the control's own instance; the caller's object reference is
            // not stored.
            _data.CopyFrom(data);

            _ucTextPosition.SetData(_data.TextPosition);

            SynchronizeTransientData(); // must after text properties
            UpdateUI();
            SetControlStatus();
        }

        public void GetData(AngularDimensionSettings data)
        {
            // Reads the controls first, so GetData returns what is on screen even if no change
            // event has run yet.
            CollectDataFromUI();
            data.CopyFrom(_data);
        }

        private void GetTransientData(AngularDimensionSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(_dataTransient);
            }
        }

        #endregion

        #region Helper function
        private void InitMembers()
        {
            // must be before call CollectData()
            _data = new AngularDimensionSettings();
            _dataTransient = new AngularDimensionSettings();

            // Members
            _ucTextPosition.SetChoices(new TextPositionType[] { TextPositionType.InnerArc, TextPositionType.OuterArc, TextPositionType.ArcStart, TextPositionType.ArcEnd, });
            // Gives the text-position control a starting value before any SetData call.
            _ucTextPosition.SetData(_data.TextPosition);
        }

        /// <summary>
        /// Update UI from data field
        /// </summary>
        protected override void UpdateUI()
        {
            // The previous value is restored rather than cleared, so a guard already set by a
            // caller stays on. Setting it here makes OnDataChanged ignore the events raised by the
            // assignments below.
            bool saveChangedByCode = _changedByCode;
            _changedByCode = true;

            try
            {
                LineLabel lineLabel = _data.LineLabel;
                txtBoxDimension.Text = lineLabel.Text;
                checkboxRotateWithLine.Checked = lineLabel.RotateWithLine;
                UtilUI.ConfigTextDirection(txtBoxDimension, _data.LineLabel.RightToLeft);

                _cboxFlipText.Checked = lineLabel.IsFlipped;

                _ucTextPosition.SetData(_data.TextPosition);

                AngularDimensionExtensionLine extensionLine = _data.ExtensionLine;
                _cboxHasExtensionLine.Checked = extensionLine.HasExtensionLine;
                _cboxKeepSameLength.Checked = extensionLine.KeepSameLength;
            }
            finally
            {
                _changedByCode = saveChangedByCode;
            }
        }

        /// <summary>
        /// Collect fields data to data or transient data object
        /// </summary>
        public override void CollectData()
        {
            CollectDataFromUI();
        }

        /// <summary>
        /// Collect fields data to transient data object
        /// </summary>
        protected override void CollectTransientData()
        {
            // nothing to collect
        }

        /// <summary>
        /// Control status changed by data
        /// </summary>
        protected override void SetControlStatus()
        {
            // Enabled states are only changed once the window handle exists.
            if (IsHandleCreated)
            {
                // Enabled states follow _data, not the checkboxes, so they are current only after
                // CollectData has run.
                _cboxKeepSameLength.Enabled = _data.ExtensionLine.HasExtensionLine;
                _cboxFlipText.Enabled = _data.LineLabel.RotateWithLine;
            }
        }

        protected override void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events caused by code writing to controls and re-entry while collecting.
            if (_changedByCode)
            {
                return;
            }

            _changedByCode = true;
            try
            {
                _isDirty = true;

                CollectData();
                SetControlStatus();

                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // Runs even after an exception, because the catch above does not rethrow. The flag is
            // cleared, not restored.
            _changedByCode = false;
        }

        protected override void OnTransientDataChanged(object sender, EventArgs e)
        {
            // no action
        }

        protected override void OnDataUnchanged(object sender, EventArgs e)
        {
            // no action
        }

        public override void GetSettingsData(IDataSettings data)
        {
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            // Returns a new object. The as cast yields null if Clone's result is not an
            // IDataSettings.
            data = _data.Clone() as IDataSettings;
        }

        public override void GetTransientData(out ShapeDataSettings data)
        {
            // A fresh instance is filled on every call, so callers never share _dataTransient.
            AngularDimensionSettings dataCast = new AngularDimensionSettings();
            GetTransientData(dataCast);
            data = ShapeDataSettingsHelper.CreateShapeDataSettings(dataCast);
        }

        private void CollectDataFromUI()
        {
            LineLabel lineLabel = _data.LineLabel;
            // Leading and trailing spaces are removed, so "  45° " is stored as "45°". The text
            // box keeps the spaces until UpdateUI runs.
            lineLabel.Text = txtBoxDimension.Text.Trim();
            lineLabel.RotateWithLine = checkboxRotateWithLine.Checked;
            lineLabel.IsFlipped = _cboxFlipText.Checked;

            _ucTextPosition.GetData(_data.TextPosition);

            AngularDimensionExtensionLine extensionLine = _data.ExtensionLine;
            extensionLine.HasExtensionLine = _cboxHasExtensionLine.Checked;
            extensionLine.KeepSameLength = _cboxKeepSameLength.Checked;

            // Keeps the transient copy equal to _data after every collection.
            SynchronizeTransientData();
        }

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        private void SwapAngle()
        {
            // Each click toggles the direction: true becomes false, and a second click restores
            // it.
            _data.IsClockWise = !_data.IsClockWise;
            if (_angularDimensionProvider != null)
            {
                _angularDimensionProvider.UpdateAngle(_data.IsClockWise); // let provider re-calc angle
                double sweepAngle = _angularDimensionProvider.GetSweepAngle();
                // Overwrites any text the user typed with the newly computed sweep angle.
                _data.LineLabel.Text = UnitValueDisplayer.ConstructAngleText(sweepAngle);
            }
        }

        private void UCAngularDimensionSettings_Load(object sender, EventArgs e)
        {
            // Init by self
            try
            {
                _btnSpecialCharSymbol.UpdateContent();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        private void _btnSpecialCharSymbol_DataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            _changedByCode = true;
            try
            {
                // Placeholder only; the value is used only when TryGetSelectedSymbol returns true.
                char selectedChar = '\0';
                if (_btnSpecialCharSymbol.TryGetSelectedSymbol(out selectedChar))
                {
                    // Inert char to text box
                    UtilUI.InsertCharToTextBox(txtBoxDimension, selectedChar);
                    // Returns focus to the text box so typing continues after the inserted
                    // character.
                    txtBoxDimension.Focus();

                    _isDirty = true;
                    // Because _changedByCode is set, the TextChanged from the insertion is
                    // ignored, so data is collected and the event raised here instead.
                    CollectData();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        #endregion

        private void _btnSwapAngles_Click(object sender, EventArgs e)
        {
            try
            {
                SwapAngle();

                // SwapAngle changes _data directly, so the transient copy is refreshed here.
                // UpdateUI then shows the new label text without triggering OnDataChanged.
                SynchronizeTransientData(); // must after text properties
                _isDirty = true;

                UpdateUI();
                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
