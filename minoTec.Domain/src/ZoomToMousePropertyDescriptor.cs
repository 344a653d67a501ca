using System.ComponentModel;
using minoTec.Domain.Properties;
using minoTec.Utility;


namespace minoTec.Domain
{
    /// <summary>
    /// Property Descriptor to allow zoom around mouse centre to be turned off
    /// </summary>
    internal class ZoomToMousePropertyDescriptor : GeneralSettingsPropertyDescriptor
    {
        /// <summary>
        /// Type converter for zoom to mouse property.
        /// </summary>
        private BooleanConverter _converter;

        /// <summary>
        /// The display name for the property.
        /// </summary>
        public override string DisplayName
        {
            get { return Resources.GeneralSettingsPropertyDescriptor_ZoomAroundMouse; }
        }

        /// <summary>
        /// The tooltip for the property.
        /// </summary>
        public override string Description
        {
            get { return Resources.GeneralSettingsPropertyDescriptor_ZoomAroundMouseDesc; }
        }


        /// <summary>
        /// The category for the property.
        /// </summary>
        public override string Category
        {
            // Places the setting under the image view category of the general settings grid. The
            // ImageView key must be present in Categories, or the lookup fails.
            get { return Categories[GeneralSettingsCategory.ImageView]; }
        }


        /// <summary>
        /// Indicates whether the property is browsable.
        /// </summary>
        public override bool IsBrowsable
        {
            // Always true, so the grid always lists the setting.
            get { return true; }
        }

        /// <summary>
        /// The type converter for the property value.
        /// </summary>
        public override TypeConverter Converter
        {
            get { return _converter; }
        }

        /// <summary>
        /// Constructor. This creates the type converter for the property.
        /// </summary>
        /// <param name="basePropertyDescriptor">The base property descriptor.</param>
        public ZoomToMousePropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            // YesNoConverter is stored in a BooleanConverter field, so it must derive from
            // BooleanConverter. It is created once here and returned by Converter on every call,
            // which lets the grid show the value as a yes/no choice.
            _converter = new YesNoConverter();
        }
    }
}
