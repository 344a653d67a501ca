/*
 * Wraps a general-settings property descriptor so that the angle precision setting appears under
 * the Precision category with its localized name and description. It is edited through one up-down
 * editor limited to 0 to 30. Reads and writes go through to the base descriptor. Each int value
 * passing through is also copied into the editor, so the editor shows the component's value.
 */
using System;
using System.ComponentModel;

using minoTec.Domain.Properties;
using minoTec.Utility;

namespace minoTec.Domain 
{
    internal class AnglePrecisionPropertyDescriptor : GeneralSettingsPropertyDescriptor
    {
        private UpDownValueEditor _editor;
        public override string DisplayName
        {
            get { return Resources.CustomGeneralSettings_AnglePrecisionDispName; }
        }

        public override string Description
        {
            get { return Resources.CustomGeneralSettings_AnglePrecisionDescription; }
        }

        public override string Category
        {
            get { return GeneralSettingsPropertyDescriptor.Categories[GeneralSettingsCategory.Precision]; }
        }

        public AnglePrecisionPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            // One editor is created per descriptor and returned for every editor type asked for;
            // it shows 2 until a value is read or set.
            _editor = new UpDownValueEditor();
            _editor.MinValue = 0;
            _editor.MaxValue = 30;
            _editor.Value = 2;
        }

        public override object GetEditor(Type editorBaseType)
        {
            return _editor;
        }

        public override void SetValue(object component, object value)
        {
            base.SetValue(component, value);
            Nullable<int> i = value as Nullable<int>; //由于该属性的编辑器是OverrideChangeNotification的，因此必须先变化形式编辑器中的值
            // A null or non-int value leaves HasValue false, so the editor keeps its previous
            // value.
            if (i.HasValue)
            {
                _editor.Value = i.Value;
            }
        }

        /// <summary>
        /// Returns the component's value and keeps the editor's shown value in step with it.
        /// </summary>
        public override object GetValue(object component)
        {
            object value = base.GetValue(component);
            Nullable<int> i = value as Nullable<int>;
            // As in SetValue, a null or non-int value leaves the editor unchanged, while the value
            // is still returned as read.
            if (i.HasValue)
            {
                _editor.Value = i.Value;
            }
            return value;
        }
    }
}
