/*
 * Describes the area-precision entry of the general settings grid: fixed display texts, the
 * Precision category, and one up-down editor limited to 0–30 that starts at 3. SetValue and
 * GetValue both copy any int value into that editor, so it shows the stored value whether the grid
 * reads or writes. Values that are not ints pass to the base descriptor and leave the editor
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal class AreaPrecisionPropertyDescriptor : GeneralSettingsPropertyDescriptor
    {
        private UpDownValueEditor _editor;
        public override string DisplayName
        {
            get
            {
                return Resources.CustomGeneralSettings_AreaPrecisionDispName;
            }
        }

        public override string Description
        {
            get
            {
                return Resources.CustomGeneralSettings_AreaPrecisionDescription;
            }
        }

        public override string Category
        {
            get
            {
                return Categories[GeneralSettingsCategory.Precision];
            }
        }

        public AreaPrecisionPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            _editor = new UpDownValueEditor();
            _editor.MinValue = 0;
            _editor.MaxValue = 30;
            _editor.Value = 3;
        }

        /// <summary>
        /// The same editor instance is returned for every editor base type requested, so its range
        /// and current value persist between edits.
        /// </summary>
        public override object GetEditor(Type editorBaseType)
        {
            return _editor;
        }

        public override void SetValue(object component, object value)
        {
            base.SetValue(component, value);
            // "as int?" yields null for a null or non-int value, and the editor then keeps
            // whatever value it had before.
            int? iVal =  value as int?;
            if (iVal != null)
            {
                _editor.Value = iVal.Value;
            }            
        }

        /// <summary>
        /// Returns the component's value and keeps the editor's shown value in step with it.
        /// </summary>
        public override object GetValue(object component)
        {
            object value = base.GetValue(component);
            int? iVal = value as int?;
            if (iVal != null)
            {
                _editor.Value = iVal.Value;
            }
            return value;
        }
    }
}
