/*
 * Edits a Margin's four sides in four number boxes built in code, one label and box per row.
 * Setting CurrentData copies the incoming Margin into the control's own _data and refills the
 * boxes with _changedByCode set, so their ValueChanged events neither write back nor raise
 * DataChanged. A user edit takes the other path: OnDataChanged writes all four boxes into _data
 * and raises DataChanged. Enter in any box raises AskForClose with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// Drop-down content that edits a text <see cref="Margin"/>: one number box per side. It is
    /// hosted by a DropDownButton, which reads CurrentData and TransientData back.
    /// </summary>
    public class UCMargin : UserControl, IDropDownContent
    {
        #region fields

        /// <summary>
        /// Always this control's own copy; CurrentData's setter copies into it.
        /// </summary>
        Margin _data;
        /// <summary>
        /// While true, OnDataChanged returns at once, so boxes filled from code neither write to
        /// _data nor raise DataChanged.
        /// </summary>
        bool _changedByCode;

        NumericUpDown _spinLeft;
        NumericUpDown _spinTop;
        NumericUpDown _spinRight;
        NumericUpDown _spinBottom;

        #endregion

        #region IDropDownContent

        public event EventHandler DataChanged;
        public event AskToCloseEventHandler AskForClose;

        public object CurrentData
        {
            get { return _data; }
            set
            {
                // A value that is not a Margin leaves the data as it is.
                _data.CopyFrom(value as Margin);
                UpdateUI();
            }
        }

        public object TransientData
        {
            // Returns the same live object as CurrentData; there is no separate pending copy.
            get { return _data; }
        }

        #endregion

        public UCMargin()
        {
            _data = new Margin();
            InitializeComponent();
        }

        #region implementation

        private void UpdateUI()
        {
            // The previous value is restored rather than cleared, so a call made while the flag is
            // already set keeps it set.
            bool old = _changedByCode;
            _changedByCode = true;
            try
            {
                UtilUI.SetValueInRange(_spinLeft, (decimal)_data.Left);
                UtilUI.SetValueInRange(_spinTop, (decimal)_data.Top);
                UtilUI.SetValueInRange(_spinRight, (decimal)_data.Right);
                UtilUI.SetValueInRange(_spinBottom, (decimal)_data.Bottom);
            }
            finally
            {
                _changedByCode = old;
            }
        }

        private void CollectDataFromUI()
        {
            // All four sides are rewritten together from the boxes, whichever box changed.
            _data.Set((float)_spinLeft.Value, (float)_spinTop.Value, (float)_spinRight.Value, (float)_spinBottom.Value);
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            try
            {
                CollectDataFromUI();
                if (DataChanged != null)
                    DataChanged(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // Errors from collecting or from DataChanged handlers are shown here and not
                // rethrown into the box's event.
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Enter closes the drop-down, keeping what was typed.
        /// </summary>
        private void OnSpin_KeyDown(object sender, KeyEventArgs e)
        {
            // Without an AskForClose listener, Enter is left to the box.
            if (e.KeyCode == Keys.Enter && AskForClose != null)
            {
                // Stops the key press from being passed on to the box.
                e.SuppressKeyPress = true;
                AskForClose(this, new AskToCloseEventArgs(DialogResult.OK));
            }
        }

        private NumericUpDown AddSide(string caption, int row)
        {
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.AutoSize = true;
            // Rows are 27 pixels apart and each label sits 3 pixels below its box; row 2 puts the
            // label at y 61 and the box at y 58.
            lbl.Location = new Point(4, 7 + row * 27);

            NumericUpDown spin = new NumericUpDown();
            spin.DecimalPlaces = 1;
            // With one decimal place and this range, sides from 0.0 to 10000.0 can be entered.
            spin.Minimum = 0;
            spin.Maximum = 10000;
            spin.Location = new Point(64, 4 + row * 27);
            spin.Size = new Size(70, 20);
            spin.ValueChanged += OnDataChanged;
            spin.KeyDown += OnSpin_KeyDown;

            this.Controls.Add(lbl);
            this.Controls.Add(spin);
            return spin;
        }

        /// <summary>
        /// The flag stays true while the boxes are created and configured, so any ValueChanged
        /// raised during setup does not reach _data.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            _changedByCode = true;
            _spinLeft = AddSide("Left:", 0);
            _spinTop = AddSide("Top:", 1);
            _spinRight = AddSide("Right:", 2);
            _spinBottom = AddSide("Bottom:", 3);
            _changedByCode = false;
            this.Name = "UCMargin";
            this.Size = new Size(140, 112);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
