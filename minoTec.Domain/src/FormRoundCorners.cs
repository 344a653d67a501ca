/*
 * Edits one radius in a working copy of RoundCornersSettings. SetData copies the settings in and
 * remembers the starting radius, the spin box writes each change straight into the copy, and
 * GetData copies it back out. IsDataDirty compares the copy with the remembered radius.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Sets the radius of the round corners of the selected shapes.
    /// </summary>
    internal class FormRoundCorners : Form
    {
        #region private members

        private IShapeProvider _shapeProvider;
        /// <summary>
        /// The working copy; the caller's objects are only copied from and to, never held.
        /// </summary>
        private RoundCornersSettings _data = new RoundCornersSettings();
        private double _orgRadius;
        private NumericUpDown _spinRadius;

        #endregion

        #region constructors

        public FormRoundCorners()
        {
            InitializeComponent();
        }

        #endregion

        #region properties

        /// <summary>
        /// Whether the radius differs from the one handed to SetData.
        /// </summary>
        public bool IsDataDirty
        {
            get { return _data.Radius != _orgRadius; }
        }

        #endregion

        #region public methods

        public void Init(IShapeProvider shapeProvider)
        {
            _shapeProvider = shapeProvider;
        }

        public void SetData(RoundCornersSettings data)
        {
            if (data != null)
            {
                _data.CopyFrom(data);
            }
            _orgRadius = _data.Radius;
            // The radius is clamped to the spin box range, because setting Value out of range
            // throws; 200000 shows as 100000. When the shown value changes, ValueChanged writes it
            // back into _data after _orgRadius is taken, so a clamped radius then counts as dirty.
            _spinRadius.Value = (decimal)Math.Max((double)_spinRadius.Minimum, Math.Min((double)_spinRadius.Maximum, _data.Radius));
        }

        public void GetData(RoundCornersSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _spinRadius = new NumericUpDown();
            Button btnOK = new Button();
            Button btnCancel = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            FlowLayoutPanel main = new FlowLayoutPanel();

            SuspendLayout();

            _spinRadius.DecimalPlaces = 1;
            _spinRadius.Minimum = (decimal)RoundCornersSettings.MinRadius;
            _spinRadius.Maximum = 100000;
            _spinRadius.ValueChanged += (s, e) => _data.Radius = (double)_spinRadius.Value;

            main.Dock = DockStyle.Fill;
            main.Padding = new Padding(8);
            main.Controls.Add(new Label { Text = "Radius:", AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            main.Controls.Add(_spinRadius);

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            Controls.Add(main);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 90);
            Name = "FormRoundCorners";
            Text = "Round Corners";
            ResumeLayout(false);
        }

        #endregion
    }
}
