using System;
using System.Collections.Generic;

using minoTec.Interface;

namespace minoTec.Render
{
	/// <summary>
	/// Editable properties of a shape
	/// </summary>
	public class SettingBucket : ISettingBucket, ICloneable, IEnumerable<DataSettingsItem>
	{		
		/// <summary>
		/// Value capsules
		/// </summary>
		private List<DataSettingsItem> _vSettings;
		
		/// <summary>
		/// Applied on group level?
		/// 
		/// Group shape may get setting bucket from its child shapes with default approach. Group shape can use this approach to get setting back from child shapes one by one.
		/// </summary>
		private bool _isAppliedOnGroupLevel;
		
		public bool IsGroupLevel
		{
			set => _isAppliedOnGroupLevel = value;
		    get => _isAppliedOnGroupLevel;
        }
		
		public int Count
		{
            get
            {
                if (_vSettings != null)
                    return _vSettings.Count;
                return 0;
            }
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public SettingBucket()
		{
			_isAppliedOnGroupLevel = false;
			_vSettings = new List<DataSettingsItem>();
		}
		
		/// <summary>
		/// Get data settings by type
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public IDataSettings GetDataSettings(int type)
		{
			// A direct entry for the type always wins over the fallback below.
			var item= FindItem(type);
			
            if(item != null)
            {
                return item.Settings;
            }

			//For ImageSettings type, it should get fill settings embedded image.
			if(type == 3)
			{
                item=FindItem(2);
                if (item != null)
				{
                    FillSettings fillSettings = item.Settings as FillSettings;
                    if ( fillSettings !=null)
					{
						//For image settings it should get embedded image.
						return fillSettings.EmbeddedImage;
					}
				}
			}			

			// Returns null when neither the type nor its fallback is present.
			return null;
		}		
				
		/// <summary>
		/// Get specified property
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public ShapeElementaryPropertyType GetSpecifiedProperty( int type)
		{
            foreach (var item in _vSettings)
            {
                if (item.DataType == type)
                {
                    return item.SpecifedProperty;
                }
            }
            // None is returned both for a missing type and for an item stored without a specified
            // property.
            return ShapeElementaryPropertyType.None;
		}
		
		/// <summary>
		/// Set data settings by type
		/// </summary>
		/// <param name="type"></param>
		/// <param name="settings"></param>
		public void SetDataSettings(int type, IDataSettings settings)
		{
            foreach (var item in _vSettings)
            {
                if (item.DataType == type)
                {
                    // Replacing settings here keeps the item's existing specified property.
                    item.Settings = settings;
                    return;
                }
            }
            var newItem = new DataSettingsItem(type, settings);
            // A new item is added only when no item has this type yet.
            _vSettings.Add( newItem);
		}
		
		/// <summary>
		/// Set data settings
		/// </summary>
		/// <param name="type"></param>
		/// <param name="settings"></param>
		/// <param name="specifiedProperty"></param>
		public void SetDataSettings(int type, IDataSettings settings, ShapeElementaryPropertyType specifiedProperty )
		{
            foreach (var item in _vSettings)
            {
                if (item.DataType == type)
                {
                    item.Settings = settings;
                    item.SpecifedProperty = specifiedProperty;
                    return;
                }
            }
            var newItem = new DataSettingsItem(type, settings, specifiedProperty);
            _vSettings.Add(newItem);
		}
		
		/// <summary>
		/// Contains a specified settings
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public bool ContainDataSettings(int type)
		{
            foreach (var item in _vSettings)
            {
                if (item.DataType == type)
                {
                    return true;
                }
            }

            return false;
        }		
		
		/// <summary>
		/// Remove a specified capsule by type
		/// </summary>
		/// <param name="type"></param>
		public void RemoveDataSettings( int type )
		{
            var count = _vSettings != null ? _vSettings.Count : 0;
            // Walks backwards so RemoveAt does not shift unvisited items; all items of the type
            // are removed.
            for (var i = count - 1; i >= 0; --i)
            {
                if (_vSettings[i].DataType== type)
                {
                    _vSettings.RemoveAt(i);
                }
            }
		}
		
		/// <summary>
		/// Clear
		/// </summary>
		public void Clear()
		{
			if ( _vSettings != null)
			{
				_vSettings.Clear();
			}
		}
		
		/// <summary>
		/// Copy from
		/// </summary>
		/// <param name="data"></param>
		public void CopyFrom( ISettingBucket data)
		{
			// Clearing first means copying from itself would empty this bucket before the loop
			// runs.
			Clear();
			
			if ( data == null)
			{
				return;
			}
			
			this.IsGroupLevel = data.IsGroupLevel;
			foreach (var capsule in data)
			{
				// Every settings object must implement ICloneable, otherwise the cast throws. Deep
				// copies keep the two buckets independent.
				var copiedCopy = (IDataSettings)( ( ICloneable)(capsule.Settings ) ).Clone();
                // The specified property is carried over here, as in Clone.
                var newCopy=new DataSettingsItem(capsule.DataType, copiedCopy, capsule.SpecifedProperty );
				_vSettings.Add( newCopy);
			}	
		}
		
		/// <summary>
		/// Clone
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			var data = new SettingBucket();			
			data.IsGroupLevel = this.IsGroupLevel;
			foreach (var capsule in this._vSettings)
			{
				// Clone keeps each item's specified property and deep copies its settings.
				data.SetDataSettings(capsule.DataType, (IDataSettings)(((ICloneable)(capsule.Settings)).Clone() ), capsule.SpecifedProperty);
			}
			return data;
		}

        public IEnumerator<DataSettingsItem> GetEnumerator()
        {
            // Changing the bucket while a caller enumerates it makes the list enumerator throw.
            foreach (var vSetting in _vSettings)
            {
                yield return vSetting;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
	    /// Find item by data type
	    /// </summary>
	    /// <param name="type"></param>
	    /// <returns></returns>
	    private DataSettingsItem FindItem(int type)
        {
            // Returns the first item of the type, or null when none matches.
            DataSettingsItem itemFound = null;
            foreach (var item in _vSettings)
            {
                if (item.DataType == type)
                {
                    itemFound = item;
                    break;
                }
            }
            return itemFound;
        }
    }
}
