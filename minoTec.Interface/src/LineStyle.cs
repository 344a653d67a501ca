using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Represent a set of configurations for lines that can be used for drawing the boundaries or the edges of shapes.
    /// </summary>
    public class LineStyle : IDataSettings, ICloneable, IEnumerable<BasicLine>
    {
        /// <summary>
        /// The list may hold null entries, because CopyFrom adds null when a source item is null,
        /// and so do the indexer and the TopLine and BottomLine setters.
        /// </summary>
        private List<BasicLine> _items;

        /// <summary>
        /// Gets the number of items in this style.
        /// </summary>
        public int ItemCount => _items.Count;

        /// <summary>
        /// Returns true if this style has some data.
        /// </summary>
        public bool HasData => _items.Count > 0;

        /// <summary>
        /// Unlike GetBasicLine, an index out of range throws here instead of returning null.
        /// </summary>
        public BasicLine this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        /// <summary>
        /// Gets the first line in this style, or null if no item is available.
        /// </summary>
        public BasicLine TopLine
        {
            get
            {
                if (ItemCount > 0)
                {
                    return _items[0];
                }
                return null;
            }
            // On an empty style the value is appended, so it becomes both the top and the bottom
            // line.
            set
            {
                if (ItemCount > 0)
                {
                    _items[0] = value;
                }
                else
                {
                    _items.Add(value);
                }
            }
        }

        /// <summary>
        /// Gets the last line in this style, or null if no item is available.
        /// </summary>
        public BasicLine BottomLine
        {
            get
            {
                int count = ItemCount;
                if (count > 0)
                {
                    return _items[count - 1];
                }
                return null;
            }
            // On an empty style this appends, just as the TopLine setter does.
            set
            {
                int count = ItemCount;
                if (count > 0)
                {
                    _items[count - 1] = value;
                }
                else
                {
                    _items.Add(value);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public LineStyle()
        {
            _items = new List<BasicLine>();
        }

        /// <summary>
        /// Adds the specified item to this style.
        /// </summary>
        public bool AddItem(BasicLine item)
        {
            bool rs = false;
            if (item != null)
            {
                _items.Add(item);
                rs = true;
            }
            return rs;
        }

        /// <summary>
        /// Adds the specified item to this style.
        /// </summary>
        /// <param name="item">The new item to be inserted.</param>
        /// <param name="index">The zero-based index at which the new item should be inserted.</param>
        /// <returns></returns>
        public bool AddItemAt(BasicLine item, int index)
        {
            bool rs = false;
            // Only an existing index is accepted, so this can't append at the end; on an empty
            // style it always returns false.
            if ((item != null) && IsIndexValid(index))
            {
                _items.Insert(index, item);
                rs = true;
            }
            return rs;
        }

        /// <summary>
        /// Removes the item at the specified position.
        /// </summary>
        public bool RemoveAt(int index)
        {
            bool rs = false;
            if (IsIndexValid(index))
            {
                _items.RemoveAt(index);
                rs = true;
            }
            return rs;
        }

        /// <summary>
        /// Moves up the item at the specified position.
        /// </summary>
        public bool MoveUpItem(int index)
        {
            bool rs = false;
            int index_1 = index - 1;
            // Swaps with the previous item. Index 0 and out-of-range indexes return false and
            // change nothing.
            if (index > 0 && index < ItemCount)
            {
                BasicLine theItem = _items[index];
                _items[index] = _items[index_1];
                _items[index_1] = theItem;
                rs = true;
            }
            return rs;
        }

        /// <summary>
        /// Moves down the item at the specified position.
        /// </summary>
        public bool MoveDownItem(int index)
        {
            bool rs = false;
            int index_1 = index + 1;
            // Swaps with the next item. The last index returns false, since it has no next item.
            if (index >= 0 && index < ItemCount - 1)
            {
                BasicLine theItem = _items[index];
                _items[index] = _items[index_1];
                _items[index_1] = theItem;
                rs = true;
            }
            return rs;
        }

        public void Clear()
        {
            _items.Clear();
        }

        public BasicLine GetBasicLine(int index)
        {
            BasicLine basicLine = null;
            if (IsIndexValid(index))
            {
                basicLine = _items[index];
            }
            return basicLine;
        }

        private bool IsIndexValid(int index)
        {
            if (index >= 0 && index < ItemCount)
            {
                return true;
            }
            return false;
        }

        public void CopyFrom(IDataSettings data)
        {
            LineStyle info = data as LineStyle;
            // Copying from itself returns early. Otherwise Clear would empty the very list being
            // enumerated.
            if (info == null || info == this)
            {
                return;
            }
            Clear();
            foreach (BasicLine item in info)
            {
                // Each item gets a new BasicLine, so the copy shares no line objects with the
                // source, and null items stay null.
                BasicLine newItem = null;
                if (item != null)
                {
                    newItem = new BasicLine();
                    newItem.CopyFrom(item);
                }
                _items.Add(newItem);
            }
        }

        /// <summary>
        /// Resets this obbject.
        /// </summary>
        public void Reset()
        {
            Clear();
        }

        /// <summary>
        /// Deep copy through CopyFrom: the items are new BasicLine objects, not shared references.
        /// </summary>
        public object Clone()
        {
            LineStyle style = new LineStyle();
            style.CopyFrom(this);
            return style;
        }

        public IEnumerator<BasicLine> GetEnumerator()
        {
            // Changing the list while enumerating throws, because the underlying List enumerator
            // is used.
            foreach (BasicLine item in _items)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Constructs a default <see cref="LineStyle"/> with one item.
        /// </summary>
        /// <returns></returns>
        public static LineStyle ConstructDefaultStyle()
        {
            LineStyle lineStyle = new LineStyle();
            var item = new BasicLine();
            lineStyle.AddItem(item);
            return lineStyle;
        }
    }
}
