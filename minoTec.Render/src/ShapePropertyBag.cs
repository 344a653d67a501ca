/*
 * Keeps an ordered list of typed shape property entries. AddProperty always appends, GetProperty
 * returns the data of the first matching entry, and enumeration yields entries in insertion order.
 */
using System.Collections.Generic;

namespace minoTec.Render
{
    public class ShapePropertyBag : IEnumerable<ShapeDataItem>
    {
        #region methods
        public ShapePropertyBag()
        {
            // The list is created here, so it is never null.
            _vItems = new List<ShapeDataItem>();
        }

        //FIS: Render03_2
        public void AddProperty(ShapePropertyType type, object property)
        {
            // Duplicates of a type are kept, but lookups see only the earliest one.
            ShapeDataItem item = new ShapeDataItem(type, property);
            _vItems.Add(item);
        }

        //FIS:RenderFactory07
        public object GetProperty(ShapePropertyType type)
        {
            // Stays null when no entry of the type exists.
            object res = null;
            foreach (ShapeDataItem item in _vItems)
            {
                // Null items are skipped.
                if (item != null && item.PropertyType == type)
                {
                    res = item.Data;
                    break;
                }
            }
            return res;
        }
        #endregion

        #region IEnumerable members
        public IEnumerator<ShapeDataItem> GetEnumerator()
        {
            foreach(ShapeDataItem item in _vItems)
            {
                yield return item;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
        
        #region members
        private List<ShapeDataItem> _vItems;
        #endregion

        #region inner class
        #endregion
    }
}
