using System;
using System.Collections;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Represent a set of configurations for markers that can be used for drawing along the boundaries or the edges of shapes.
    /// </summary>
    public class MarkerStyle : IDataSettings, ICloneable, IEnumerable<BasicMarker>
    {
        /// <summary>
        /// The list may hold null entries, for the same reasons as in LineStyle.
        /// </summary>
        private List<BasicMarker> _vItems;


        /// <summary>
        /// Gets the number of items in this style.
        /// </summary>
        public int ItemCount => _vItems.Count;

        public BasicMarker this[int index]
        {
            get { return _vItems[index]; }
            set { _vItems[index] = value; }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MarkerStyle()
        {
            _vItems = new List<BasicMarker>();
        }

        /// <summary>
        /// Adds the specified item to this style.
        /// </summary>
        public bool AddItem(BasicMarker item)
        {
            bool rs = false;
            if (item != null)
            {
                _vItems.Add(item);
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
        public bool AddItemAt(BasicMarker item, int index)
        {
            bool rs = false;
            // Only an existing index is accepted, so an empty style always returns false.
            if ((item != null) && IsIndexValid(index))
            {
                _vItems.Insert(index, item);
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
                _vItems.RemoveAt(index);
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
            // Index 0 can't move up; the call returns false.
            if (index > 0 && index < ItemCount)
            {
                BasicMarker theItem = _vItems[index];
                _vItems[index] = _vItems[index - 1];
                _vItems[index - 1] = theItem;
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
            // The last item can't move down; the call returns false.
            if (index >= 0 && index < ItemCount - 1)
            {
                BasicMarker theItem = _vItems[index];
                _vItems[index] = _vItems[index + 1];
                _vItems[index + 1] = theItem;
                rs = true;
            }
            return rs;
        }

        public void Clear()
        {
            _vItems.Clear();
        }

        public BasicMarker GetItem(int index)
        {
            BasicMarker basicMarker = null;
            if (IsIndexValid(index))
            {
                basicMarker = _vItems[index];
            }
            return basicMarker;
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
            // Copying from itself returns early, since Clear would empty the very list being
            // copied. Unlike LineStyle, the list is cleared before the type check, so a null or
            // non-MarkerStyle source empties this style.
            if (data == this)
            {
                return;
            }
            Clear();
            MarkerStyle inData = data as MarkerStyle;
            if (inData == null)
            {
                return;
            }
            foreach (BasicMarker item in inData)
            {
                // Each item is deep-copied into a new BasicMarker, and null entries are kept.
                BasicMarker newItem = null;
                if (item != null)
                {
                    newItem = new BasicMarker();
                    newItem.CopyFrom(item);
                }
                _vItems.Add(newItem);
            }
        }

        /// <summary>
        /// Resets this obbject..
        /// </summary>
        public void Reset()
        {
            Clear();
        }

        /// <summary>
        /// Deep copy through CopyFrom; the new instance is never this, so the early clear does no
        /// harm.
        /// </summary>
        public object Clone()
        {
            MarkerStyle style = new MarkerStyle();
            style.CopyFrom(this);
            return style;
        }

        public IEnumerator<BasicMarker> GetEnumerator()
        {
            foreach (var item in _vItems)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
