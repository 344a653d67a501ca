/*
 * Keeps an ordered list of DisplaySize entries that callers fill with AddItem, look up
 * case-insensitively by name, and enumerate. CopyFrom replaces the contents with fresh DisplaySize
 * objects filled through DisplaySize.CopyFrom, so the two collections share no entries afterwards.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    public class DisplaySizes : IEnumerable<DisplaySize>
    {
        List<DisplaySize> _items;

        public int Count
        {
            get { return _items.Count; }
        }

        public DisplaySize this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public DisplaySizes()
        {
            _items = new List<DisplaySize>();
        }

        /// <summary>
        /// The list is cleared before data is read, so data must not be null. Copying an instance
        /// onto itself leaves it empty.
        /// </summary>
        public void CopyFrom(DisplaySizes data)
        {
            _items.Clear();
            foreach (DisplaySize item in data)
            {
                DisplaySize newItem = new DisplaySize();
                newItem.CopyFrom(item);
                _items.Add(newItem);
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// Null is skipped here, while the overload below always adds a new entry.
        /// </summary>
        public void AddItem(DisplaySize item)
        {
            if (item != null)
            {
                _items.Add(item);
            }
        }

        public void AddItem(string name, int width, int height)
        {
            DisplaySize item = new DisplaySize(name, width, height);
            _items.Add(item);
        }

        /// <summary>
        /// Returns the first entry whose name matches under invariant-culture, ignore-case
        /// comparison, so with "HD" and "hd" both present the earlier one wins. Returns null when
        /// nothing matches.
        /// </summary>
        public DisplaySize FindSizeByName(string name)
        {
            DisplaySize item = null;

            foreach (DisplaySize size in _items)
            {
                if (string.Equals(size.Name, name, StringComparison.InvariantCultureIgnoreCase))
                {
                    item = size;
                    break;
                }
            }
            return item;
        }

        public IEnumerator<DisplaySize> GetEnumerator()
        {
            foreach (DisplaySize item in _items)
            {
                yield return item;
            }
        }

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
