/*
 * Holds an ordered list of GradientGalleryItem objects behind IGradientCollections, with
 * index-checked delete and swap, lookup by name, and copying in. CopyFrom and SetValue put new
 * item objects into the list, while AppendItems and InitWithSystemGradients store the given
 * instances themselves, so later edits to those instances show up here. Data and GetItems expose
 * the live list, so callers can change its contents without going through these methods.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Domain
{
	internal class GradientCollections : IGradientCollections
	{
        #region Class members
        private List<GradientGalleryItem> _vItems;
        #endregion

        #region IGradientCollections members
        public int Count
        {
            get { return _vItems.Count; }
        }

        public GradientGalleryItem this[int index]
        {
            // An invalid index throws from List here, unlike DeleteItem and SwitchItems, which
            // return false.
            get { return _vItems[index]; }
            set { _vItems[index] = value; }
        }

        public List<GradientGalleryItem> Data
        {
            get { return _vItems; }
            // Replaces the list reference itself; a null value makes Count and the other members
            // throw.
            set { _vItems = value; }
        }

        public GradientCollections()
        {
            _vItems = new List<GradientGalleryItem>();
        }

        public void AddItem(GradientGalleryItem item)
        {
            _vItems.Add(item);
        }

        public bool DeleteItem(int index)
        {
            bool success = false;
            // False for an index outside 0..Count-1, leaving the list unchanged.
            if (IsIndexValid(index))
            {
                _vItems.RemoveAt(index);
                success = true;
            }
            return success;
        }

        public int FindByName(string name)
        {
            int index = 0;
            foreach (GradientGalleryItem item in _vItems)
            {
                // string.Compare is case-sensitive and culture-aware, and two null names compare
                // equal. The first matching index is returned, or -1 when none matches.
                if (string.Compare(item.Name, name) == 0)
                {
                    return index;
                }
                ++index;
            }
            return -1;
        }

        public void CopyFrom(IGradientCollections data)
        {
            if (data == null)
                return;

            _vItems.Clear();
            foreach (GradientGalleryItem item in data)
            {
                GradientGalleryItem copyItem = null;
                // Null entries stay null at the same position so indexes line up with the source;
                // other entries are copied through GradientGalleryItem.CopyFrom.
                if (item != null)
                {
                    copyItem = new GradientGalleryItem();
                    copyItem.CopyFrom(item);
                }
                _vItems.Add(copyItem);
            }
        }

        public void Clear()
        {
            _vItems.Clear();
        }

        public void SetValue(List<GradientGalleryItem> vItems)
        {
            // Cleared before the null check, so a null list leaves this collection empty rather
            // than unchanged.
            _vItems.Clear();

            if (vItems == null)
                return;

            foreach (GradientGalleryItem item in vItems)
            {
                GradientGalleryItem newItem = new GradientGalleryItem();
                // Only the name and the data are carried into the fresh item.
                newItem.Name = item.Name;
                newItem.Data.CopyFrom(item.Data);
                _vItems.Add(newItem);
            }
        }

        public bool SwitchItems(int index0, int index1)
        {
            bool success = false;
            // Equal indexes are accepted, leave the order unchanged and still return true.
            if (IsIndexValid(index0) && IsIndexValid(index1))
            {
                GradientGalleryItem item0 = _vItems[index0];
                _vItems[index0] = _vItems[index1];
                _vItems[index1] = item0;
                success = true;
            }
            return success;
        }
        #endregion

        #region IEnumerable Members
        public IEnumerator<GradientGalleryItem> GetEnumerator()
        {
            // Yields straight from the live list, so changing it during iteration makes List throw
            // InvalidOperationException.
            foreach (GradientGalleryItem item in _vItems)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion

        #region Public methods (not defined in IGradientCollections)
        public void AppendItems(List<GradientGalleryItem> vItems)
        {
            if (vItems == null)
                return;

            foreach (GradientGalleryItem item in vItems)
            {
                // Stores the given instances, not copies.
                _vItems.Add(item);
            }
        }

        public List<GradientGalleryItem> GetItems()
        {
            return _vItems;
        }

        public void InitWithSystemGradients()
        {
            List<GradientGalleryItem> sysItems = SystemGradients.GetSystemGradients();
            // Replaces all current items with the items SystemGradients returns, storing those
            // instances rather than copies.
            _vItems.Clear();
            foreach (GradientGalleryItem item in sysItems)
            {
                _vItems.Add(item);
            }
        }
        #endregion

        #region Private methods
        private bool IsIndexValid(int index)
        {
            // Valid range is 0 to Count-1, e.g. 0..2 for three items; any negative index fails.
            if (index >= 0 && index < this.Count)
                return true;
            else
                return false;
        }
        #endregion
    }
}
