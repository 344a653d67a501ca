/*
 * Keeps an ordered, index-addressed list of marker style gallery items with add, delete, swap,
 * find-by-name and bulk replace operations. UpdateWithData, CopyFrom and CopyTo make new items
 * through CopyFrom, while AddItem, the indexer and InitWithSystemMarkerStyles store the instances
 * they are given. Invalid indexes make DeleteItem and SwitchItems return false instead of
 * throwing, but the indexer throws. None of the edits raise DataChanged; callers raise it through
 * TriggerEvent_DataChanged when item contents change.
 */
using minoTec.Interface;
using System;
using System.Collections.Generic;

namespace minoTec.Domain
{
    //MarkerStyle gallery item collection.
    internal class MarkerStyleCollection : IMarkerStyleCollection
    {
        //Items within the gallery.        
        private List<MarkerStyleGalleryItem> _vItems = null;

        public MarkerStyleCollection()
        {
            _vItems = new List<MarkerStyleGalleryItem>();
        }

        //Count of the items.
        public int Count
        {
            get
            {
                // Checks for null because the Data setter can replace the list with null.
                if (_vItems != null)
                    return _vItems.Count;
                return 0;
            }
        }

        //Item by index.
        public MarkerStyleGalleryItem this[int index]
        {
            get { return _vItems[index]; }
            set { _vItems[index] = value; }
        }

        /// <summary>
        /// Hands out the internal list itself, so changes made through it are changes to this
        /// collection; the setter replaces the list without copying.
        /// </summary>
        public List<MarkerStyleGalleryItem> Data //Used to persist data
        {
            get { return _vItems; }
            set { _vItems = value; }
        }

        //Subscribe the event of updating all items because of changes other than item add/delete/switch.
        public event EventHandler DataChanged;

        public void InitWithSystemMarkerStyles()
        {
            // The list is cleared before adding, so the result holds only the system styles, added
            // as returned without CopyFrom.
            List<MarkerStyleGalleryItem> vItems = SystemMarkerStyles.GetSystemMarkerStyles();
            _vItems.Clear();
            foreach (MarkerStyleGalleryItem item in vItems)
                _vItems.Add(item);
        }

        public void Clear()
        {
            _vItems.Clear();
        }

        public void AddItem(MarkerStyleGalleryItem item)
        {
            _vItems.Add(item);
        }

        public void UpdateWithData(List<MarkerStyleGalleryItem> vItems)
        {
            // Cleared first, so a null argument leaves the collection empty rather than unchanged.
            _vItems.Clear();
            if (vItems == null)
                return;
            foreach (MarkerStyleGalleryItem item in vItems)
            {
                MarkerStyleGalleryItem itemNew = new MarkerStyleGalleryItem();
                itemNew.CopyFrom(item);
                _vItems.Add(itemNew);
            }
        }

        //Delete item by its index.
        public bool DeleteItem(int index)
        {
            bool bret = false;
            if (IsIndexValid(index))
            {
                _vItems.RemoveAt(index);
                bret = true;
            }
            return bret;
        }

        //Find the item with the specified name, if found, the index is returned, else return -1.
        public int FindByName(string name)
        {
            int index = -1;
            int n = this.Count;
            for (int i = 0; i < n; i++)
            {
                // string.Compare here is case-sensitive and culture-aware; the loop stops at the
                // first match, so with duplicate names the lowest index is returned.
                if (string.Compare(_vItems[i].Name, name) == 0)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        //Switch the item at index0 and the item at index1.
        public bool SwitchItems(int index0, int index1)
        {
            bool bret = false;
            // Swapping an index with itself passes the checks and returns true with no change.
            if (IsIndexValid(index0) && IsIndexValid(index1))
            {
                MarkerStyleGalleryItem item0 = _vItems[index0];
                _vItems[index0] = _vItems[index1];
                _vItems[index1] = item0;
                bret = true;
            }
            return bret;
        }

        public void CopyFrom(IMarkerStyleCollection data)
        {
            if (data == null)
                return;
            // A null argument returns before anything is cleared, so the current items stay;
            // otherwise they are replaced by copies of data.Data.
            UpdateWithData(data.Data);
        }

        public void CopyTo(List<MarkerStyleGalleryItem> vItems)
        {
            // A null target is left untouched; otherwise its existing contents are cleared before
            // the copies are added.
            if (vItems == null || _vItems == null)
                return;
            vItems.Clear();
            foreach (MarkerStyleGalleryItem item in _vItems)
            {
                MarkerStyleGalleryItem itemNew = new MarkerStyleGalleryItem();
                itemNew.CopyFrom(item);
                vItems.Add(itemNew);
            }
        }

        public IEnumerator<MarkerStyleGalleryItem> GetEnumerator()
        {
            // Enumerates the live list, so adding or removing items during a foreach makes List
            // throw InvalidOperationException.
            foreach (MarkerStyleGalleryItem item in _vItems)
                yield return item;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void TriggerEvent_DataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());            
        }

        private bool IsIndexValid(int index)
        {
            // Valid range is 0 to Count - 1; with an empty collection every index fails.
            return index >= 0 && index < this.Count;
        }
    }

}
