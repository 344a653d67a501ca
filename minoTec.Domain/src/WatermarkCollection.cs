using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using minoTec.Interface;
using minoTec.Document;

namespace minoTec.Domain
{
    /// <summary>
    /// The user's watermarks, in the order they are listed and applied. The items live in a
    /// BindingList so a grid bound to Data shows adds, deletes and moves at once. The collection
    /// owns its items and disposes those it drops.
    /// </summary>
    internal class WatermarkCollection : IWatermarkCollection
    {
        #region fields

        private BindingList<WatermarkInfo> _vItems;
        private bool _disposed;

        #endregion

        #region ctor

        public WatermarkCollection()
        {
            _vItems = new BindingList<WatermarkInfo>();
        }

        #endregion

        #region properties

        public int Count
        {
            get { return _vItems.Count; }
        }

        public WatermarkInfo this[int index]
        {
            get { return _vItems[index]; }
            set { _vItems[index] = value; }
        }

        public BindingList<WatermarkInfo> Data
        {
            get { return _vItems; }
            set { _vItems = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Disposes and removes every item.
        /// </summary>
        public void Clear()
        {
            foreach (WatermarkInfo item in _vItems)
            {
                if (item != null)
                {
                    item.Dispose();
                }
            }
            _vItems.Clear();
        }

        public void AddItem(WatermarkInfo item)
        {
            _vItems.Add(item);
        }

        public bool MoveUp(int index)
        {
            return SwitchItems(index, index - 1);
        }

        public bool MoveDown(int index)
        {
            return SwitchItems(index, index + 1);
        }

        /// <summary>
        /// Replaces the items by copies of the given ones.
        /// </summary>
        public void UpdateWithData(BindingList<WatermarkInfo> items)
        {
            if (items == null || items == _vItems)
            {
                return;
            }

            Clear();
            foreach (WatermarkInfo item in items)
            {
                _vItems.Add(item == null ? null : (WatermarkInfo)item.Clone());
            }
        }

        /// <summary>
        /// Replaces the items by the given instances themselves; the collection owns them from now.
        /// </summary>
        public void UpdateWithDataReference(List<WatermarkInfo> items)
        {
            if (items == null)
            {
                return;
            }

            Clear();
            foreach (WatermarkInfo item in items)
            {
                _vItems.Add(item);
            }
        }

        /// <summary>
        /// Disposes and removes the item; false for an index out of range.
        /// </summary>
        public bool DeleteItem(int index)
        {
            if (index < 0 || index >= _vItems.Count)
            {
                return false;
            }

            WatermarkInfo item = _vItems[index];
            _vItems.RemoveAt(index);
            if (item != null)
            {
                item.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Index of the first item with this name (case-sensitive), or -1.
        /// </summary>
        public int FindByName(string name)
        {
            for (int i = 0; i < _vItems.Count; i++)
            {
                if (_vItems[i] != null && string.Equals(_vItems[i].Name, name))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Swaps two items; false when either index is out of range.
        /// </summary>
        public bool SwitchItems(int index0, int index1)
        {
            int count = _vItems.Count;
            if (index0 < 0 || index0 >= count || index1 < 0 || index1 >= count)
            {
                return false;
            }

            WatermarkInfo item = _vItems[index0];
            _vItems[index0] = _vItems[index1];
            _vItems[index1] = item;
            return true;
        }

        /// <summary>
        /// The enabled items, as they are (not copies).
        /// </summary>
        public List<WatermarkInfo> GetAvailableWatermarks()
        {
            List<WatermarkInfo> items = new List<WatermarkInfo>();
            foreach (WatermarkInfo item in _vItems)
            {
                if (item != null && item.IsEnabled)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// Replaces the items by copies of another collection's.
        /// </summary>
        public void CopyFrom(IWatermarkCollection data)
        {
            if (data == null)
            {
                return;
            }

            CopyFrom(new List<WatermarkInfo>(data));
        }

        /// <summary>
        /// Replaces the items by copies of the given ones.
        /// </summary>
        public void CopyFrom(List<WatermarkInfo> data)
        {
            if (data == null)
            {
                return;
            }

            Clear();
            foreach (WatermarkInfo item in data)
            {
                _vItems.Add(item == null ? null : (WatermarkInfo)item.Clone());
            }
        }

        /// <summary>
        /// Fills the list with copies of the items; the list's own items are left to the caller.
        /// </summary>
        public void CopyTo(List<WatermarkInfo> vItems)
        {
            if (vItems == null)
            {
                return;
            }

            vItems.Clear();
            foreach (WatermarkInfo item in _vItems)
            {
                vItems.Add(item == null ? null : (WatermarkInfo)item.Clone());
            }
        }

        /// <summary>
        /// Back to the built-in set of watermarks.
        /// </summary>
        public void InitWithSystemWatermarks()
        {
            UpdateWithDataReference(WatermarkHelper.GetSystemWatermarks());
        }

        #endregion

        #region general event

        public event EventHandler DataChanged;

        public void TriggerEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        #endregion

        #region IEnumerable<WatermarkInfo> Members

        public IEnumerator<WatermarkInfo> GetEnumerator()
        {
            foreach (WatermarkInfo item in _vItems)
            {
                yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (!_disposed)
            {
                Clear();
                _disposed = true;
            }
        }

        #endregion
    }
}
