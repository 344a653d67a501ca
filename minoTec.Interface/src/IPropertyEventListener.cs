/*
 * Receives shape property notifications as setting buckets or ShapeDataSettings: committed changes
 * carry new and old values, unchanged notices carry the old buckets, and transient changes are
 * flagged as group level or not.
 */
namespace minoTec.Interface
{
    public interface IPropertyEventListener
    {
        void OnDataChanged(ISettingBucket settingBucketNew, ISettingBucketMap settingBucketOld);
        void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld);
        void OnDataUnchanged(ISettingBucketMap settingBucketOld);
        void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel);
        void OnTransientDataChanged(ISettingBucketMap settingBucket, bool bGroupLevel);
    }
}
