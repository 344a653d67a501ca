/*
 * Models an ordered list of color replacement rules, each mapping an original color to a new one,
 * together with a color matching tolerance. ColorReplacementItem owns its two SimpleColor objects
 * and copies colors into them. ColorReplacementSettings keeps the item list and passes the
 * tolerance through a range call with the MinTolerance and MaxTolerance constants. It also offers
 * copying, resetting, editing by index and a position-by-position comparison of two settings
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace minoTec.Interface
{
    /// <summary>
    /// Replace some specified colors by new colors
    /// </summary>
    public class ColorReplacementItem
    {
        #region constructors
        /// <summary>
        /// The default item holds two newly constructed colors, so CopyFrom can copy into them at
        /// once.
        /// </summary>
        public ColorReplacementItem()
        {
            OriginalColor = new SimpleColor();
            NewColor = new SimpleColor();
        }

        /// <summary>
        /// Fresh color objects are allocated before copying, so the new item shares no SimpleColor
        /// with the source; a null source keeps the default-constructed colors.
        /// </summary>
        public ColorReplacementItem(ColorReplacementItem item)
        {
            OriginalColor = new SimpleColor();
            NewColor = new SimpleColor();
            if (item != null)
            {
                OriginalColor.CopyFrom(item.OriginalColor);
                NewColor.CopyFrom(item.NewColor);
            }
        }
        #endregion

        public void CopyFrom(ColorReplacementItem data)
        {
            if (data != null)
            {
                OriginalColor.CopyFrom(data.OriginalColor);
                NewColor.CopyFrom(data.NewColor);
            }
        }

        /// <summary>
        /// Builds a rule that maps black to white.
        /// </summary>
        public static ColorReplacementItem ConstructDefaultReplacement()
        {
            ColorReplacementItem result = new ColorReplacementItem();
            result.OriginalColor.SetBaseColor(System.Drawing.Color.Black);
            result.NewColor.SetBaseColor(System.Drawing.Color.White);
            return result;
        }

        #region properties
        /// <summary>
        /// The original color to be replaced
        /// </summary>
        public SimpleColor OriginalColor
        {
            get;
            set;
        }

        /// <summary>
        /// Replace the original color by the color specified by NewColor
        /// </summary>
        public SimpleColor NewColor
        {
            get;
            set;
        }
        #endregion
    }

    public class ColorReplacementSettings
    {
        #region properties
        /// <summary>
        /// Returns the live list, so callers that add or remove items through it change this object
        /// directly.
        /// </summary>
        public List<ColorReplacementItem> Items
        {
            get
            {
                return _items;
            }
        }

        public int ColorMatchingTolerance
        {
            get
            {
                return _colorMatchingTolerance;
            }
            // The value is stored first, then handed by reference to the range call with
            // MinTolerance and MaxTolerance as bounds.
            set
            {
                _colorMatchingTolerance = value;
                UtilValueRange.ClampInt(ref _colorMatchingTolerance, MinTolerance, MaxTolerance);
            }
        }

        public bool HasData
        {
            get { return _items.Count > 0; }
        }

        public int Count
        {
            get { return _items.Count; }
        }
        #endregion

        #region constructors
        public ColorReplacementSettings()
        {
            _items = new List<ColorReplacementItem>();
        }

        public ColorReplacementSettings(ColorReplacementSettings data)
        {
            _items = new List<ColorReplacementItem>();
            CopyFrom(data);
        }
        #endregion

        #region public methods

        /// <summary>
        /// A null source changes nothing. The tolerance goes through its property so the bounds
        /// apply again. Each item is rebuilt with the copy constructor, so no item or color object
        /// is shared with the source.
        /// </summary>
        public void CopyFrom(ColorReplacementSettings data)
        {
            if (data==null)
            {
                return;
            }

            this.ColorMatchingTolerance = data.ColorMatchingTolerance;
            this._items.Clear();
            foreach (ColorReplacementItem item in data.Items)
            {
                ColorReplacementItem item2 = new ColorReplacementItem(item);
                this._items.Add(item2);
            }
        }

        /// <summary>
        /// Reset to no color replacement items
        /// </summary>
        public void Reset()
        {
            // Unlike ClearAll, Reset also puts the tolerance back to 10.
            _colorMatchingTolerance = DefaultTolerance;
            _items.Clear();
        }

        /// <summary>
        /// Delete all color replacement items
        /// </summary>
        public void ClearAll()
        {
            _items.Clear();
        }

        /// <summary>
        /// Stores the given object itself rather than a copy; only null is refused, with false.
        /// </summary>
        public bool Add(ColorReplacementItem item)
        {
            bool fRet = false;
            if (item != null)
            {
                _items.Add(item);
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// Copies both colors into a new item, so later changes to the arguments do not affect it;
        /// this overload returns true.
        /// </summary>
        public bool Add(SimpleColor originalColor, SimpleColor newColor)
        {
            ColorReplacementItem item = new ColorReplacementItem();
            item.OriginalColor.CopyFrom(originalColor);
            item.NewColor.CopyFrom(newColor);
            _items.Add(item);
            return true;
        }

        /// <summary>
        /// Valid indexes run from 0 to Count - 1; with three items, index 3 returns false and
        /// removes nothing.
        /// </summary>
        public bool DeleteItem(int index)
        {
            bool fRet = false;
            if (IsIndexValid(index))
            {
                _items.RemoveAt(index);
                fRet = true;
            }

            return fRet;
        }

        private bool IsIndexValid(int index)
        {
            if ((index>=0)
                && (index<Count))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Compare if the 2 ColorReplacementSettings object have the same data
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <returns></returns>
        static public bool Equals(ColorReplacementSettings obj1, ColorReplacementSettings obj2)
        {
            // Two nulls are equal and exactly one null is not; the same reference short-circuits
            // to true.
            if (obj1 == null)
            {
                return (obj2 == null);
            }

            if (obj2 == null)
            {
                return (obj1 == null);
            }

            if (obj1 == obj2)
            {
                return true;
            }

            // compare color matching tolerance
            if (obj1.ColorMatchingTolerance != obj2.ColorMatchingTolerance)
            {
                return false;
            }

            // compare how many replacement items
            if (obj1.Count != obj2.Count)
            {
                // Equal counts are what let the loop below index both lists with the same i.
                return false;
            }

            // compare the settings of the replacement settings
            for (int i = 0; i < obj1.Count; i++)
            {
                // Items are paired by position, so the same rules in a different order compare
                // unequal.
                SimpleColor cr1 = obj1.Items[i].OriginalColor;
                SimpleColor cr2 = obj2.Items[i].OriginalColor;
                if ((cr1 == null && cr2 != null)
                    || (cr1 != null && cr2 == null)
                    || (!cr1.Equals(cr2)))
                {
                    return false;
                }

                SimpleColor newCr1 = obj1.Items[i].NewColor;
                SimpleColor newCr2 = obj2.Items[i].NewColor;
                if ((newCr1 == null && newCr2 != null)
                    || (cr1 != null && newCr2 == null)
                    || (!newCr1.Equals(newCr2)))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region member variables

        private List<ColorReplacementItem> _items;

        /// <summary>
        /// A new settings object starts at DefaultTolerance through the field initializer of
        /// _colorMatchingTolerance.
        /// </summary>
        public const int DefaultTolerance = 10;
        public const int MinTolerance = 0;
        public const int MaxTolerance = 50;
        private int _colorMatchingTolerance = DefaultTolerance;

        #endregion
    }
}
