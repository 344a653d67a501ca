/*
 * A set of unique items built on a Dictionary in which each item is both key and value. Add
 * ignores duplicates, RemoveItem ignores items that are absent, and enumeration yields the keys.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Utility
{
    public class DictionarySet<T> : System.Collections.Generic.IEnumerable<T>
    {
        /// <summary>
        /// Key and value are always the same item; only the keys are ever read.
        /// </summary>
        Dictionary<T, T> _vData;

        public Int32 Count
        {
            get { return _vData.Count; }
        }

        public DictionarySet()
        {
            _vData = new Dictionary<T, T>();
        }

        public bool ContainsItem(T item)
        {
            return _vData.ContainsKey(item);
        }

        public void Add(T item)
        {
            // A duplicate is silently skipped, whereas Dictionary.Add on its own would throw.
            if (!_vData.ContainsKey(item))
            {
                _vData.Add(item, item);
            }
        }

        public void RemoveItem(T item)
        {
            if (_vData.ContainsKey(item))
            {
                _vData.Remove(item);
            }
        }

        public void Clear()
        {
            _vData.Clear();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Yields the keys lazily, so changing the set during a foreach makes the dictionary
        /// enumerator throw.
        /// </summary>
        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            foreach (T key in _vData.Keys)
            {
                yield return key;
            }
        }
    }
}
