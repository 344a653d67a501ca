/*
 * Holds one angle in _value and mirrors it into a dial and a whole-degree number box limited to 0
 * to 360. Setting Value from code refreshes both children under the _changeByCode flag and raises
 * no DataChanged. An edit in either child stores the normalised angle, copies it into the other
 * child under the same flag, then raises DataChanged. Exceptions from such an edit go to
 * LogHelper.ShowError and are not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// Sets an angle in degrees (0 to 360) with a dial (AngleControl) and a number box kept in
    /// step; each change by the user raises DataChanged.
    /// </summary>
    public class UCConfigAngle : UserControl
    {
        private AngleControl _angleControl;
        private NumericUpDown _spinAngle;
        private Label _lblDegree;

        /// <summary>
        /// The one stored angle; both children only show it, and every path that writes it passes
        /// through NormalizeRotation first.
        /// </summary>
        private double _value;

        /// <summary>
        /// Set while this control updates its children, so their change events are not taken as
        /// the user's.
        /// </summary>
        private bool _changeByCode;

        public event EventHandler DataChanged;

        public UCConfigAngle()
        {
            _angleControl = new AngleControl();
            _spinAngle = new NumericUpDown();
            _lblDegree = new Label();
            this.SuspendLayout();

            _angleControl.Location = new Point(0, 0);
            _angleControl.Size = new Size(48, 48);
            _angleControl.UseIntegerAngleOnly = true;
            _angleControl.ValueChanged += new EventHandler(OnAngleControl_ValueChanged);

            _spinAngle.Location = new Point(54, 14);
            _spinAngle.Size = new Size(56, 20);
            _spinAngle.Minimum = 0;
            _spinAngle.Maximum = 360;
            _spinAngle.DecimalPlaces = 0;
            _spinAngle.ValueChanged += new EventHandler(OnSpinAngle_ValueChanged);

            _lblDegree.AutoSize = true;
            _lblDegree.Location = new Point(112, 17);
            _lblDegree.Text = "\u00B0";

            this.Controls.Add(_angleControl);
            this.Controls.Add(_spinAngle);
            this.Controls.Add(_lblDegree);
            this.Size = new Size(126, 48);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The angle in degrees, normalised to 0 up to 360.
        /// </summary>
        [DefaultValue(0d)]
        public double Value
        {
            get { return _value; }
            set
            {
                _value = UtilValue.NormalizeRotation(value);
                UpdateUI();
            }
        }

        private void UpdateUI()
        {
            // The flag makes the children's ValueChanged handlers return early, so a code-side set
            // raises no DataChanged. The finally clears it even if a write throws; otherwise every
            // later edit by the user would be ignored.
            _changeByCode = true;
            try
            {
                _angleControl.Angle = _value;
                // NumericUpDown rejects values outside Minimum..Maximum, so the angle is rounded
                // and clamped first. Math.Round rounds halves to even: 12.5 becomes 12 and 13.5
                // becomes 14.
                _spinAngle.Value = (decimal)Math.Max(0, Math.Min(360, Math.Round(_value)));
            }
            finally
            {
                _changeByCode = false;
            }
        }

        private void OnAngleControl_ValueChanged(object sender, EventArgs e)
        {
            if (_changeByCode)
            {
                return;
            }
            try
            {
                // UseIntegerAngleOnly is set on the dial, so this angle is expected in whole
                // degrees.
                _value = UtilValue.NormalizeRotation(_angleControl.Angle);
                _changeByCode = true;
                try
                {
                    _spinAngle.Value = (decimal)Math.Max(0, Math.Min(360, Math.Round(_value)));
                }
                finally
                {
                    _changeByCode = false;
                }
                // Raised only after both children agree and the flag is cleared, so a handler that
                // reads Value sees the new angle.
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnSpinAngle_ValueChanged(object sender, EventArgs e)
        {
            if (_changeByCode)
            {
                return;
            }
            try
            {
                _value = UtilValue.NormalizeRotation((double)_spinAngle.Value);
                _changeByCode = true;
                try
                {
                    _angleControl.Angle = _value;
                }
                finally
                {
                    _changeByCode = false;
                }
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FireEvent_DataChanged()
        {
            // Skips raising the event when no handler is attached, since invoking a null delegate
            // would throw.
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }
    }
}
