using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace minoTec.Interface
{
    /// <summary>
    /// The collection of style items
    /// </summary>
    public class StyleItemCollection : IStyleItemCollection, System.Collections.Generic.IEnumerable<StyleItem>
    {
        #region Construction

        public StyleItemCollection()
        {
            _items = new List<StyleItem>();
        }

        #endregion

        #region Member Data

        private List<StyleItem> _items;
        /// <summary>
        /// Gets the total number of the collection
        /// </summary>
        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        /// <summary>
        /// Gets the item by index
        /// </summary>
        /// <param name="index">item index</param>
        /// <returns></returns>
        public StyleItem this[int index]
        {
            get
            {
                // A bad index throws ArgumentOutOfRangeException, unlike DeleteItem.
                return _items[index];
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Clear or reset the collection
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// Add an item to the collection
        /// </summary>
        /// <param name="item">the item to add</param>
        public void AddItem(StyleItem item)
        {
            _items.Add(item);
        }

        /// <summary>
        /// Delete an item by index
        /// </summary>
        /// <param name="index">index of the item</param>
        /// <returns>true or false</returns>
        public bool DeleteItem(int index)
        {
            bool deleted = false;
            // An out-of-range index returns false and changes nothing.
            if (IsIndexValid(index))
            {
                _items.RemoveAt(index);
                deleted = true;
            }
            return deleted;
        }

        /// <summary>
        /// Update item collection with a given types of item collection
        /// </summary>
        /// <param name="items">item collection of types</param>
        public void UpdateWithDataReference(List<StyleItem> items)
        {
            // The collection is cleared before the null check, so null leaves it empty.
            this.Clear();
            if (items == null)
            {
                return;
            }

            foreach (StyleItem item in items)
            {
                // Items are shared by reference, not copied, so edits through either side show in
                // both.
                _items.Add(item);
            }
        }

        /// <summary>
        /// Copy data from a source
        /// </summary>
        /// <param name="data">source data</param>
        public void CopyFrom(IStyleItemCollection data)
        {
            // Null leaves the collection unchanged, unlike UpdateWithDataReference.
            if (data == null)
            {
                return;
            }

            this.Clear();
            foreach (StyleItem item in data)
            {
                // Each item is copied with its style data cloned, so the source stays independent.
                StyleItem copyItem = new StyleItem();
                copyItem.CopyFrom(item);
                _items.Add(copyItem);
            }
        }

        /// <summary>
        /// Copy data from a source
        /// </summary>
        /// <param name="items">source data</param>
        public void CopyFrom(BindingList<StyleItem> items)
        {
            if (items == null)
            {
                return;
            }

            this.Clear();
            foreach (StyleItem item in items)
            {
                StyleItem copyItem = new StyleItem();
                copyItem.CopyFrom(item);
                _items.Add(copyItem);
            }
        }

        /// <summary>
        /// Copy data to another object source
        /// </summary>
        /// <param name="items">target data</param>
        public void CopyTo(List<StyleItem> items)
        {
            if (items == null || _items == null)
            {
                return;
            }

            // The target's existing contents are discarded first.
            items.Clear();
            foreach (StyleItem item in _items)
            {
                StyleItem copyItem = new StyleItem();
                copyItem.CopyFrom(item);
                items.Add(copyItem);
            }
        }

        /// <summary>
        /// Copy data to another object source
        /// </summary>
        /// <param name="items">target data</param>
        public void CopyTo(BindingList<StyleItem> items)
        {
            if (items == null || _items == null)
            {
                return;
            }

            items.Clear();
            foreach (StyleItem item in _items)
            {
                StyleItem copyItem = new StyleItem();
                copyItem.CopyFrom(item);
                items.Add(copyItem);
            }
        }

        #endregion

        #region IEnumerable<StyleItem> Members

        /// <summary>
        /// Enumerates in insertion order. The collection must not change while it is being
        /// enumerated.
        /// </summary>
        public IEnumerator<StyleItem> GetEnumerator()
        {
            foreach (StyleItem item in _items)
            {
                yield return item;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Private Helper Member Functions

        /// <summary>
        /// If the item index is valid.
        /// </summary>
        /// <param name="index">item index</param>
        /// <returns>true or false</returns>
        private bool IsIndexValid(int index)
        {
            if (index >= 0 && index < this.Count)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
