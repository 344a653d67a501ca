/*
 * Pairs the merged settings bucket currently being edited with the per-shape map of original
 * settings. The constructor stores the given references as they are, while SetData stores clones
 * made through ICloneable, so later edits leave the caller's objects alone. HasData is true only
 * for a non-null bucket with at least one entry.
 */
using System;
using minoTec.Interface;

namespace minoTec.Controls
{
    /// <summary>
    /// ShapePropertySettings
    /// </summary>
    internal class ShapePropertySettings
    {
        #region 属性
        /// <summary>
        /// 当前Shape设置
        /// </summary>
        public ISettingBucket CurrentSettings { get; set; }

        /// <summary>
        /// 原Shape设置的集合
        /// </summary>
        public ISettingBucketMap OriginalSettings { get; set; }

        /// <summary>
        /// 是否有数据
        /// </summary>
        public bool HasData
        {
            get
            {
                if (CurrentSettings != null)
                {
                    return CurrentSettings.Count > 0;
                }

                return false;
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// constructor
        /// </summary>
        public ShapePropertySettings()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        public ShapePropertySettings(ISettingBucket settingsBucket, ISettingBucketMap orgSettings)
        {
            CurrentSettings = settingsBucket;
            OriginalSettings = orgSettings;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置数据。
        /// </summary>
        public void SetData(ISettingBucket settingsBucket, ISettingBucketMap orgSettings)
        {
            // A bucket that does not implement ICloneable makes the cast throw
            // InvalidCastException, and a null bucket throws NullReferenceException at Clone.
            CurrentSettings = (ISettingBucket)((ICloneable)settingsBucket).Clone();
            // The as-cast stores null if the clone is not an ISettingBucketMap, whereas the bucket
            // line above throws in the same case.
            OriginalSettings = ((ICloneable)orgSettings).Clone() as ISettingBucketMap;
        }

        /// <summary>
        /// 清除当前已有数据
        /// </summary>
        public void Clear()
        {
            if (CurrentSettings != null)
            {
                // Clear empties the objects in place. After the two-argument constructor, these
                // are the caller's own objects, so the caller's bucket and map are emptied too.
                CurrentSettings.Clear();
            }

            if (OriginalSettings != null)
            {
                OriginalSettings.Clear();
            }
        }
        #endregion
    }
}
