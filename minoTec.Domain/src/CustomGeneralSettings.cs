/*
 * Replaces the properties that a property grid sees on a GeneralSettings object with a reduced,
 * customized set. Most ICustomTypeDescriptor members hand off to TypeDescriptor with the flag that
 * skips custom descriptors, so they report the plain class metadata. GetProperties builds its
 * result once: it runs every base property through CustomizeProperty, which wraps four named
 * properties in dedicated descriptors and drops all the others. The wrapped descriptors are kept
 * in fields so RefreshUI can later push the current values back through them. RefreshUI does
 * nothing until GetProperties has been called at least once.
 */
using System.ComponentModel;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public class CustomGeneralSettings : GeneralSettings, ICustomTypeDescriptor
    {
        #region Interfaces

        /// <summary>
        /// Both the collection cache and the four descriptors start empty; they are only filled by
        /// the first GetProperties call.
        /// </summary>
        public CustomGeneralSettings()
        {
            _propertyDescriptors = null;
            _distancePrecisionPropertyDesc = null;
            _areaPrecisionPropertyDesc = null;
            _anglePrecisionPropertyDesc = null;
            _zoomAroundMousePropertyDesc = null;
        }

        public AttributeCollection GetAttributes()
        {
            // Passing true makes TypeDescriptor ignore this object's own ICustomTypeDescriptor,
            // which keeps the call from coming back into this class.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(System.Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(System.Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
        {
            // The collection is built once and cached, so later calls return it unchanged even
            // when a different attributes filter is passed.
            if (_propertyDescriptors == null)
            {
                // The attributes filter only affects which base properties go into that first
                // build.
                var dns = TypeDescriptor.GetProperties(this, attributes, true);
                _propertyDescriptors = CreatePropertiesFromBase(dns);
            }
            return _propertyDescriptors;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            if (_propertyDescriptors == null)
            {
                var dns = TypeDescriptor.GetProperties(this, true);
                _propertyDescriptors = CreatePropertiesFromBase(dns);
            }
            return _propertyDescriptors;
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every property descriptor is answered with this object, so the grid reads and writes
            // the settings directly on it.
            return this;
        }

        /// <summary>
        /// Sends the current value of each of the four customized properties back through its
        /// wrapping descriptor; any descriptor not yet created by GetProperties is skipped.
        /// </summary>
        public void RefreshUI()
        {
            // Note: The parameter didn't matter
            if (_distancePrecisionPropertyDesc != null)
            {
                _distancePrecisionPropertyDesc.SetValue(null, DistancePrecision);
            }

            if (_areaPrecisionPropertyDesc != null)
            {
                _areaPrecisionPropertyDesc.SetValue(null, AreaPrecision);
            }
            
            if (_anglePrecisionPropertyDesc != null)
            {
                _anglePrecisionPropertyDesc.SetValue(null, AnglePrecision);
            }

            if (_zoomAroundMousePropertyDesc != null)
            {
                _zoomAroundMousePropertyDesc.SetValue(null, ZoomAroundMousePosition);
            }
        }

        #endregion

        /// <summary>
        /// Builds a new collection from only the descriptors that CustomizeProperty returns;
        /// properties it gives null for are left out, and a null input yields an empty collection.
        /// </summary>
        private PropertyDescriptorCollection CreatePropertiesFromBase(PropertyDescriptorCollection baseProperties)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            if (baseProperties != null)
            {
                foreach (PropertyDescriptor pd in baseProperties)
                {
                    PropertyDescriptor npd = CustomizeProperty(pd);
                    if (npd != null)
                    {
                        pdc.Add(npd);
                    }
                }
            }
            return pdc;
        }

        /// <summary>
        /// Returns a wrapping descriptor for DistancePrecision, AreaPrecision, AnglePrecision or
        /// ZoomAroundMousePosition and null for any other name, which hides that property from the
        /// grid.
        /// </summary>
        private PropertyDescriptor CustomizeProperty(PropertyDescriptor property)
        {
            if (property == null)
            {
                return null;
            }
            
            PropertyDescriptor npd = null;

            switch (property.Name)
            {
                case "DistancePrecision":
                    // if the property is one we want to customize
                    // then create a new customized property descriptor, wrapping it
                    // the property
                    if (_distancePrecisionPropertyDesc == null)
                    {
                        // The wrapper is created only the first time and then reused, so RefreshUI
                        // always reaches the same descriptor the grid holds.
                        _distancePrecisionPropertyDesc = new DistancePrecisionPropertyDescriptor(property);
                    }
                    npd = _distancePrecisionPropertyDesc;
                    break;
                case "AreaPrecision":
                    if (_areaPrecisionPropertyDesc == null)
                    {
                        _areaPrecisionPropertyDesc = new AreaPrecisionPropertyDescriptor(property);
                    }
                    npd = _areaPrecisionPropertyDesc;
                    break;
                case "AnglePrecision":
                    if (_anglePrecisionPropertyDesc == null)
                    {
                        _anglePrecisionPropertyDesc = new AnglePrecisionPropertyDescriptor(property);
                    }
                    npd = _anglePrecisionPropertyDesc;
                    break;
                case "ZoomAroundMousePosition":
                    if (_zoomAroundMousePropertyDesc == null)
                    {
                        _zoomAroundMousePropertyDesc = new ZoomToMousePropertyDescriptor(property);
                    }
                    npd = _zoomAroundMousePropertyDesc;
                    break;
                default:
                    break;
            }

            return npd;
        }

        /// <summary>
        /// Cached result of the first GetProperties call.
        /// </summary>
        private PropertyDescriptorCollection _propertyDescriptors;
        /// <summary>
        /// Kept apart from the collection so RefreshUI can call SetValue on this descriptor
        /// directly.
        /// </summary>
        private DistancePrecisionPropertyDescriptor _distancePrecisionPropertyDesc;
        private AreaPrecisionPropertyDescriptor _areaPrecisionPropertyDesc;
        private AnglePrecisionPropertyDescriptor _anglePrecisionPropertyDesc;
        private ZoomToMousePropertyDescriptor _zoomAroundMousePropertyDesc;
    }
}
