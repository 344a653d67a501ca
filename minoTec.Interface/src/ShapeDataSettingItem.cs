using System.Collections.Generic;
namespace minoTec.Interface
{
    /// <summary>
    /// Data of a setting available to a shape.
    /// </summary>
    public class ShapeDataSettingItem
    {
        #region attributes
        private ShapeSettingsType _type;
        private IDataSettings _data;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the type of the setting.
        /// </summary>
        public ShapeSettingsType SettingsType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Gets or sets the setting's data.
        /// </summary>
        public IDataSettings Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        /// <summary>
        /// None means the item applies to the whole setting and not to one of its separate
        /// properties.
        /// </summary>
        private ShapeElementaryPropertyType _specifiedProperty;
        /// <summary>
        /// The property value, for the possible case where a setting has different properties.
        /// e.g, Line widget, has three member data widget, dash pattern, arrow.
        /// </summary>
        public ShapeElementaryPropertyType SpecifiedProperty
        {
            get
            {
                return _specifiedProperty;
            }
            set
            {
                _specifiedProperty = value;
            }
        }
        #endregion

        public ShapeDataSettingItem(ShapeSettingsType type, IDataSettings data, ShapeElementaryPropertyType specifiedProperty=ShapeElementaryPropertyType.None)
        {
            _type     = type;
            _data     = data;
            _specifiedProperty = specifiedProperty;
        }
        
    }

    /// <summary>
    /// The settings that may be adjustable to a shape.
    /// </summary>
    public  class ShapeDataSettings : IEnumerable<ShapeDataSettingItem>
    {
        /// <summary>
        /// The type is the bitwise OR of the types of all added items. It grows as items are added
        /// and is cleared only by Clear.
        /// </summary>
        private ShapeSettingsType _type;
        private List<ShapeDataSettingItem> _items;

        /// <summary>
        /// Gets the available settings for the widget.
        /// </summary>
        public ShapeSettingsType SettingsType
        {
            get { return _type; }
        }

        /// <summary>
        /// Gets the list of the items.
        /// </summary>
        public List<ShapeDataSettingItem> Items
        {
            get { return _items; }
        }

        public ShapeDataSettings()
        {
            _items = new List<ShapeDataSettingItem>();
        }

        /// <summary>
        /// Adds a new item.
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(ShapeDataSettingItem item)
        {
            if (item == null)
                return;

            _items.Add(item);
            _type |= item.SettingsType;
        }

        /// <summary>
        /// Adds a new item.
        /// </summary>
        public void AddItem(ShapeSettingsType type, IDataSettings data)
        {
            // Unlike the other overload, this one accepts null data.
            var item = new ShapeDataSettingItem(type, data, ShapeElementaryPropertyType.None);

            _items.Add(item);

            _type |= item.SettingsType;
        }

        /// <summary>
        /// Replaces the data of the first item with this type, or adds a new item if there is none.
        /// Null data is ignored. The item's SpecifiedProperty is left unchanged.
        /// </summary>
        public void SetItem(ShapeSettingsType type, IDataSettings data)
        {
            bool updated = false;
            if (data == null)
                return;

            foreach (var v in _items)
            {
                if (v.SettingsType == type)
                {
                    v.Data = data;
                    updated = true;
                    break;
                }
            }

            if (!updated)
                AddItem(type, data);
        }

        /// <summary>
        /// Returns only the first item whose type matches exactly; a combined flag value matches
        /// only an item with that same value. Returns null when no item matches.
        /// </summary>
        public ShapeDataSettingItem GetItem(ShapeSettingsType type)
        {
            foreach (var v in _items)
            {
                if (v.SettingsType == type)
                {
                    return v;
                }
            }
            return null;
        }

        public bool ContainsType(ShapeSettingsType type)
        {
            foreach(var v in _items)
            {
                if (v.SettingsType == type)
                    return true;
            }

            return false;
        }

        public void Clear()
        {
            _items.Clear();
            _type = ShapeSettingsType.None;
        }

        #region IEnumerable members
        /// <summary>
        /// The items are yielded directly from the list, so adding or removing items during
        /// enumeration throws.
        /// </summary>
        public IEnumerator<ShapeDataSettingItem> GetEnumerator()
        {
            foreach (var item in _items)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();            
        }

        #endregion
    }
}
