/*
 * Models a color palette: a GUID, a name, a type, and an ordered list of swatch groups that can
 * each be enumerated. Lookups check the group index first and then the color index inside that
 * group. An invalid pair gives false or null rather than an exception. CopyFrom builds new
 * ColorSwatchGroup objects, so the copy does not share groups with its source. GroupCount and the
 * lookups need SwatchGroups to be non-null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a set of colors where the user can pick one of them.
    /// </summary>
    public class MyColorPalette : System.Collections.Generic.IEnumerable<ColorSwatchGroup>
    {
        /// <summary>
        /// Every constructor sets this to a fresh or parsed GUID. Clear leaves it unchanged.
        /// </summary>
        private Guid _id;
        private string _name;
        private List<ColorSwatchGroup> _swatchGroups;
        private ColorPaletteType _type;

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<ColorSwatchGroup> SwatchGroups
        {
            get { return _swatchGroups; }
            set { _swatchGroups = value; }
        }

        public ColorPaletteType PaletteType
        {
            get { return _type; }
            set { _type = value; }
        }

        public int GroupCount => _swatchGroups.Count;

        public MyColorPalette()
        {
            _id = Guid.NewGuid();
            _name = string.Empty;
            _type = ColorPaletteType.Custom;
            _swatchGroups = new List<ColorSwatchGroup>();
        }

        public MyColorPalette(string name, ColorPaletteType type)
        {
            _id = Guid.NewGuid();
            _name = name;
            _type = type;
            _swatchGroups = new List<ColorSwatchGroup>();
        }

        /// <summary>
        /// If the text does not parse, for example null or "abc", a new GUID is generated instead.
        /// </summary>
        public MyColorPalette(string name, string id, ColorPaletteType type)
        {
            if (!Guid.TryParse(id, out _id))
            {
                _id = Guid.NewGuid();
            }
            _name = name;
            _type = type;
            _swatchGroups = new List<ColorSwatchGroup>();
        }

        public void CopyFrom(MyColorPalette data)
        {
            if (data == null)
            {
                return;
            }
            // The existing groups are removed first, so copying replaces the content instead of
            // appending to it.
            Clear();
            this.Id = data.Id;
            this.Name = data.Name;
            this.PaletteType = data.PaletteType;
            // Each source group is copied into a new group.
            foreach (var g in data)
            {
                var newG = new ColorSwatchGroup();
                newG.CopyFrom(g);
                _swatchGroups.Add(newG);
            }
        }

        /// <summary>
        /// Only the name, groups and type are reset, so the palette keeps its Id.
        /// </summary>
        public void Clear()
        {
            _name = string.Empty;
            _swatchGroups.Clear();
            _type = ColorPaletteType.Custom;
        }

        public void AddSwatchGroup(ColorSwatchGroup group)
        {
            if (group != null)
            {
                _swatchGroups.Add(group);
            }
        }

        /// <summary>
        /// For example, with two groups where group 1 holds 5 colors: (1,4) is true, (1,5) is
        /// false, and (2,0) is false because group 2 does not exist.
        /// </summary>
        public bool IsValidSwatch(int groupIndex, int colorIndex)
        {
            if (IsGroupIndexValid(groupIndex) == false)
            {
                return false;
            }
            if (colorIndex < 0 || colorIndex >= _swatchGroups[groupIndex].Count)
            {
                return false;
            }
            return true;
        }

        public bool IsGroupIndexValid(int groupIndex)
        {
            if (groupIndex < 0 || groupIndex >= GroupCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null unless both the group index and the color index within that group are
        /// valid.
        /// </summary>
        public ColorSwatch GetColorSwatch(int groupIndex, int colorSwatchIndex)
        {
            ColorSwatch swatch = null;
            if (IsGroupIndexValid(groupIndex))
            {
                ColorSwatchGroup group = _swatchGroups[groupIndex];
                if (group.IsIndexValid(colorSwatchIndex))
                {
                    swatch = group.Colors[colorSwatchIndex];
                }
            }
            return swatch;
        }

        /// <summary>
        /// Enumerates the live list, so adding or removing groups during a foreach makes List throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<ColorSwatchGroup> GetEnumerator()
        {
            foreach (var g in _swatchGroups)
            {
                yield return g;
            }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
