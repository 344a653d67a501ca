/*
 * Dialog that edits a width and height in pixels, each from 1 to 100000; SetData loads a size into
 * the two spin boxes and GetData reads them back as a new size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// Asks for the width and height of a fixed capture region.
    /// </summary>
    internal class FormCaptureRegionSize : Form
    {
        #region private members

        private NumericUpDown _spinWidth;
        private NumericUpDown _spinHeight;

        #endregion

        #region constructors

        public FormCaptureRegionSize()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        public void SetData(Size size)
        {
            // Values out of range are clamped instead of raising: a width of 0 shows as 1, and
            // 250000 as 100000.
            _spinWidth.Value = System.Math.Max(_spinWidth.Minimum, System.Math.Min(_spinWidth.Maximum, size.Width));
            _spinHeight.Value = System.Math.Max(_spinHeight.Minimum, System.Math.Min(_spinHeight.Maximum, size.Height));
        }

        public void GetData(ref Size size)
        {
            size = new Size((int)_spinWidth.Value, (int)_spinHeight.Value);
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _spinWidth = new NumericUpDown { Minimum = 1, Maximum = 100000 };
            _spinHeight = new NumericUpDown { Minimum = 1, Maximum = 100000 };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };

            SuspendLayout();

            table.Controls.Add(new Label { Text = "Width (pixels):", AutoSize = true }, 0, 0);
            table.Controls.Add(_spinWidth, 1, 0);
            table.Controls.Add(new Label { Text = "Height (pixels):", AutoSize = true }, 0, 1);
            table.Controls.Add(_spinHeight, 1, 1);
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 120);
            Name = "FormCaptureRegionSize";
            Text = "Capture Region Size";
            ResumeLayout(false);
        }

        #endregion
    }
}
