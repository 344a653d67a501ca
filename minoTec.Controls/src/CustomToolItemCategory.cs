/*
 * Models one named category: an ordered list of CustomToolItem entries, its own Guid and the Guid
 * of its default item. The constructor assigns a new Guid, an empty name, an empty default ID and
 * an empty list. Items can be added, removed by index or ID, moved and searched by ID.
 * CheckDefaultItem repairs the default ID after the list changes. CopyFrom replaces the whole
 * state with a deep copy of another category, items included.
 */
namespace minoTec.Controls
{
    /// <summary>
    /// Single category. 
    /// @note -
    /// Some operation might become not thread-safe in order to speed up performance, 
    /// hence may cause error in multi-thread condition. 
    /// </summary>
    public class CustomToolItemCategory : System.Collections.Generic.IEnumerable<minoTec.Interface.CustomToolItem>
    {
        #region ---- member methods ----
        public CustomToolItemCategory()
        {
            _id = System.Guid.NewGuid();
            _idDefaultItem = System.Guid.Empty;
            _name = "";
            _vItems = new System.Collections.Generic.List<minoTec.Interface.CustomToolItem>();
        }

        public void AddItem(string name, double rotation, int alpha, byte[] dataImage)
        {
            // The item is built from the given values, and no null or duplicate check applies to
            // this overload.
            minoTec.Interface.CustomToolItem item = new minoTec.Interface.CustomToolItem(name, rotation, alpha, dataImage);
            _vItems.Add(item);
        }

        public void AddItem(minoTec.Interface.CustomToolItem item)
        {
            // Null items are dropped without error, so Count can stay the same after a call.
            if (item != null)
            {
                _vItems.Add(item);
            }
        }

        public bool RemoveItem(int index)
        {
            return minoTec.Utility.UtilCollections.RemoveItem(_vItems, index);
        }

        public bool RemoveItem(System.Guid id)
        {
            //- remove from list -//
            bool bRemoved = false;
            // Iterates from the end so RemoveAt does not skip neighbours. All items sharing the ID
            // are removed. The default item ID is not touched here, so CheckDefaultItem may be
            // needed afterwards.
            for( int i = (_vItems != null ? _vItems.Count : 0) - 1; i >= 0; --i )
            {
                if (_vItems[i].ID.Equals(id))
                {
                    _vItems.RemoveAt(i);
                    bRemoved = true;
                }
            }

            return bRemoved;
        }

        /// <summary>
        /// Moves item within category. 
        /// </summary>
        public bool MoveItemTo(int indexFrom, int indexTo)
        {
            return minoTec.Utility.UtilCollections.MoveItem(_vItems, indexFrom, indexTo);
        }

        /// <summary>
        /// Leaves the default alone while it still names a contained item. Otherwise the default
        /// becomes the first item's ID, or the empty Guid when the list is empty. Example: after
        /// removing the default item from [A, B, C], a call sets the default to A's ID.
        /// </summary>
        public void CheckDefaultItem()
        {
            if (SearchItem(_idDefaultItem) == null)
            {
                //- reset default item -//
                if (Count > 0)
                {
                    _idDefaultItem = _vItems[0].ID;
                }
                else
                {
                    _idDefaultItem = System.Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Searches the item with specified ID.
        /// </summary>
        public minoTec.Interface.CustomToolItem SearchItem(System.Guid idItem)
        {
            // Linear scan that returns the first item whose ID matches, or null.
            foreach( minoTec.Interface.CustomToolItem item in _vItems )
            {
                if (item.ID.Equals(idItem))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Clears all contents within. 
        /// </summary>
        public void Clear()
        {
            _vItems.Clear();
        }

        #region ---- IEnumerable<CustomToolItem> implementation ----
        /// <summary>
        /// Yields from the live list, so changing the list during enumeration makes List's
        /// enumerator throw.
        /// </summary>
        public System.Collections.Generic.IEnumerator<minoTec.Interface.CustomToolItem> GetEnumerator()
        {
            foreach (minoTec.Interface.CustomToolItem item in _vItems)
            {
                yield return item;
            }
        }
        #endregion

        #region ---- IEnumerable implementation ----
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// The source's ID is copied too, so the copy and the original share an identity. Items are
        /// rebuilt through CustomToolItem.CopyFrom, and null entries are skipped. A null source
        /// leaves everything unchanged.
        /// </summary>
        public void CopyFrom(CustomToolItemCategory data)
        {
            if (data == null)
            {
                return;
            }
            _name = data.Name;
            _id = data.ID;
            _idDefaultItem = data.DefaultItem;

            _vItems.Clear();
            foreach( minoTec.Interface.CustomToolItem item in data )
            {
                if(item != null)
                {
                    minoTec.Interface.CustomToolItem clone = new minoTec.Interface.CustomToolItem();
                    clone.CopyFrom(item);
                    _vItems.Add(clone);
                }
            }
        }

        #region ---- helper method ----
        private bool IsIndexValid(int index)
        {
            return ((index >= 0) && (index < _vItems.Count));
        }
        #endregion

        #endregion

        #region ---- properties ----
        public int Count
        {
            get { return _vItems.Count; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public System.Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Only stores the ID. Nothing here checks that an item with this ID exists;
        /// CheckDefaultItem does that.
        /// </summary>
        public System.Guid DefaultItem
        {
            set { _idDefaultItem = value; }
            get { return _idDefaultItem; }
        }
        #endregion

        #region ---- member fields ----
        private System.Guid _id;
        private string _name;
        private System.Collections.Generic.List<minoTec.Interface.CustomToolItem> _vItems;
        private System.Guid _idDefaultItem;
        #endregion
    }
}
