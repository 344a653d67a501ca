/*
 * Contract for an enumerable list of style items that is read by index and supports add, delete,
 * clear and copying in or out.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    public interface IStyleItemCollection : IEnumerable<StyleItem>
    {
        int Count { get; }
        StyleItem this[int index] { get; }
        void Clear();
        void AddItem(StyleItem item);
        bool DeleteItem(int index);
        void UpdateWithDataReference(List<StyleItem> items);
        void CopyFrom(IStyleItemCollection data);
        void CopyTo(List<StyleItem> vItems);
    }
}
