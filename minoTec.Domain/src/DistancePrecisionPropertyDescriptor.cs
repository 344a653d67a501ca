/*
 * Wraps a property descriptor so the distance precision setting appears in a property grid with a
 * name and description from resources and the Precision category, and is edited with an up-down
 * editor limited to 0 through 30. Every editor request returns the same editor instance. GetValue
 * and SetValue both copy an Int32 value into that editor, so it opens on the current value; values
 * of any other type leave it unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal class DistancePrecisionPropertyDescriptor : GeneralSettingsPropertyDescriptor
    {
        public override String DisplayName
        {
            get
            {
                return Resources.CustomGeneralSettings_DistancePrecisionDispName;
            }
        }
        public override String Description
        {
            get
            {
                return Resources.CustomGeneralSettings_DistancePrecisionDescription;
            }
        }
        public override String Category
        {
            get
            {
                return Categories[GeneralSettingsCategory.Precision];
            }
        }
        public DistancePrecisionPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            _editor = new UpDownValueEditor();
            _editor.MinValue = (Decimal)0;
            _editor.MaxValue = (Decimal)30;
            // The editor shows 3 until a value is first read or written.
            _editor.Value = (Decimal)3;
        }

        private UpDownValueEditor _editor;
        public override object GetEditor(Type editorBaseType)
        {
            return _editor;
        }
        public override void SetValue(object component, object value)
        {
            base.SetValue(component, value);

            // A boxed value of another type, such as a long 5, gives null here, so the editor
            // keeps its previous value.
            Int32? intValue = value as Int32?;
            if (intValue != null)
            {
                _editor.Value = (Decimal)intValue.Value;
            }
        }
        /// <summary>
        /// Returns the component's value and keeps the editor's shown value in step with it.
        /// </summary>
        public override object GetValue(object component)
        {
            object value = base.GetValue(component);
            Int32? intValue = value as Int32?;
            if (intValue != null)
            {
                _editor.Value = (Decimal)intValue.Value;
            }
            return value;
        }
    }
}
