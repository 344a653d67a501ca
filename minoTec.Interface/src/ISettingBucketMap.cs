/*
 * Contract for a cloneable, enumerable mapping from shapes to their setting buckets, backed by a
 * dictionary and able to take in another map's entries.
 */
using System.Collections.Generic;
using System;

namespace minoTec.Interface
{
    public interface ISettingBucketMap : IEnumerable<KeyValuePair<IShape, ISettingBucket>>, ICloneable
    {
        int Count { get; }
        Dictionary<IShape, ISettingBucket> Data { get; }
        void Add(IShape shape, ISettingBucket bucket);
        void Add(ISettingBucketMap map);
        void Clear();

        ISettingBucket GetSettingBucket(IShape shape);
        void CopyFrom(ISettingBucketMap data);
    }
}
