using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace minoTec.Utility
{
    /// <summary>
    /// Provides a value editor with a up-down control.
    /// </summary>
    public class UpDownValueEditor : UITypeEditor
    {
        #region Fields

        /// <summary>
        /// One NumericUpDown is created per editor and reused for every drop-down, so its range and
        /// value carry over between edits.
        /// </summary>
        private NumericUpDown _control;
        private Type _valueDataType;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        public decimal MinValue
        {
            get { return _control.Minimum; }
            // The control keeps Minimum at or below Maximum and keeps Value inside the range, so
            // the order in which these are set matters.
            set { _control.Minimum = value; }
        }

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        public decimal MaxValue
        {
            get { return _control.Maximum; }
            set { _control.Maximum = value; }
        }

        /// <summary>
        /// Gets or sets the decimal places.
        /// </summary>
        public int DecimalPlaces
        {
            get { return _control.DecimalPlaces; }
            set { _control.DecimalPlaces = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public decimal Value
        {
            get { return _control.Value; }
            set { _control.Value = value; }
        }

        /// <summary>
        /// Gets or sets the type of value.
        /// </summary>
        public Type DataType
        {
            get { return _valueDataType; }
            set { _valueDataType = value; }
        }

        #endregion

        #region Methods

        public UpDownValueEditor()
        {
            _control = new NumericUpDown();
            // Values default to int, so decimal places set on the control are cut off when the
            // value is converted back, unless DataType is changed.
            _valueDataType = typeof(int);   // Default.
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = null;
            if (provider != null)
            {
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            }

            if (editorService != null)
            {
                // This call blocks until the drop-down closes; the control value is then converted
                // to the configured type.
                _control.Value = Math.Max(_control.Minimum, Math.Min(_control.Maximum, Convert.ToDecimal(value)));
                editorService.DropDownControl(_control);
                value = Convert.ChangeType(_control.Value, _valueDataType);
            }
            // With no editor service, the incoming value is returned unchanged.
            return value;
        }

        #endregion
    }
}
