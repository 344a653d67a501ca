/*
 * Hosts the editing controls for a linear dimension's label text, margins, rotation and flip, text
 * position and witness-line options. SetData copies the caller's settings into the private _data,
 * pushes them into the controls through UpdateUI while _changedByCode is set, and then enables or
 * disables the dependent checkboxes. Edits in the controls go to OnDataChanged, which reads every
 * control back into _data, mirrors _data into _dataTransient and raises DataChanged. Callers get
 * results through GetData, GetSettingsData, GetSettingsDataCopy or GetTransientData.
 */
using System;
using System.Windows.Forms;

using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls {

    public partial class UCDimensionSettings : SettingsControl {

        // internal data
        private LinearDimensionSettings _data;
        /// <summary>
        /// Mirror of _data. SynchronizeTransientData refreshes it after each SetData and each
        /// CollectDataFromUI, so GetTransientData returns the most recently collected state.
        /// </summary>
        private LinearDimensionSettings _dataTransient;

        public UCDimensionSettings() {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers() {
            _data = new LinearDimensionSettings();
            _dataTransient = new LinearDimensionSettings();
            // Gives the text position control _data's TextPosition object. SetData repeats this
            // after CopyFrom, so the child control is bound to _data's TextPosition again after
            // every SetData.
            _ucTextPosition.SetData(_data.TextPosition);
        }

        #region general public methods
        public void Init(ISpecialCharSymbolSettings specialCharSymbols) {
            _btnSpecialCharSymbol.InitWithSymbols(specialCharSymbols);
        }

        /// <summary>
        /// The steps run in this order: copy the data, mirror it, then fill the controls, then set
        /// enabled states. UpdateUI sets _changedByCode, so the change events raised while it fills
        /// the controls do not reach the collect-and-fire path.
        /// </summary>
        public void SetData(LinearDimensionSettings data) {
            _data.CopyFrom(data);
            _ucTextPosition.SetData(_data.TextPosition);

            SynchronizeTransientData();
            UpdateUI();
            SetControlStatus();
        }

        public void GetData(LinearDimensionSettings data) {
            // The controls are read first, so edits that have not yet raised a change event are
            // included in the copy.
            CollectDataFromUI();
            data.CopyFrom(_data);
        }

        #endregion

        #region implement SettingsControl

        public override void CollectData() {
            CollectDataFromUI();
        }

        protected override void CollectTransientData() {

        }

        protected override void UpdateUI() {
            // The previous flag value is saved and put back rather than reset to false, so a call
            // made while an outer guard is active leaves that guard in place.
            bool backupChangedByCode = _changedByCode;
            _changedByCode = true;

            try {
                LineLabel label = _data.LineLabel;

                txtBoxDimension.Text = label.Text;
                UpdateUIWithMarginData(label.Margin);
                checkboxRotateWithLine.Checked = label.RotateWithLine;

                // Sets the text box's reading direction from the RightToLeft flag stored with the
                // label.
                UtilUI.ConfigTextDirection(txtBoxDimension,
                                           _data.LineLabel.RightToLeft);

                _cboxFlipText.Checked = label.IsFlipped;

                DimensionWitnessLine witnessLine = _data.WitnessLine;
                checkboxHasWitnessLine.Checked = witnessLine.HasWitnessLine;
                checkboxKeepSameLength.Checked = witnessLine.KeepSame;
                checkboxKeepVertical.Checked = witnessLine.KeepVertical;
            }
            finally {
                _changedByCode = backupChangedByCode;
            }
        }



        protected override void SetControlStatus() {
            // Nothing is changed before the window handle exists. UCDimensionSettings_Load calls
            // this method again once the control is loaded.
            if (IsHandleCreated) {
                // Reads _data rather than the checkboxes, so OnDataChanged must call CollectData
                // before this for a new tick to take effect.
                checkboxKeepSameLength.Enabled = _data.WitnessLine.HasWitnessLine;
                checkboxKeepVertical.Enabled = _data.WitnessLine.HasWitnessLine;

                _cboxFlipText.Enabled = _data.LineLabel.RotateWithLine;
            }
        }

        #region builtin event handler for settings control

        /// <summary>
        /// Events from code-driven updates are ignored. For a user edit, the control is marked
        /// dirty, _data is rebuilt from the controls, enabled states are refreshed and DataChanged
        /// is raised. An exception is shown to the user rather than passed on, and the flag is
        /// still cleared afterwards.
        /// </summary>
        protected override void OnDataChanged(object sender, EventArgs e) {
            if (!_changedByCode) {
                _changedByCode = true;

                try {
                    _isDirty = true;
                    CollectData();
                    SetControlStatus();

                    FireEvent_DataChanged();
                }
                catch (Exception exp) {
                    LogHelper.ShowError(exp);
                }

                _changedByCode = false;
            }
        }


        protected override void OnTransientDataChanged(object sender, EventArgs e) {

        }

        protected override void OnDataUnchanged(object sender, EventArgs e) {

        }

        public override void GetSettingsData(IDataSettings data) {
            data.CopyFrom(_data);
        }
        public override void GetSettingsDataCopy(out IDataSettings data) {
            data = _data.Clone() as IDataSettings;
        }

        public override void GetTransientData(out ShapeDataSettings data) {
            // Builds a fresh settings object from the transient mirror and wraps it, so the
            // caller's result does not share _dataTransient.
            LinearDimensionSettings lineSettings = new LinearDimensionSettings();
            GetTransientData(lineSettings);
            data = ShapeDataSettingsHelper.CreateShapeDataSettings(lineSettings);
        }

        private void GetTransientData(LinearDimensionSettings data) {
            // A null target is ignored silently.
            if (data == null)
                return;
            data.CopyFrom(_dataTransient);
        }
        #endregion

        #endregion


        #region private helper methods
        // collect data from UI
        private void CollectDataFromUI() {
            LineLabel label = _data.LineLabel;

            // Surrounding whitespace is dropped, so text of only spaces is stored as an empty
            // string.
            label.Text = txtBoxDimension.Text.Trim();
            label.RotateWithLine = checkboxRotateWithLine.Checked;

            CollectMarginDataFromUI(label.Margin);

            label.IsFlipped = _cboxFlipText.Checked;

            _ucTextPosition.GetData(_data.TextPosition);

            DimensionWitnessLine witnessLine = _data.WitnessLine;
            witnessLine.HasWitnessLine = checkboxHasWitnessLine.Checked;
            witnessLine.KeepSame = checkboxKeepSameLength.Checked;
            witnessLine.KeepVertical = checkboxKeepVertical.Checked;

            SynchronizeTransientData();
        }

        private void CollectMarginDataFromUI(Margin margin) {
            // The cast to int cuts off the fraction, for example 2.7 becomes 2 and then 2.0f.
            margin.Left = (float)(int)_spinMarginLeft.Value;
            margin.Top = (float)(int)_spinMarginTop.Value;
            margin.Right = (float)(int)_spinMarginRight.Value;
            margin.Bottom = (float)(int)_spinMarginBottom.Value;
        }

        private void UpdateUIWithMarginData(Margin margin) {
            // Assigning a stored margin outside a spinner's Minimum..Maximum range makes
            // NumericUpDown throw ArgumentOutOfRangeException.
            _spinMarginLeft.Value = (decimal)margin.Left;
            _spinMarginTop.Value = (decimal)margin.Top;
            _spinMarginRight.Value = (decimal)margin.Right;
            _spinMarginBottom.Value = (decimal)margin.Bottom;
        }

        private void SynchronizeTransientData() {
            _dataTransient.CopyFrom(_data);
        }

        #endregion

        private void UCDimensionSettings_Load(object sender, EventArgs e) {
            try {
                _btnSpecialCharSymbol.UpdateContent();
                SetControlStatus();
            }
            catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        private void txtBoxDimension_KeyDown(object sender, KeyEventArgs e) {
            try {
                UtilUI.ConfigTextDirectionOnInput(txtBoxDimension);
                // Every key press stores the chosen direction straight into _data without raising
                // DataChanged.
                _data.LineLabel.RightToLeft = UtilUI.DecideTextRightToLeft();
            }
            catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        private void txtBoxDimension_Enter(object sender, EventArgs e) {
            try {
                UtilUI.ConfigTextDirectionOnInput(txtBoxDimension);
            }
            catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnSpecialCharSymbol_DataChanged(object sender, EventArgs e) {
            // The text insertion below raises TextChanged, which OnDataChanged ignores while this
            // flag is set. For that reason this handler collects the data and fires DataChanged
            // itself.
            if (_changedByCode) {
                return;
            }
            _changedByCode = true;
            try {
                char symbol = '\0';
                // if select one symbol, update text box
                if (_btnSpecialCharSymbol.TryGetSelectedSymbol(out symbol)) {
                    // When no symbol is selected, nothing is inserted and no event is raised.
                    UtilUI.InsertCharToTextBox(txtBoxDimension, symbol);
                    txtBoxDimension.Focus();

                    // fire data changed event
                    _isDirty = true;
                    CollectData();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
            _changedByCode = false;
        }



    }
}
