/*
 * A user control that edits a line dash pattern and dash offset. DashPtnCtrl holds the pattern and
 * drives the dash strip and scroll bar, a ComboDropList picks the number of intervals, and a spin
 * box holds the offset, which is kept in _dashOffset within -1000 to 1000. Code that pushes values
 * into controls sets _updateByCode so the control events it triggers return early; only user
 * changes raise DataChanged or TransientDataChanged. Control enabling runs only once the window
 * handle exists, so OnLoad applies it again.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Controls
{
    public partial class LineDashEditor : UserControl
    {
        /// <summary>
        /// Saved and restored around each update rather than just cleared, so SetData calling
        /// UpdateUI keeps the flag set until SetData itself ends.
        /// </summary>
        bool _updateByCode;
        #region properties
        public string DashPatterns
        {
            get
            {
                return _dashCtrl.DashPatterns;
            }
            set
            {
                _dashCtrl.DashPatterns = value;
                // The interval combo is synced from the pattern so both show the same number of
                // intervals.
                _comboIntervals.CurrentItemInt = _dashCtrl.DashIntervalNumber;
                SetControlStatus();
            }
        }

        public double DashOffset
        {
            get
            {
                return _dashOffset;
            }
            set
            {
                _dashOffset = value;
                // Clamping matches the spin box Minimum and Maximum set in InitMember, so UpdateUI
                // can assign the value without NumericUpDown rejecting it as out of range; 1500
                // becomes 1000.
                UtilValueRange.ClampDouble(ref _dashOffset, -1000, 1000);
                UpdateUI();
                SetControlStatus();
            }
        }
        #endregion properties
        #region ctor
        public LineDashEditor()
        {
            InitializeComponent();

            InitMember();
        }

        public void InitMember()
        {
            _spinDashOffset.Minimum = -1000;
            _spinDashOffset.Maximum = 1000;

            _ucLineDash.VoidColor = Color.LightGray;

            _dashCtrl = new DashPtnCtrl();
            _dashCtrl.Init(_ucLineDash, sbarDashPattern);
            _dashCtrl.DashValueChanged += OnValueChanged;
            _dashCtrl.DashTransientValueChanged += OnTransientValueChanged;

            _comboIntervals = new ComboDropList();
            _comboIntervals.Init(_comboBoxIntervals);
            // Interval counts 0 to 8 in steps of 2; 0 means no dash, which disables the offset
            // spin box.
            _comboIntervals.AddItem(0, "0");
            _comboIntervals.AddItem(2, "2");
            _comboIntervals.AddItem(4, "4");
            _comboIntervals.AddItem(6, "6");
            _comboIntervals.AddItem(8, "8");
        }
        #endregion ctor
        #region events
        void comboBoxIntervals_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_updateByCode)
                return;

            try
            {
                // UpdateUI copies the chosen interval count into the dash control, which is why it
                // runs before the event is raised.
                UpdateUI();
                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Shared by the spin box and the dash control; only the offset is read back here, as the
        /// pattern is read from the dash control when asked for.
        /// </summary>
        void OnValueChanged(object sender, EventArgs e)
        {
            if (_updateByCode)
                return;

            try
            {
                CollectDataFromUI();
                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Transient changes only notify; nothing is collected into fields.
        /// </summary>
        void OnTransientValueChanged(object sender, EventArgs e)
        {
            if (_updateByCode)
                return;

            try
            {
                FireEvent_TransientDataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        void OnLoad(object sender, EventArgs e)
        {
            try
            {
                // Earlier SetControlStatus calls do nothing before the handle exists, so status is
                // applied here once the control loads.
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }
        #endregion evnets
        #region functions
        public void  Clear()
        {
            _dashCtrl.Clear();
            SetControlStatus();
        }

        public void SetData(DashDef data)
        {
            if (data != null)
            {
                // A null DashDef leaves the editor unchanged.
                SetData(data.Pattern, data.Offset);
            }
        }

        public void SetData(string dashPattern, double dashOffset)
        {
            bool cached = _updateByCode;
            // Suppresses events from the controls being updated, so loading data never raises
            // DataChanged.
            _updateByCode = true;
            try
            {
                _dashCtrl.DashPatterns = dashPattern;
                _comboIntervals.CurrentItemInt = _dashCtrl.DashIntervalNumber;
                _dashOffset = dashOffset;
                UtilValueRange.ClampDouble(ref _dashOffset, -1000, 1000);
                UpdateUI();
                SetControlStatus();
            }
            finally
            {
                _updateByCode = cached;
            }
        }

        public void GetData(out string dashPattern, out double dashOffset)
        {
            dashPattern = _dashCtrl.DashPatterns;
            dashOffset = _dashOffset;
        }

        void UpdateUI()
        {
            bool cached = _updateByCode;
            _updateByCode = true;
            try
            {
                _dashCtrl.DashIntervalNumber = _comboIntervals.CurrentItemInt;
                // Runs with events suppressed so setting the spin box does not loop back into
                // OnValueChanged.
                _spinDashOffset.Value = (decimal)_dashOffset;
            }
            finally
            {
                _updateByCode = cached;
            }
        }

        void CollectDataFromUI()
        {
            _dashOffset = (double)_spinDashOffset.Value;
        }                

        void SetControlStatus()
        {
            // Without a handle the child controls are not updated; OnLoad calls this again.
            if (this.IsHandleCreated)
            {
                _dashCtrl.SetControlStatus();
                // The offset only matters when the pattern has intervals.
                _spinDashOffset.Enabled = HasDash();
            }
        }

        bool HasDash()
        {
            return _dashCtrl.DashIntervalNumber > 0;
        }

        void FireEvent_DataChanged()
        {
            // Skipped when there are no subscribers.
            if (DataChanged != null)
            {
                EventArgs ev = new EventArgs();
                DataChanged(this, ev);
            }
        }

        void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                EventArgs ev = new EventArgs();
                TransientDataChanged(this, ev);
            }
        }
        #endregion functions
        #region public events
        public event EventHandler DataChanged;

        public event EventHandler TransientDataChanged;
        #endregion public events
    }
}
