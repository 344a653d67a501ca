/*
 * Stores a list of global hotkey items and exposes it as an enumerable collection with indexed
 * access. The copy constructor and CopyFrom build a new item from each source item through
 * GlobalHotkeyItem.CopyFrom, while AddItem and the indexer setter store the given instance itself.
 * Lookup by hotkey type returns the first match in list order, which ContainItem and the static
 * Equals rely on.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    public class HotkeySettings : IEnumerable<GlobalHotkeyItem>
    {
        private List<GlobalHotkeyItem> _items;

        //constructor
        public HotkeySettings()
        {
            _items = new List<GlobalHotkeyItem>();
        }

        public HotkeySettings(HotkeySettings data)
        {
            // Each source item is copied into a new item, so the two collections do not share item
            // instances.
            _items = new List<GlobalHotkeyItem>();

            if (data != null)
            {
                foreach (GlobalHotkeyItem item in data)
                {
                    GlobalHotkeyItem item_new = new GlobalHotkeyItem();
                    item_new.CopyFrom(item);

                    _items.Add(item_new);
                }
            }
        }
        

        //get the count
        public int Count
        {
            get { return _items.Count; }
        }
        
        //get the item using the index
        public GlobalHotkeyItem this[int index]
        {
            // An out-of-range index throws, as List<T> does.
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        //copy from
        public void CopyFrom(HotkeySettings data)
        {
            // Existing items are dropped before copying, so null data leaves the collection empty.
            Clear();

            if (data != null)
            {
                foreach (GlobalHotkeyItem item in data)
                {
                    GlobalHotkeyItem item_new = new GlobalHotkeyItem();
                    item_new.CopyFrom(item);

                    _items.Add(item_new);
                }
            }
        }

        //clear
        public void Clear()
        {
            _items.Clear();
        }

        //add item
        public void AddItem(GlobalHotkeyItem item)
        {
            // There is no check for duplicate types; the given instance is stored, not copied.
            _items.Add(item);
        }

        //contain item
        public bool ContainItem(GlobalHotkeyType type)
        {
            return (FindItem(type) != null);
        }

        //find the instance
        public GlobalHotkeyItem FindItem(GlobalHotkeyType type)
        {
            // Returns null when no item has the type; with duplicates, the first in list order
            // wins.
            GlobalHotkeyItem item = null;

            foreach (GlobalHotkeyItem item2 in _items)
            {
                if (item2.GlobalHotkeyType == type)
                {
                    item = item2;
                    break;
                }
            }

            return item;
        }

        //reset
        public bool ResetItem(GlobalHotkeyType type)
        {
            // Unlike FindItem, this reaches every matching item and clears each one's hotkey
            // without removing the item; it returns true if at least one matched.
            bool b = false;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (_items[i].GlobalHotkeyType == type)
                {
                    _items[i].Hotkey.Clear();
                    b = true;
                }
            }
            return b;
        }

        #region IEnumerable implementation

        /// <summary>
        /// Iterates the live list, so changing the list during enumeration throws from
        /// List&lt;T&gt;'s enumerator.
        /// </summary>
        public IEnumerator<GlobalHotkeyItem> GetEnumerator()
        {
            foreach (GlobalHotkeyItem item in _items)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        //helper function
        public static bool Equals(HotkeySettings data0, HotkeySettings data1)
        {
            // Two nulls are equal; exactly one null is not.
            if(data0 == null && data1 == null)
            {
                return true;
            }

            if(data0 == null || data1 == null)
            {
                return false;
            }

            // Counts must match first; then each item in data0 needs a same-type item in data1
            // with an equal Hotkey, in any order.
            if (data0.Count != data1.Count)
            {
                return false;
            }

            bool b = true;

            foreach (GlobalHotkeyItem item in data0)
            {
                // Because FindItem takes the first match, a duplicated type in data1 is compared
                // only through its first entry.
                GlobalHotkeyItem item2 = data1.FindItem(item.GlobalHotkeyType);
                if (item2 == null)
                {
                    b = false;
                    break;
                }

                if (!item.Hotkey.Equals(item2.Hotkey))
                {
                    b = false;
                    break;
                }
            }

            return b;
        }
    }
}
