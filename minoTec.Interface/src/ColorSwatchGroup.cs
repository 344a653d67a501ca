/*
 * Keeps a named, ordered list of ColorSwatch entries that can be filled swatch by swatch, copied
 * from another group or enumerated. The Colors property exposes the underlying list and can
 * replace it. Count, IsIndexValid and the enumerator all read whichever list is current.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// A collection of identified color swatch entries
    /// </summary>
    public class ColorSwatchGroup : IEnumerable<ColorSwatch>
    {
        #region properties
        public string Name 
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Setting this swaps in the caller's list object itself, not a copy.
        /// </summary>
        public List<ColorSwatch> Colors
        {
            get { return _colors; }
            set { _colors = value; }
        }

        public int Count
        {
            get { return _colors.Count; }
        }
        #endregion

        #region constructors
        public ColorSwatchGroup()
        {
            _name = string.Empty;
            _colors = new List<ColorSwatch>();
        }
        public ColorSwatchGroup(string name)
        {
            _name = name;
            _colors = new List<ColorSwatch>();
        }
        #endregion

        #region public methods
        public void CopyFrom(ColorSwatchGroup data)
        {
            if (data==null)
            {
                return;
            }

            // Clear also empties the name, which is then taken from the source. Each swatch is
            // copied through the ColorSwatch copy constructor, so the two groups share no swatch
            // objects.
            Clear();
            this.Name = data.Name;
            foreach (ColorSwatch item in data)
            {
                ColorSwatch item2 = new ColorSwatch(item);
                _colors.Add(item2);
            }
        }

        public void Clear()
        {
            this._name = string.Empty;
            this._colors.Clear();
        }

        public void AddSwatch(string name, byte r, byte g, byte b)
        {
            ColorSwatch item = new ColorSwatch(name, r, g, b);
            _colors.Add(item);
        }

        public void AddSwatch(string name, uint hex)
        {
            ColorSwatch item = new ColorSwatch(name, hex);
            _colors.Add(item);
        }

        /// <summary>
        /// Adds an unnamed swatch; the top byte of hex is ignored, as in the ColorSwatch
        /// constructor.
        /// </summary>
        public void AddSwatch(uint hex)
        {
            ColorSwatch item = new ColorSwatch(string.Empty, hex);
            _colors.Add(item);
        }

        /// <summary>
        /// Stores the given swatch object itself; null is ignored.
        /// </summary>
        public void AddSwatch(ColorSwatch item)
        {
            if (item != null)
            {
                _colors.Add(item);
            }
        }

        /// <summary>
        /// True for 0 to Count - 1; with an empty group every index is invalid.
        /// </summary>
        public bool IsIndexValid(int index)
        {
            if ((index >= 0)
                && (index < Count))
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region member variables
        private string _name;
        private List<ColorSwatch> _colors;
        #endregion

        #region IEnumerable<ColorSwatch> Members

        public IEnumerator<ColorSwatch> GetEnumerator()
        {
            // Yields from the live list, so adding or removing swatches during a foreach makes
            // List<T> throw InvalidOperationException.
            foreach (ColorSwatch item in _colors)
            {
                yield return item;
            }
        }
        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
