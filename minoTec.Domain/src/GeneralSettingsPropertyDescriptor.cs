/*
 * Wraps another PropertyDescriptor and forwards every overridden member to it unchanged. It also
 * holds a static map from GeneralSettingsCategory to category text read from the project
 * resources. That map is filled once when the type is first used and is shared by every caller
 * through Categories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace minoTec.Domain
{
    class GeneralSettingsPropertyDescriptor:PropertyDescriptor
    {
        #region Fields
        /// <summary>
        /// Holds two entries, one for Precision and one for ImageView. Categories not listed here
        /// have no entry.
        /// </summary>
        static Dictionary<GeneralSettingsCategory, String> s_categories;

        protected PropertyDescriptor basePropertyDescriptor;
        #endregion Fields
        /// <summary>
        /// The static constructor runs once, before any instance or static member is used.
        /// Dictionary.Add throws if a key is added twice.
        /// </summary>
        static GeneralSettingsPropertyDescriptor()
        {
            s_categories = new Dictionary<GeneralSettingsCategory, String>();
            s_categories.Add(GeneralSettingsCategory.Precision, Properties.Resources.CustomGeneralSettings_CategoryPrecision);
            s_categories.Add(GeneralSettingsCategory.ImageView, Properties.Resources.CustomGeneralSettings_CategoryImageView);
        }
        #region Construction
        /// <summary>
        /// The base constructor copies the wrapped descriptor's name and attributes. The field
        /// keeps the wrapped descriptor itself for the forwarding overrides below.
        /// </summary>
        public GeneralSettingsPropertyDescriptor(PropertyDescriptor basePropertyDescriptor):base(basePropertyDescriptor)
		{
			this.basePropertyDescriptor = basePropertyDescriptor;
		}

        #endregion Construction
        #region Properties
        /// <summary>
        /// Returns the shared dictionary itself, not a copy, so a change made through it affects
        /// all callers.
        /// </summary>
        public static Dictionary<GeneralSettingsCategory, String> Categories
        {
            get { return s_categories; }
        }


        #endregion Properties

        #region Implementation of Abstract Members
        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override string Name
        {
            get { return basePropertyDescriptor.Name; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }

        /// <summary>
        /// Value writes go entirely through the wrapped descriptor, so its validation and
        /// conversion rules apply unchanged.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            basePropertyDescriptor.SetValue(component, value);
        }



        #endregion Implementation of Abstract Members

    }
}
