/*
 * An editor for a FirstLineIndent value, made of a spin box for the indent and a check box for
 * including the first paragraph. It keeps its own copy, _data. SetData copies a value in and
 * refreshes the controls if the handle exists; otherwise the Load handler refreshes them later.
 * GetData copies the value out. User edits to either control reach OnDataChanged, which reads the
 * controls into _data and raises DataChanged. _changedByCode suppresses this while UpdateUI is
 * filling the controls from code.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public partial class FirstLineIndentControl : UserControl
    {
        public event EventHandler DataChanged;
        public event AskToCloseEventHandler AskForClose;

        /// <summary>
        /// True while UpdateUI writes to the controls, so their change events are not treated as
        /// user edits.
        /// </summary>
        Boolean _changedByCode;

        /// <summary>
        /// A private copy: values are copied in and out, so callers never share this instance.
        /// </summary>
        FirstLineIndent _data;

        public FirstLineIndentControl()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _data = new FirstLineIndent();

            UtilUI.SetMaxUnlimitedRange(_spinIndent);
        }

        public void SetData(FirstLineIndent data)
        {
            _data.CopyFrom(data);

            // Before the handle exists, FirstLineIndentControl_Load pushes _data to the controls
            // instead.
            if (this.IsHandleCreated)
            {
                UpdateUI();
            }
        }

        public void GetData(FirstLineIndent data)
        {
            // A null target is ignored.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        private void UpdateUI()
        {
            // The previous value is restored instead of plain false, so a nested call keeps
            // suppression on until the outermost one finishes.
            Boolean oldByCode = _changedByCode;
            _changedByCode = true;

            try
            {
                // NumericUpDown throws when the value lies outside its Minimum..Maximum. The Load
                // handler catches that, but SetData does not.
                _spinIndent.Value = (Decimal)_data.Indent;
                _cboxIncludeFirstParagraph.Checked = _data.IncludeFirstParagraph;
            }
            finally
            {
                _changedByCode = oldByCode;
            }
        }

        private void CollectDataFromUI()
        {
            // The designer sets two decimal places, so the stored indent is, for example, 1.25.
            _data.Indent = (Double)_spinIndent.Value;
            _data.IncludeFirstParagraph = _cboxIncludeFirstParagraph.Checked;
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_AskForClose(DialogResult result)
        {
            if (AskForClose != null)
            {
                AskForClose(this, new AskToCloseEventArgs(result));
            }
        }

        private void FirstLineIndentControl_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignoring code-driven changes keeps UpdateUI from writing the same values back and
            // raising DataChanged.
            if (_changedByCode)
                return;

            try
            {
                CollectDataFromUI();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
