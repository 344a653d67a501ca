/*
 * Holds two sets of shape property settings, one for shapes edited individually and one for group
 * rendering, and sends each read or write to one of them. The Misc data setting's GroupRendering
 * value in the group set's current bucket decides which set is active. SetData must load both sets
 * before the mode is read. The ConstructDataChange methods walk the original per-shape map of a
 * set. They write a Misc or other data setting into each original bucket, and they build a new map
 * of fresh buckets, one per shape, for the caller to apply.
 */
using System.Collections.Generic;
using minoTec.Interface;
using System.Windows.Forms;
using minoTec.Render;

namespace minoTec.Controls
{
    public class ShapePropertySettingsController
    {
        /// <summary>
        /// Backs the individual-shape side; CurrentSettings, OriginalSettings and
        /// UpdateCurrentSettingsWithData use it whenever IsGroupRendering is false.
        /// </summary>
        private ShapePropertySettings _settingsNormal;
        private ShapePropertySettings _settingsGroupRendering;

        /// <summary>
        /// Reads GroupRenderingType each time, so switching the Misc flag in the group bucket
        /// immediately redirects this and OriginalSettings to the other set.
        /// </summary>
        public ISettingBucket CurrentSettings
        {
            get
            {
                if (IsGroupRendering)
                {
                    return _settingsGroupRendering.CurrentSettings;
                }
                return _settingsNormal.CurrentSettings;
            }
        }
        
        public ISettingBucketMap OriginalSettings
        {
            get
            {
                if (IsGroupRendering)
                {
                    return _settingsGroupRendering.OriginalSettings;
                }
                return _settingsNormal.OriginalSettings;
            }
        }

        public bool IsGroupRenderingAvailable
        {
            get
            {
                return _settingsGroupRendering.HasData;
            }
        }

        /// <summary>
        /// The group flag lives only in the group set's current bucket, under the Misc slot, and
        /// never in the normal set.
        /// </summary>
        public GroupRenderingType GroupRenderingType
        {
            get
            {
                // (GroupRenderingType)(-1) is returned when there is no group bucket or it has no
                // ShapeMiscSettings, so IsGroupRendering is then false and the normal set is used.
                GroupRenderingType ret = (GroupRenderingType)(-1);
                ISettingBucket groupBucket = _settingsGroupRendering.CurrentSettings;
                ShapeMiscSettings miscSettings = groupBucket == null ? null : groupBucket.GetDataSettings(
                    (int)DataSettingType.Misc) as ShapeMiscSettings;
                if (miscSettings != null)
                {
                    ret = miscSettings.GroupRendering;
                }
                return ret;
            }
            set
            {
                // When the bucket holds no ShapeMiscSettings, the assignment is silently dropped
                // and the mode stays unchanged.
                ShapeMiscSettings miscSettings = _settingsGroupRendering.CurrentSettings.GetDataSettings(
                    (int)DataSettingType.Misc) as ShapeMiscSettings;
                if (miscSettings != null)
                {
                    miscSettings.GroupRendering = value;
                }
            }
        }

        /// <summary>
        /// Only the exact value Yes counts; No and the -1 "no data" value both mean individual
        /// rendering.
        /// </summary>
        public bool IsGroupRendering
        {
            get
            {
                return GroupRenderingType == GroupRenderingType.Yes;
            }
        }

        public ShapePropertySettingsController()
        {
            _settingsNormal = new ShapePropertySettings();
            _settingsGroupRendering = new ShapePropertySettings();
        }

        public void SetData(ISettingBucket bucket, ISettingBucketMap orgSettings,
            ISettingBucket groupBucket, ISettingBucketMap groupOrgSettings)
        {
            _settingsNormal.SetData(bucket, orgSettings);
            if (groupBucket == null)
            {
                _settingsGroupRendering.Clear();
            }
            else
            {
                _settingsGroupRendering.SetData(groupBucket, groupOrgSettings);
            }
        }

        /// <summary>
        /// Fills the group bucket from the individual bucket while keeping the current
        /// group/individual choice.
        /// </summary>
        public void CopyPropertiesForGroupRender()
        {
            // Copy all shape setting to group setting switch to group render and change back to individual
            GroupRenderingType stored = this.GroupRenderingType;
            ISettingBucket groupRenderBucket = _settingsGroupRendering.CurrentSettings;
            ISettingBucket c = _settingsNormal.CurrentSettings;

            // The mode is read before this copy and written back after it, so whatever the copy
            // puts into the Misc slot does not change which set is active.
            groupRenderBucket.CopyFrom(c);
            groupRenderBucket.IsGroupLevel = true;

            this.GroupRenderingType = stored;
        }

        public void SetGroupRendering(bool isGroupRendering)
        {
            GroupRenderingType newValue = isGroupRendering ? GroupRenderingType.Yes : GroupRenderingType.No;
            this.GroupRenderingType = newValue;
        }

        public ISettingBucketMap ConstructDataChange(bool bGroupRendering)
        {
            // switch between individual and group is a little bit special, because we need to alter all of the shape data, this bGroupRendering switch will change all the shape's data!
            ISettingBucketMap originalSetting = GetOriginalSettings(bGroupRendering);
            // With no original map for the chosen side, null is returned and no bucket is touched.
            if (originalSetting == null)
            {
                return null;
            }

            // One ShapeMiscSettings object is created before the loop and is handed to every
            // original and final bucket.
            ShapeMiscSettings dataSettings = new ShapeMiscSettings();
            dataSettings.GroupRendering = !bGroupRendering ? GroupRenderingType.No : GroupRenderingType.Yes;

            DataSettingType settingType = DataSettingType.Misc;

            ISettingBucketMap retSettingBucket = new SettingBucketMap();
            foreach (KeyValuePair<IShape, ISettingBucket> item in originalSetting)
            {
                // get the shape data first
                IShape shape = item.Key;
                ISettingBucket originalBucket = item.Value;
                // Null entries are skipped, so the returned map can have fewer shapes than the
                // original map.
                if (originalBucket == null)
                {
                    continue;
                }

                // The original bucket is also changed, not only the returned one.
                originalBucket.SetDataSettings((int)settingType, dataSettings);

                // set the final setting bucket
                ISettingBucket finalBucket = new SettingBucket();
                // Switching to group rendering starts each shape's bucket from the full group
                // settings; switching back gives a bucket holding only the Misc change.
                if (bGroupRendering)
                {
                    finalBucket.CopyFrom(_settingsGroupRendering.CurrentSettings);
                }
                finalBucket.SetDataSettings((int)settingType, dataSettings);
                finalBucket.IsGroupLevel = bGroupRendering;

                retSettingBucket.Add(shape, finalBucket);
            }

            return retSettingBucket;
        }

        /// <summary>
        /// Unlike ConstructDataChange(bool), this always walks the group set's originals and always
        /// marks the final buckets group level, even when bGroupRendering is false.
        /// </summary>
        public ISettingBucketMap ConstructDataChangeForGroupRendering(bool bGroupRendering)
        {
            // switch between individual and group is a little bit special, because we need to alter all of the shape data, this bGroupRendering switch will change all the shape's data!
            ISettingBucketMap originalSetting = _settingsGroupRendering.OriginalSettings;
            if (originalSetting == null)
            {
                return null;
            }

            ShapeMiscSettings dataSettings = new ShapeMiscSettings();
            dataSettings.GroupRendering = !bGroupRendering ? GroupRenderingType.No : GroupRenderingType.Yes;

            DataSettingType settingType = DataSettingType.Misc;

            ISettingBucketMap retSettingBucket = new SettingBucketMap();
            foreach (KeyValuePair<IShape, ISettingBucket> item in originalSetting)
            {
                // get the shape data first
                IShape shape = item.Key;
                ISettingBucket originalBucket = item.Value;
                if (originalBucket == null)
                {
                    continue;
                }

                originalBucket.SetDataSettings((int)settingType, dataSettings);

                // set the final setting bucket
                ISettingBucket finalBucket = new SettingBucket();
                // No copy of the group settings is made here, so each final bucket carries only
                // the Misc flag.
                finalBucket.SetDataSettings((int)settingType, dataSettings);
                finalBucket.IsGroupLevel = true;

                retSettingBucket.Add(shape, finalBucket);
            }

            return retSettingBucket;
        }

        /// <summary>
        /// Applies one data setting of the given type to every shape of the active set. It writes
        /// into each original bucket and returns a new map of buckets that each hold only that
        /// setting.
        /// </summary>
        public ISettingBucketMap ConstructDataChange(IDataSettings data, DataSettingType settingType)
        {
            ISettingBucketMap originalSetting = this.OriginalSettings;
            if (originalSetting == null)
            {
                return null;
            }

            ISettingBucketMap retSettingBucket = new SettingBucketMap();
            // Read once before the loop, so every returned bucket gets the same IsGroupLevel
            // value.
            bool bGroupRendering = this.IsGroupRendering;
            foreach (KeyValuePair<IShape, ISettingBucket> item in originalSetting)
            {
                // get the shape data first
                IShape shape = item.Key;
                ISettingBucket originalBucket = item.Value;
                if (originalBucket == null)
                {
                    continue;
                }

                // update the settings (according to current select type property) to rendering stage (this is important!!) 
                originalBucket.SetDataSettings((int)settingType, data);

                // set the final setting bucket
                ISettingBucket finalBucket = new SettingBucket();
                finalBucket.SetDataSettings((int)settingType, data);
                finalBucket.IsGroupLevel = bGroupRendering;

                retSettingBucket.Add(shape, finalBucket);
            }

            return retSettingBucket;
        }

        public ISettingBucketMap GetOriginalSettings(bool bGroupRendering)
        {
            if (bGroupRendering)
            {
                return _settingsGroupRendering.OriginalSettings;
            }
            return _settingsNormal.OriginalSettings;
        }

        public void Clear()
        {
            _settingsGroupRendering.Clear();
            _settingsNormal.Clear();
        }

        /// <summary>
        /// Copies only into maps that already exist; a side whose OriginalSettings is null ignores
        /// its argument.
        /// </summary>
        public void SetOriginalData(ISettingBucketMap originalNormalData, ISettingBucketMap originalGroupRenderingData)
        {
            if (_settingsNormal.OriginalSettings != null)
            {
                _settingsNormal.OriginalSettings.CopyFrom(originalNormalData);
            }
            if (_settingsGroupRendering.OriginalSettings != null)
            {
                _settingsGroupRendering.OriginalSettings.CopyFrom(originalGroupRenderingData);
            }
        }

        /// <summary>
        /// Writes into whichever set IsGroupRendering selects at the time of the call.
        /// </summary>
        public void UpdateCurrentSettingsWithData(DataSettingType settingType, IDataSettings settings)
        {
            this.CurrentSettings.SetDataSettings((int)settingType, settings);
        }
    }
}
