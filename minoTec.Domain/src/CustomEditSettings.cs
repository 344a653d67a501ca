/*
 * Exposes a fixed set of edit options to a property grid while keeping the values in a private
 * EditSettings instance. Each property reads and writes one field of that instance, and its
 * attributes supply the localized category, name and description and a yes/no converter for the
 * booleans. Callers load a settings object with SetData, let the user edit, then copy the result
 * out with GetData. Edits in the grid therefore never touch the caller's object until GetData
 * runs.
 */
using minoTec.Interface;
using minoTec.Utility;
using System.ComponentModel;
using System.Drawing.Design;

namespace minoTec.Domain
{
    public class CustomEditSettings
    {
        #region Properties

        /// <summary>
        /// DefaultValue only tells the grid which value counts as the default, for bold display and
        /// reset; the actual starting value comes from the wrapped EditSettings.
        /// </summary>
        [LocalizedCategory("CustomEditSettings_Polygon", typeof(Properties.Resources))]
        [LocalizedDisplayName("CustomEditSettings_NameRightClickFinish", typeof(Properties.Resources))]
        [LocalizedDescription("CustomEditSettings_DescRightClickFinish", typeof(Properties.Resources))]
        [Browsable(true)]
        [DefaultValue(false)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool RightClickFinshCreation
        {
            // Forwards straight to the wrapped instance, so the grid always shows what the last
            // SetData or edit left there.
            get => _data.RightClickFinshCreation;
            set => _data.RightClickFinshCreation = value;
        }

        [LocalizedCategory("CustomEditSettings_General", typeof(Properties.Resources))]
        [LocalizedDisplayName("CustomEditSettings_NameContinuousCreation", typeof(Properties.Resources))]
        [LocalizedDescription("CustomEditSettings_DescContinuousCreation", typeof(Properties.Resources))]
        [Browsable(true)]
        [DefaultValue(false)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool ContinuousCreation
        {
            get => _data.ContinuousCreation;
            set => _data.ContinuousCreation = value;
        }
        [LocalizedCategory("CustomEditSettings_LinearDimension", typeof(Properties.Resources))]
        [LocalizedDisplayName("CustomEditSettings_NameLinearDimensionSpatialDistance", typeof(Properties.Resources))]
        [LocalizedDescription("CustomEditSettings_DescLinearDimensionSpatialDistance", typeof(Properties.Resources))]
        [Browsable(true)]
        [DefaultValue(false)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool AutoLinearDimensionWithSpatialDistance
        {
            get => _data.AutoLinearDimensionWithSpatialDistance;
            set => _data.AutoLinearDimensionWithSpatialDistance = value;
        }
        [LocalizedCategory("CustomEditSettings_AngularDimension", typeof(Properties.Resources))]
        [LocalizedDisplayName("CustomEditSettings_NameAngularDimensionLess180", typeof(Properties.Resources))]
        [LocalizedDescription("CustomEditSettings_DescAngularDimensionLess180", typeof(Properties.Resources))]
        [Browsable(true)]
        [DefaultValue(false)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool MeasureAngularDimensionLessThan180
        {
            get => _data.MeasureAngularDimensionLessThan180;
            set => _data.MeasureAngularDimensionLessThan180 = value;
        }

        [LocalizedCategory("CustomEditSettings_Highlight", typeof(Properties.Resources))]
        [LocalizedDisplayName("CustomEditSettings_NameHighlightPopup", typeof(Properties.Resources))]
        [LocalizedDescription("CustomEditSettings_DescHighlightPopup", typeof(Properties.Resources))]
        [Browsable(true)]
        [DefaultValue(true)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool PopupHighlightSettings
        {
            // The highlight options live in a nested HighlightSettings object inside the wrapped
            // settings rather than on EditSettings itself.
            get => _data.HighlightSettings.PopupHighlightSettings;
            set => _data.HighlightSettings.PopupHighlightSettings = value;
        }

        [LocalizedCategory("CustomEditSettings_Highlight", typeof(Properties.Resources))]
        [LocalizedDisplayName("CustomEditSettings_NameHighlightColor", typeof(Properties.Resources))]
        [LocalizedDescription("CustomEditSettings_DescHighlightColor", typeof(Properties.Resources))]
        [Browsable(true)]
        public System.Drawing.Color HighlightColor
        {
            // The stored colour is a SimpleColor, so the getter converts it to a
            // System.Drawing.Color for the grid's colour editor.
            get => SimpleColor.ToDotNetColor(_data.HighlightSettings.HighlightColor);
            // The setter calls SetBaseColor on the existing HighlightColor object rather than
            // assigning a new one, so the nested object stays the same instance.
            set => _data.HighlightSettings.HighlightColor.SetBaseColor(value);
        }

        [LocalizedCategory("CustomEditSettings_Highlight", typeof(Properties.Resources))]
        [LocalizedDisplayName("CustomEditSettings_NameInvertHighlightColor", typeof(Properties.Resources))]
        [LocalizedDescription("CustomEditSettings_DescInvertHighlightColor", typeof(Properties.Resources))]
        [Browsable(true)]
        [DefaultValue(false)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool InvertColorForHighlighter
        {
            get => _data.HighlightSettings.InvertColors;
            set => _data.HighlightSettings.InvertColors = value;
        }

        #endregion

        #region Interfaces

        /// <summary>
        /// Copies the given settings into the private instance instead of keeping the reference, so
        /// grid edits stay isolated from the caller.
        /// </summary>
        public void SetData(EditSettings data)
        {
            _data.CopyFrom(data);
        }

        public void GetData(EditSettings data)
        {
            // A null target is ignored, so nothing is written back.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        #endregion

        /// <summary>
        /// Owned by this wrapper and created with the object; it is the only store the properties
        /// read and write.
        /// </summary>
        private EditSettings _data = new EditSettings();
    }
}
