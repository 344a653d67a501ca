using System;

using System.Collections.Generic;

using minoTec.Interface;


namespace minoTec.Render
{

	/// <summary>
	/// Map between shape and its editable properties
	/// </summary>
    public class SettingBucketMap : ISettingBucketMap, IEnumerable<KeyValuePair<IShape, ISettingBucket>>, ICloneable
    {
        /// <summary>
        /// Buckets
        /// </summary>
        private Dictionary<IShape, ISettingBucket> _vBuckets;


        /// <summary>
        /// Count of buckets
        /// </summary>
        public int Count
        {
            get
            {
                if (_vBuckets != null)
                    return _vBuckets.Count;
                return 0;
            }
        }

        /// <summary>
        /// All setting Bucket 
        /// </summary>
        public Dictionary<IShape, ISettingBucket> Data
        {
            // Returns the live dictionary, so callers can change the map's contents directly.
            get => _vBuckets;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingBucketMap()
        {
            _vBuckets = new Dictionary<IShape, ISettingBucket>();
        }


        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            _vBuckets.Clear();
        }

        /// <summary>
        /// Add one item into this bucket
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="bucket"></param>
        public void Add(IShape shape, ISettingBucket bucket)
        {
            // Null shapes are skipped since a dictionary key cannot be null.
            if (shape == null)
                return;
            // An existing shape has its bucket replaced, so each shape holds only one bucket.
            if (_vBuckets.ContainsKey(shape))
            {
                _vBuckets[shape] = bucket;
            }
            else
            {
                _vBuckets.Add(shape, bucket);
            }
        }

        /// <summary>
        /// Add buckets
        /// </summary>
        /// <param name="map"></param>
        public void Add(ISettingBucketMap map)
        {
            if (map == null)
                return;

            foreach (var it in map)
            {
               // Entries in the given map overwrite this map's entries for the same shapes.
               Add(it.Key, it.Value);
            }
        }
        
        /// <summary>
        /// Add a group shape
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="bucket"></param>
        public void Add(ShapeGroup shape, ISettingBucket bucket)
        {
            if (shape == null)
                return;
            // Each child shape is mapped to the same bucket instance, not a copy, so editing one
            // edits all.
            foreach (var it in shape)
            {
                this.Add(it.Shape,bucket);
            }
        }

        /// <summary>
        /// Get a setting bucket by shape
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public ISettingBucket GetSettingBucket(IShape shape)
        {
            // A null shape makes ContainsKey throw; an unknown shape gives null.
            if (_vBuckets.ContainsKey(shape))
            {
                return _vBuckets[shape];
            }
            return null;
        }

        /// <summary>
        /// Override
        /// </summary>
        /// <returns></returns>
        public IEnumerator<KeyValuePair<IShape, ISettingBucket>> GetEnumerator()
        {
            foreach (var vBucket in _vBuckets)
            {
                yield return vBucket;
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
	    /// Copy from other object
	    /// </summary>
	    /// <param name="data"></param>
	    public void CopyFrom(ISettingBucketMap data)
        {
            // Clearing first means copying from itself leaves this map empty, since the source
            // dictionary is the same one.
            Clear();
            if (data == null)
			{
				return;
			}
			
            var map = data.Data;
			if ( map == null)
			{
				return;
			}
			foreach( var item in map)
			{
                ISettingBucket bucket =new SettingBucket();
                // Each bucket is deep copied, but shape keys are shared with the source.
                bucket.CopyFrom(item.Value);
                _vBuckets.Add( item.Key, bucket);
			}
		}

        
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            var newCopy = new SettingBucketMap();
            newCopy.CopyFrom(this);
            return newCopy;
        }
    }
}
