using System;
using System.Collections.Generic;
using System.Linq;

namespace minoTec.Interface
{
    /// <summary>
    /// A collection of color palettes
    /// </summary>
    public class ColorPalettes : IEnumerable<MyColorPalette>
    {
        #region properties
        /// <summary>
        /// Return how many color palettes are contained in this object
        /// </summary>
        public int Count
        {
            // Counts the palettes in the list. Null entries are never added.
            get { return this._colorPalettes.Count; }
        }

        /// <summary>
        /// Get/Set the ID of the default color palette. If no default color is set,
        /// this value shall be Guid.Empty
        /// </summary>
        public Guid DefaultPaletteID
        {
            get { return _defaultPalette; }
            set { _defaultPalette = value; }
        }

        /// <summary>
        /// Get the default palette object. If the default palette is not set,
        /// return null.
        /// </summary>
        public MyColorPalette DefaultPalette
        {
            // Returns null when DefaultPaletteID is Guid.Empty or matches no palette in the list.
            get { return FindPaletteByID(DefaultPaletteID); }
        }

        /// <summary>
        /// Whether to show all colors by their names
        /// </summary>
        public bool ShowColorName
        {
            get { return _showColorName; }
            set { _showColorName = value; }
        }

        #endregion

        #region constructors

        public ColorPalettes()
        {
            _colorPalettes = new List<MyColorPalette>();
        }

        #endregion

        #region public methods

        public void AddPalette(MyColorPalette palette)
        {
            // A null palette is ignored silently. Duplicate ids are not checked, and the lookups
            // return the first match.
            if (palette != null)
            {
                _colorPalettes.Add(palette);
            }
        }

        public void CopyFrom(ColorPalettes data)
        {
            if (data == null)
            {
                return;
            }

            // Clear resets the default id. It must run before the id is copied, otherwise the
            // copied id would be wiped.
            Clear();

            this.DefaultPaletteID = data.DefaultPaletteID;
            this.ShowColorName = data.ShowColorName;
            foreach (MyColorPalette src in data)
            {
                if (src != null)
                {
                    // Each palette is copied into a new object so the two collections share no
                    // palette instances.
                    MyColorPalette item = new MyColorPalette();
                    item.CopyFrom(src);
                    this._colorPalettes.Add(item);
                }
            }
        }

        /// <summary>
        /// Clear all data from the object
        /// </summary>
        public void Clear()
        {
            _defaultPalette = Guid.Empty;
            _colorPalettes.Clear();
        }

        /// <summary>
        /// Reset to use the predefined color palettes 
        /// </summary>
        public void Reset()
        {
            // Loads the predefined palettes into this collection. Afterwards no palette is marked
            // as default and color names are hidden.
            PredefinedColorPalettes.CopyPalettesTo(this);
            _defaultPalette = Guid.Empty;
            _showColorName = false;
        }

        public void ClearCustomPalettes()
        {
            // Iterates backwards so that RemoveAt does not shift entries that have not been
            // checked yet. The default id is left as is even if its palette is removed.
            for (int i = _colorPalettes.Count - 1; i >= 0; i--)
            {
                if (_colorPalettes[i].PaletteType == ColorPaletteType.Custom)
                {
                    _colorPalettes.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// return all custom palettes
        /// </summary>
        /// <returns></returns>
        public List<MyColorPalette> GetCustomPalettes()
        {
            // Returns a new list that holds the same palette objects, not copies. Changes to the
            // list do not affect this collection, but changes to its palettes do.
            List<MyColorPalette> ls = new List<MyColorPalette>();
            foreach (MyColorPalette item in _colorPalettes)
            {
                if (item.PaletteType == ColorPaletteType.Custom)
                {
                    ls.Add(item);
                }
            }

            return ls;
        }

        /// <summary>
        /// find a palette by the id provided. If the palette cannot be found
        /// by the ID, return null
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MyColorPalette FindPaletteByID(Guid id)
        {
            MyColorPalette palette = null;
            foreach (MyColorPalette item in _colorPalettes)
            {
                // Returns the first palette with a matching id. Searching for Guid.Empty also
                // returns a palette with that id, if one exists.
                if (item.Id.Equals(id))
                {
                    palette = item;
                    break;
                }
            }
            return palette;
        }

        /// <summary>
        /// find a palette by the name provided. If the palette cannot be found
        /// by the name, return null
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public MyColorPalette FindPaletteByName(string name)
        {
            MyColorPalette palette = null;
            foreach (MyColorPalette item in _colorPalettes)
            {
                // The name match ignores case and culture. Two null names are treated as equal.
                if (string.Equals(item.Name, name, StringComparison.InvariantCultureIgnoreCase))
                {
                    palette = item;
                    break;
                }
            }

            return palette;
        }
        #endregion

        #region member variables
        private List<MyColorPalette> _colorPalettes;

        /// <summary>
        /// The unique ID of the default palette. If no default palette is
        /// selected, this value shall be Guid.Empty
        /// </summary>
        private Guid _defaultPalette = Guid.Empty;

        /// <summary>
        /// True - show the color names
        /// </summary>
        private bool _showColorName;

        #endregion

        #region IEnumerable<MyColorPalette> Members

        public IEnumerator<MyColorPalette> GetEnumerator()
        {
            // Iterates the live list, so adding or removing palettes during enumeration throws.
            foreach (MyColorPalette item in _colorPalettes)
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
