/*
 * Keeps an ordered list of PageSize entries with index access, case-insensitive lookup by name and
 * enumeration. CopyFrom fills the list with new copies of the source entries. AddItem(PageSize)
 * stores the given reference itself, so later changes to that object show up here.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    public class PageSizes : IEnumerable<PageSize>
    {
        private List<PageSize> _items;

        public int Count => _items.Count;
        public PageSize this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public PageSizes()
        {
            _items = new List<PageSize>();
        }

        public void CopyFrom(PageSizes data)
        {
            // The list is emptied first, then each source entry is copied into a new PageSize, so
            // the two collections share no entries.
            _items.Clear();
            foreach (var item in data)
            {
                var pgSize = new PageSize();
                pgSize.CopyFrom(item);
                _items.Add(pgSize);
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        public void AddItem(PageSize item)
        {
            // A null item is ignored; the name-and-size overload always adds an entry.
            if (item != null)
                _items.Add(item);
        }

        public void AddItem(string name, double width, double height)
        {
            var item = new PageSize(name, width, height);
            _items.Add(item);
        }

        /// <summary>
        /// Matching ignores case under the invariant culture, and the first match wins if names
        /// repeat; null is returned when nothing matches.
        /// </summary>
        public PageSize FindSizeByName(string name)
        {
            PageSize item = null;
            foreach (var tmp in _items)
            {
                if (string.Equals(tmp.Name, name, StringComparison.InvariantCultureIgnoreCase))
                {
                    item = tmp;
                    break;
                }
            }
            return item;
        }

        /// <summary>
        /// The entries are yielded straight from the internal List, so changing the collection
        /// during enumeration makes the List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<PageSize> GetEnumerator()
        {
            foreach (var item in _items)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
