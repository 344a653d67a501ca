/*
 * Holds an ordered list of special character symbols plus a flag saying whether names are shown as
 * hints. The list is exposed by the indexer, by `Items`, by `GetItems` and by enumeration, all
 * over the same internal list. `CopyFrom` and `SetValue` copy each item into a new object.
 * `AppendItems` and `InitWithSystemSpecialCharSymbols` store the given item references directly.
 */
using System.Collections;
using System.Collections.Generic;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// 特殊符号的设置参数
    /// </summary>
    public class SpecialCharSymbolSettings
        : ISpecialCharSymbolSettings, IEnumerable<SpecialCharSymbol>
    {
        /// <summary>
        /// Created in the constructor. `Items` and `GetItems` hand out this list itself, so callers
        /// can change it directly.
        /// </summary>
        private List<SpecialCharSymbol> _vItems;
        private bool _showNameAsHint;

        // 数目：
        public int Count
        {
            get { return _vItems.Count; }
        }
        // 下标器
        public SpecialCharSymbol this[int index]
        {
            // An out-of-range index throws from `List`, unlike `DeleteItem` and `SwitchItems`,
            // which return false.
            get { return _vItems[index]; }
            set { _vItems[index] = value; }
        }

        public List<SpecialCharSymbol> Items
        {
            get { return _vItems; }
            set { _vItems = value; }
        }

        public bool ShowNameAsHint
        {
            get { return _showNameAsHint; }
            set { _showNameAsHint = value; }
        }

        public SpecialCharSymbolSettings()
        {
            _vItems = new List<SpecialCharSymbol>();
        }

        public void AddItem(SpecialCharSymbol item)
        {
            _vItems.Add(item);
        }

        public bool DeleteItem(int index)
        {
            bool result = false;

            if (IsIndexValid(index))
            {
                _vItems.RemoveAt(index);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Uses `string.Compare` with the current culture and case-sensitive matching. Returns the
        /// first match or -1.
        /// </summary>
        public int FindByName(string name)
        {
            int index = 0;
            foreach (SpecialCharSymbol item in _vItems)
            {
                // 注意：下面如果使用了StringComparison.CurrentCultureIgnoreCase，则"a4"和"A4"会被认为是同一种名称
                if (string.Compare(item.Name, name) == 0)
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        public void CopyFrom(ISpecialCharSymbolSettings data)
        {
            // A null source leaves this object unchanged.
            if (data == null) { return; }
            _vItems.Clear();
            // The source must also implement `IEnumerable<SpecialCharSymbol>`; otherwise the cast
            // throws `InvalidCastException`, after the list has already been cleared.
            foreach (SpecialCharSymbol value in (IEnumerable<SpecialCharSymbol>)data)
            {
                SpecialCharSymbol item = null;
                // Null entries are kept as null so the positions stay the same. Other entries are
                // copied, so nothing is shared with the source.
                if (value != null)
                {
                    item = new SpecialCharSymbol();
                    item.CopyFrom(value);
                }

                _vItems.Add(item);
            }

            _showNameAsHint = data.ShowNameAsHint;
        }

        public void Clear()
        {
            _vItems.Clear();
        }

        /// <summary>
        /// Clears first, so a null argument leaves the list empty. `ShowNameAsHint` is not touched.
        /// </summary>
        public void SetValue(List<SpecialCharSymbol> vItems)
        {
            _vItems.Clear();
            if (vItems == null) { return; }
            foreach (var value in vItems)
            {
                var item = new SpecialCharSymbol();
                item.CopyFrom(value);
                _vItems.Add(item);
            }
        }

        public bool SwitchItems(int index0, int index1)
        {
            bool result = false;

            // Equal valid indexes are accepted and return true without changing anything.
            if (IsIndexValid(index0) && IsIndexValid(index1))
            {
                SpecialCharSymbol temp = _vItems[index0];
                _vItems[index0] = _vItems[index1];
                _vItems[index1] = temp;

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Yields from the live list, so changing the list during enumeration makes the `List`
        /// enumerator throw.
        /// </summary>
        public IEnumerator<SpecialCharSymbol> GetEnumerator()
        {
            foreach (SpecialCharSymbol item in _vItems)
            {
                yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Adds the given references, not copies, so later edits to those items show here too.
        /// </summary>
        public void AppendItems(List<SpecialCharSymbol> vItems)
        {
            if (vItems == null) { return; }
            foreach (var value in vItems)
            {
                _vItems.Add(value);
            }
        }
        public List<SpecialCharSymbol> GetItems()
        {
            return _vItems;
        }

        /// <summary>
        /// Replaces the contents with the items returned by `SystemSpecialCharSymbols`, stored by
        /// reference. `ShowNameAsHint` keeps its value.
        /// </summary>
        public void InitWithSystemSpecialCharSymbols()
        {
            List<SpecialCharSymbol> systemChars = SystemSpecialCharSymbols.GetSystemSpecialCharSymbols();

            _vItems.Clear();
            foreach (SpecialCharSymbol item in systemChars)
            {
                _vItems.Add(item);
            }
        }
        private bool IsIndexValid(int index)
        {
            if (index < 0) { return false; }
            if (index >= Count) { return false; }

            return true;
        }
    }
}
