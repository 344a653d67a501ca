using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public class UCSecondLevelNumberSettings : UserControl, IDropDownContent
    {
        #region Members
        /// <summary>
        /// Note: We must not allow assignment to the field because the parent objects hold the original Data
        /// so that the <CurrentData> field has to be a deep copy of the original object.
        /// </summary>
        SecondLevelNumberSettings _data;
        /// <summary>
        /// The next number, kept within the range of start and end number.
        /// </summary>
        int _nextNumber = 1;
        /// <summary>
        /// To indicate whether the controls are being updated by code, so that
        /// their change events do not collect data or fire DataChanged.
        /// </summary>
        bool _changedByCode = true;
        #endregion

        #region Controls
        private IContainer components;
        private NumericUpDown _spinEndNumber;
        private Label label4;
        private NumericUpDown _spinStartNumber;
        private Label _lblStartNumber;
        private CheckBox _cboxSecondLevelNumber;
        private GroupBox _gbox2LevelSettings;
        private NumericUpDown _spinNextNumber;
        private Label label1;
        #endregion

        #region IDropDownContent Properties
        public object CurrentData
        {
            get
            {
                return _data;
            }
            set
            {
                // A value that is not SecondLevelNumberSettings becomes null and is handed to
                // CopyFrom as is.
                SecondLevelNumberSettings data = value as SecondLevelNumberSettings;
                // Copy into the existing instance rather than replacing _data, so the object that
                // was passed in is never held or changed by this control.
                _data.CopyFrom(data);
                UpdateUI();
            }
        }
        public object TransientData
        {
            get
            {
                return _data;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Event that is fired when Data has been changed.
        /// </summary>
        public event EventHandler DataChanged;
        /// <summary>
        /// Event fired to require to close the dropdown container.
        /// </summary>
        public event AskToCloseEventHandler AskForClose;
        #endregion 

        #region Constructor
        public UCSecondLevelNumberSettings()
        {
            InitializeComponent();
            InitMembers();
        }
        private void InitMembers()
        {
            _data = new SecondLevelNumberSettings();

            UtilUI.SetMaxUnlimitedRange(_spinStartNumber, 0);
            // The end spin starts its lower bound at 1 while the start and next spins start at 0.
            UtilUI.SetMaxUnlimitedRange(_spinEndNumber, 1);
            UtilUI.SetMaxUnlimitedRange(_spinNextNumber, 0);
        }
        #endregion 

        #region Public Functions
        /// <summary>
        /// Copy the settings and the next number into the control.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nextNumber"></param>
        public void SetData(SecondLevelNumberSettings data, int nextNumber)
        {
            _data.CopyFrom(data);
            _nextNumber = nextNumber;

            // Validate the data
            _data.ValidateData();
            // Clamp after validation so the range is final; for example start 3, end 7 and next 10
            // gives next 7.
            UtilValueRange.ClampInt(ref _nextNumber, _data.StartNumber, _data.EndNumber);

            // Before the handle exists, the Load handler calls UpdateUI, so the values reach the
            // controls then.
            if (IsHandleCreated)
            {
                UpdateUI();
            }
        }
        public void GetData(SecondLevelNumberSettings data, out int nextNumber)
        {
            // With a null data only the next number is returned, and it is returned unvalidated.
            if (data != null)
            {
                // Validate the data
                _data.ValidateData();
                // Validate and clamp again before handing out, because user edits may have moved
                // start or end past the stored next number.
                UtilValueRange.ClampInt(ref _nextNumber, _data.StartNumber, _data.EndNumber);

                data.CopyFrom(_data);
            }

            nextNumber = _nextNumber;
        }
        #endregion

        #region Handle Control
        /// <summary>
        /// Called when the data belongs to this class has been changed because
        /// of the change in another control because the change cannot trigger
        /// UI data update events.
        /// </summary>
        void UpdateUI()
        {
            // Save and restore the flag rather than forcing it to false: before Load runs it is
            // still true, and UpdateUI must not clear it early or later programmatic changes would
            // fire DataChanged.
            bool orign = _changedByCode;
            _changedByCode = true;
            try
            {
                _cboxSecondLevelNumber.Checked = _data.UseSecondLevelNumber;
                // Setting Value raises ValueChanged even while the flag is set; the flag only
                // keeps OnDataChanged from acting on it.
                _spinStartNumber.Value = _data.StartNumber;
                _spinEndNumber.Value = _data.EndNumber;
                _spinNextNumber.Value = _nextNumber;
            }
            finally
            {
                _changedByCode = orign;
            }
        }
        /// <summary>
        /// Called when any of the controls in UI has been changed.
        /// </summary>
        void CollectDataFromUI()
        {
            // Reads every control on each change, so a change in one spin also stores the current
            // values of the others.
            _data.UseSecondLevelNumber = _cboxSecondLevelNumber.Checked;
            _data.StartNumber = (int)_spinStartNumber.Value;
            _data.EndNumber = (int)_spinEndNumber.Value;
            _nextNumber = (int)_spinNextNumber.Value;
        }
        /// <summary>
        /// Called when the data belongs to the control has been changed and
        /// you need to update the status of the controls correspondingly.
        /// </summary>
        void SetControlStatus()
        {
            // Only the group box is toggled; the check box stays outside it so the user can turn
            // the level back on.
            _gbox2LevelSettings.Enabled = _data.UseSecondLevelNumber;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Fire the event to inform the caller that the data has been changed.
        /// </summary>
        void FireEvent_DataChanged()
        {
            // Check for null so nothing is raised when no handler is attached.
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }
        #endregion

        #region Events Handler
        /// <summary>
        /// Load the control.
        /// </summary>
        private void UCTwoLevelNumberingSettings_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                // The flag is still cleared below even when the first update fails, so the control
                // stays editable.
                LogHelper.ShowError(ex);
            }

            // Only from here on are user edits collected and reported; every change made before
            // the control loads, including the designer's initial values, is ignored.
            _changedByCode = false;
        }
        /// <summary>
        /// Called when any of the controls in UI has been changed.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    CollectDataFromUI();
                    SetControlStatus();
                    // Inform caller data changed
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void OnValidatingData(object sender, CancelEventArgs e)
        {
            try
            {
                // Each spin is checked against the stored value of the other field, not against
                // the other spin, so the value compared is the last one collected.
                if (sender == _spinStartNumber)
                {
                    if (!SecondLevelNumberSettings.AreStartAndEndNumberValid((int)_spinStartNumber.Value, _data.EndNumber))
                    {
                        // Cancelling keeps focus in the spin until the entered value forms a valid
                        // pair with the stored end number.
                        e.Cancel = true;
                    }
                }
                else if (sender == _spinEndNumber)
                {
                    int end = (int)_spinEndNumber.Value;
                    if (!SecondLevelNumberSettings.AreStartAndEndNumberValid(_data.StartNumber, end))
                    {
                        e.Cancel = true;
                    }
                }
                else if (sender == _spinNextNumber)
                {
                    int nextNumber = (int)_spinNextNumber.Value;
                    // The next number must lie in the stored start to end range, both ends
                    // included.
                    if ((nextNumber < _data.StartNumber) ||
                        (nextNumber > _data.EndNumber))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCSecondLevelNumberSettings));
            this._spinEndNumber = new NumericUpDown();
            this.label4 = new Label();
            this._spinStartNumber = new NumericUpDown();
            this._lblStartNumber = new Label();
            this._cboxSecondLevelNumber = new CheckBox();
            this._gbox2LevelSettings = new GroupBox();
            this._spinNextNumber = new NumericUpDown();
            this.label1 = new Label();
            ((ISupportInitialize)(this._spinEndNumber)).BeginInit();
            ((ISupportInitialize)(this._spinStartNumber)).BeginInit();
            this._gbox2LevelSettings.SuspendLayout();
            ((ISupportInitialize)(this._spinNextNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // _spinEndNumber
            // 
            resources.ApplyResources(this._spinEndNumber, "_spinEndNumber");
            this._spinEndNumber.Name = "_spinEndNumber";
            this._spinEndNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinEndNumber.ValueChanged += new EventHandler(this.OnDataChanged);
            this._spinEndNumber.Validating += new CancelEventHandler(this.OnValidatingData);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _spinStartNumber
            // 
            resources.ApplyResources(this._spinStartNumber, "_spinStartNumber");
            this._spinStartNumber.Name = "_spinStartNumber";
            this._spinStartNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinStartNumber.ValueChanged += new EventHandler(this.OnDataChanged);
            this._spinStartNumber.Validating += new CancelEventHandler(this.OnValidatingData);
            // 
            // _lblStartNumber
            // 
            resources.ApplyResources(this._lblStartNumber, "_lblStartNumber");
            this._lblStartNumber.Name = "_lblStartNumber";
            // 
            // _cboxSecondLevelNumber
            // 
            resources.ApplyResources(this._cboxSecondLevelNumber, "_cboxSecondLevelNumber");
            this._cboxSecondLevelNumber.Name = "_cboxSecondLevelNumber";
            this._cboxSecondLevelNumber.UseVisualStyleBackColor = true;
            this._cboxSecondLevelNumber.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _gbox2LevelSettings
            // 
            this._gbox2LevelSettings.Controls.Add(this._spinNextNumber);
            this._gbox2LevelSettings.Controls.Add(this.label1);
            this._gbox2LevelSettings.Controls.Add(this._spinStartNumber);
            this._gbox2LevelSettings.Controls.Add(this._lblStartNumber);
            this._gbox2LevelSettings.Controls.Add(this._spinEndNumber);
            this._gbox2LevelSettings.Controls.Add(this.label4);
            resources.ApplyResources(this._gbox2LevelSettings, "_gbox2LevelSettings");
            this._gbox2LevelSettings.Name = "_gbox2LevelSettings";
            this._gbox2LevelSettings.TabStop = false;
            // 
            // _spinNextNumber
            // 
            resources.ApplyResources(this._spinNextNumber, "_spinNextNumber");
            this._spinNextNumber.Name = "_spinNextNumber";
            this._spinNextNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._spinNextNumber.ValueChanged += new EventHandler(this.OnDataChanged);
            this._spinNextNumber.Validating += new CancelEventHandler(this.OnValidatingData);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // UCSecondLevelNumberSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._cboxSecondLevelNumber);
            this.Controls.Add(this._gbox2LevelSettings);
            this.Name = "UCSecondLevelNumberSettings";
            this.Load += new EventHandler(this.UCTwoLevelNumberingSettings_Load);
            ((ISupportInitialize)(this._spinEndNumber)).EndInit();
            ((ISupportInitialize)(this._spinStartNumber)).EndInit();
            this._gbox2LevelSettings.ResumeLayout(false);
            ((ISupportInitialize)(this._spinNextNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
