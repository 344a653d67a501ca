/*
 * Edits a WavyLineSettings' ridge count, wave height, start and end offsets and vertical flip
 * through four number boxes and a check box built in code. SetData copies the given settings into
 * the control's own _data and refills the controls with _changedByCode set, so no DataChanged is
 * raised. A user edit runs OnDataChanged, which rewrites all five values from the controls into
 * _data and then raises DataChanged. GetData copies _data out into an object the caller supplies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// The options of a wavy line: ridge count, wave height, offsets at both ends and vertical
    /// flip. The pattern and the on/off switch are left to the hosting dialog; they pass through
    /// SetData and GetData unchanged.
    /// </summary>
    public class UCWavyLineOptions : UserControl
    {
        #region fields

        /// <summary>
        /// Set while the controls are filled from code, so their change events are ignored.
        /// </summary>
        bool _changedByCode = false;

        /// <summary>
        /// This control's own copy; SetData copies into it and GetData copies out of it.
        /// </summary>
        WavyLineSettings _data;

        NumericUpDown _spinRidges;
        NumericUpDown _spinHeight;
        NumericUpDown _spinOffsetStart;
        NumericUpDown _spinOffsetEnd;
        CheckBox _cboxVerticalFlip;

        #endregion

        public UCWavyLineOptions()
        {
            // _data and the controls must both exist before UpdateUI runs, so the controls show a
            // fresh WavyLineSettings' values before any SetData.
            _data = new WavyLineSettings();
            InitializeComponent();
            UpdateUI();
        }

        #region public methods

        public void SetData(WavyLineSettings data)
        {
            _data.CopyFrom(data);
            UpdateUI();
        }

        public void GetData(WavyLineSettings data)
        {
            // A null target is ignored.
            data?.CopyFrom(_data);
        }

        #endregion

        #region DataChanged

        public event EventHandler DataChanged;

        private void FireEvent_DataChanged()
        {
            if (this.DataChanged != null)
                this.DataChanged(this, new EventArgs());
        }

        #endregion

        #region implementation

        private void UpdateUI()
        {
            // Restored afterwards rather than cleared, so an outer caller's guard stays in force.
            bool changed = _changedByCode;
            _changedByCode = true;
            try
            {
                UtilUI.SetValueInRange(_spinRidges, (decimal)_data.Ridges);
                UtilUI.SetValueInRange(_spinHeight, (decimal)_data.Height);
                UtilUI.SetValueInRange(_spinOffsetStart, (decimal)_data.OffsetAtStartPoint);
                UtilUI.SetValueInRange(_spinOffsetEnd, (decimal)_data.OffsetAtEndPoint);
                _cboxVerticalFlip.Checked = _data.VerticalFlip;
            }
            finally
            {
                _changedByCode = changed;
            }
        }

        private void CollectDataFromUI()
        {
            // The ridges box has no decimal places and a minimum of 1, so this cast drops nothing
            // and never yields 0.
            _data.Ridges = (int)_spinRidges.Value;
            // Height and both offsets carry one decimal place from their boxes.
            _data.Height = Convert.ToDouble(_spinHeight.Value);
            _data.OffsetAtStartPoint = Convert.ToDouble(_spinOffsetStart.Value);
            _data.OffsetAtEndPoint = Convert.ToDouble(_spinOffsetEnd.Value);
            _data.VerticalFlip = _cboxVerticalFlip.Checked;
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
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

        private NumericUpDown AddSpin(string caption, int row, int decimals, decimal min)
        {
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.AutoSize = true;
            // Rows are 27 pixels apart with the label 3 pixels below its box; row 3 gives label y
            // 88, box y 85, and the check box takes row 4 at y 112.
            lbl.Location = new Point(4, 7 + row * 27);

            NumericUpDown spin = new NumericUpDown();
            spin.DecimalPlaces = decimals;
            spin.Location = new Point(130, 4 + row * 27);
            spin.Size = new Size(80, 20);
            spin.Minimum = min;
            // The upper limit is set by UtilUI.SetMaxUnlimitedRange from the minimum just
            // assigned.
            UtilUI.SetMaxUnlimitedRange(spin, (double)min);
            spin.ValueChanged += OnDataChanged;

            this.Controls.Add(lbl);
            this.Controls.Add(spin);
            return spin;
        }

        /// <summary>
        /// Ridges get 0 decimals and minimum 1; height and offsets get 1 decimal and minimum 0. The
        /// flag stays true throughout, so setup events do not reach _data.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            _changedByCode = true;
            _spinRidges = AddSpin("Number of ridges:", 0, 0, 1);
            _spinHeight = AddSpin("Wave height:", 1, 1, 0);
            _spinOffsetStart = AddSpin("Offset at start point:", 2, 1, 0);
            _spinOffsetEnd = AddSpin("Offset at end point:", 3, 1, 0);

            _cboxVerticalFlip = new CheckBox();
            _cboxVerticalFlip.Text = "Flip vertically";
            _cboxVerticalFlip.AutoSize = true;
            _cboxVerticalFlip.Location = new Point(4, 4 + 4 * 27);
            _cboxVerticalFlip.CheckedChanged += OnDataChanged;
            this.Controls.Add(_cboxVerticalFlip);
            _changedByCode = false;

            this.Name = "UCWavyLineOptions";
            this.Size = new Size(220, 140);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
