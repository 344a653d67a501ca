/*
 * Holds an ordered list of tool-item categories. Callers can add, remove, move and search
 * categories by index, ID or name, and search every category's items by ID. Removal by ID deletes
 * every category with that ID. Item search walks the categories in list order and returns the
 * first hit. CopyFrom rebuilds the list from clones of another collection's categories. The Data
 * property hands out and accepts the underlying list itself, so the collection and its callers can
 * share one list.
 */
namespace minoTec.Controls
{
    /// <summary>
    /// Category collections of custom tool items.
    /// 
    /// @note -
    /// Some operation might become not thread-safe in order to speed up performance, 
    /// hence may cause error in multi-thread condition. 
    /// </summary>
    public class CustomToolItemCategories : System.Collections.Generic.IEnumerable<CustomToolItemCategory>
    {
        #region ---- member methods ----
        public CustomToolItemCategories()
        {
            // The list is created here, so the collection starts empty rather than null.
            _vItems = new System.Collections.Generic.List<CustomToolItemCategory>();
        }

        public void AddCategory(CustomToolItemCategory category)
        {
            _vItems.Add(category);
        }

        /// <summary>
        /// Names are not checked for duplicates. The new category gets a fresh Guid from its own
        /// constructor.
        /// </summary>
        public CustomToolItemCategory AddCategory(string name)
        {
            CustomToolItemCategory cat = new CustomToolItemCategory();
            cat.Name = name;
            _vItems.Add(cat);
            return cat;
        }

        /// <summary>
        /// The bounds check and the result come from UtilCollections.RemoveItem.
        /// </summary>
        public bool RemoveCategory(int index)
        {
            return minoTec.Utility.UtilCollections.RemoveItem(_vItems, index);
        }

        public bool RemoveCategory(System.Guid id)
        {
            bool bRemoved = false;
            // Walks backwards so RemoveAt does not shift entries that are still to be visited.
            // Every match is removed, not only the first.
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
        /// Moves item within collection. 
        /// </summary>
        public bool MoveItem(int indexFrom, int indexTo)
        {
            return minoTec.Utility.UtilCollections.MoveItem(_vItems, indexFrom, indexTo);
        }

        /// <summary>
        /// Clears all contents within. 
        /// </summary>
        public void Clear()
        {
            _vItems.Clear();
        }

        /// <summary>
        /// Check if some category with the specified name exist.
        /// </summary>
        public bool ContainsName(string name)
        {
            foreach( CustomToolItemCategory cat in _vItems )
            {
                // This lookup ignores case under the invariant culture, unlike
                // CheckCategoryByName, which matches exactly.
                if ( string.Equals(name, cat.Name, System.StringComparison.InvariantCultureIgnoreCase) )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches the category with specified ID.
        /// </summary>
        public CustomToolItemCategory SearchCategory(System.Guid id)
        {
            foreach( CustomToolItemCategory cat in _vItems )
            {
                if (id.Equals(cat.ID))
                {
                    return cat;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the category by specified name.
        /// </summary>
        public CustomToolItemCategory SearchCategoryByName(string name, bool bCaseSensitive)
        {
            // The case-sensitive branch uses string.Equals, an ordinal comparison. In both
            // branches the first category in list order wins.
            if (bCaseSensitive)
            {
                foreach (CustomToolItemCategory cat in _vItems)
                {
                    if (cat.Name.Equals(name))
                    {
                        return cat;
                    }
                }
            }
            else
            {
                foreach (CustomToolItemCategory cat in _vItems)
                {
                    if (cat.Name.Equals(name, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        return cat;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the first item with specified ID.
        /// </summary>
        public minoTec.Interface.CustomToolItem SearchItem(System.Guid idItem)
        {
            //- iterates all categories and check each until found -//
            foreach( CustomToolItemCategory cat in _vItems )
            {
                minoTec.Interface.CustomToolItem item = cat.SearchItem(idItem);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }

        ///<summary>
        /// Returns the category with the specified name, if the category does not exist, 
        /// it will create one. 
        /// </summary>
        public CustomToolItemCategory CheckCategoryByName(string name)
        {
            // The lookup here is case-sensitive. Asking for "Tools" when only "tools" exists adds
            // a second category, even though ContainsName("Tools") reports true.
            CustomToolItemCategory category = SearchCategoryByName(name, true);
            if ( category == null )
            {
                category = AddCategory(name);
            }
            return category;
        }

        #region ---- helper method ----
        private bool IsIndexValid(int index)
        {
            return ((index >= 0) && (index < _vItems.Count));
        }

        #endregion

        #region ---- IEnumerable<CustomToolItemCategory> implementation ----
        /// <summary>
        /// Yields straight from the live list. Adding or removing categories while enumerating
        /// makes List's enumerator throw InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerator<CustomToolItemCategory> GetEnumerator()
        {
            foreach (CustomToolItemCategory item in _vItems)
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
        /// A null source leaves the current contents alone. Otherwise the list is emptied, then
        /// each non-null source category is cloned through CustomToolItemCategory.CopyFrom. The
        /// clones keep the source IDs.
        /// </summary>
        public void CopyFrom(CustomToolItemCategories data)
        {
            if (data == null)
            {
                return;
            }
            _vItems.Clear();
            foreach( CustomToolItemCategory cat in data )
            {
               if(cat != null)
               {
                   CustomToolItemCategory clone = new CustomToolItemCategory();
                   clone.CopyFrom(cat);
                   _vItems.Add(clone);
               }
            }
        }

        #endregion

        #region ---- properties ----
        public int Count
        {
            get { return _vItems.Count; }
        }

        /// <summary>
        /// Out-of-range indexes throw from List, and the setter accepts null.
        /// </summary>
        public CustomToolItemCategory this[int index]
        {
            get { return _vItems[index]; }
            set { _vItems[index] = value; }
        }

        /// <summary>
        /// The getter returns the live list, and the setter swaps in the caller's list. Every later
        /// operation then acts on that shared list.
        /// </summary>
        public System.Collections.Generic.List<CustomToolItemCategory> Data
        {
            set { _vItems = value; }
            get { return _vItems; }
        }
        #endregion

        #region ---- member fields ----
        /// <summary>
        /// member fields
        /// </summary>
        private System.Collections.Generic.List<CustomToolItemCategory> _vItems;

        #endregion
    }
}
