/*
 * Contract for a cloneable, enumerable collection of data settings items keyed by an integer type,
 * each optionally paired with a ShapeElementaryPropertyType, and flagged as group level or not.
 */
using System.Collections.Generic;
using System;

namespace minoTec.Interface
{
    public interface ISettingBucket : ICloneable, IEnumerable<DataSettingsItem>
    {
        bool IsGroupLevel { get; set; }

        /// <summary>
        /// number of data settings items, 
        /// </summary>
        int Count { get; }

        IDataSettings GetDataSettings(int type);
        ShapeElementaryPropertyType GetSpecifiedProperty(int type);

        void SetDataSettings(int type, IDataSettings settings);
        /// <summary>
        /// This overload also records which elementary property the settings specify, and
        /// GetSpecifiedProperty reads that value back.
        /// </summary>
        void SetDataSettings(int type, IDataSettings settings,
            ShapeElementaryPropertyType specifiedProperty);

        bool ContainDataSettings(int type);
        void RemoveDataSettings(int type);
        void Clear();
        void CopyFrom(ISettingBucket data);
    }
}
