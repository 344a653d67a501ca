using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// To maintain a list of string
    /// </summary>
    public class StringItemList : System.Collections.Generic.IEnumerable<string>
    {
        #region Member Data

        private List<string> _items;
        /// <summary>
        /// The live list. Adding through it skips the MaxCount limit until the next AddItem or
        /// MaxCount assignment.
        /// </summary>
        public List<string> Data
        {
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// Number of items
        /// </summary>
        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        private int _maxCount;
        /// <summary>
        /// Max count of collection
        /// </summary>
        public int MaxCount
        {
            get
            {
                return _maxCount;
            }
            set
            {
                // Lowering the limit trims at once, dropping the oldest items from the front.
                _maxCount = value;
                CheckCapacityLimit();
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        public StringItemList()
        {
            _items = new List<string>();
        }

        /// <summary>
        /// Construction with a capacity limit.
        /// </summary>
        public StringItemList(int maxCount)
        {
            _items = new List<string>();
            // Nothing is trimmed here, because the list starts empty.
            _maxCount = maxCount;
        }

        #endregion

        #region Method

        /// <summary>
        /// Add an item to the collection
        /// </summary>
        /// <param name="item">string item</param>
        public void AddItem(string item)
        {
            _items.Add(item);
            // Past the limit the oldest items are dropped, so with MaxCount 3, adding a fourth
            // item removes the first.
            CheckCapacityLimit();
        }

        /// <summary>
        /// Query the collection exist item string.
        /// </summary>
        /// <param name="name">display string item</param>
        /// <returns>true or false</returns>
        public bool ContainsItem(string name)
        {
            bool exist = false;
            foreach (string item in _items)
            {
                // Case-insensitive and culture-sensitive, while RemoveItem uses invariant-culture
                // matching instead.
                if (string.Compare(name, item, true) == 0)
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }

        /// <summary>
        /// Remove the first item
        /// </summary>
        public void RemoveFirst()
        {
            if (_items.Count > 0)
            {
                _items.RemoveAt(0);
            }
        }

        /// <summary>
        /// Remove item in the collection
        /// </summary>
        /// <param name="item">item to remove</param>
        /// <returns>true or false</returns>
        public bool RemoveItem(string item)
        {
            int index = this.Count - 1;
            bool found = false;
            // Walks backwards so RemoveAt does not shift items still to be checked. Every match is
            // removed, not only the first.
            for (int i = index; i >= 0; --i)
            {
                if (String.Equals(_items[i], item, StringComparison.InvariantCultureIgnoreCase))
                {
                    _items.RemoveAt(i);
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Gets an item by index
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>item</returns>
        public string GetItem(int index)
        {
            return _items[index];
        }

        /// <summary>
        /// Clear or reset the collection
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }

        #endregion

        #region IEnumerable<string> Members

        public IEnumerator<string> GetEnumerator()
        {
            foreach (string item in _items)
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

        #region Private Support Functions

        /// <summary>
        /// Truncate all ignored items when if there is a limit capacity.
        /// </summary>
        private void CheckCapacityLimit()
        {
            // Zero or a negative value means no limit.
            if (_maxCount > 0)
            {
                int rowCount = this.Count;
                int overRowCount = rowCount - _maxCount;
                if (overRowCount > 0)
                {
                    // Removes from the front, so the newest items are kept.
                    _items.RemoveRange(0, overRowCount);
                }
            }
        }

        #endregion
    }
}
