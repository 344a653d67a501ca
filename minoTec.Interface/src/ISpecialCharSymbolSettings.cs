/*
 * Contract for an editable, indexable, enumerable list of special character symbols with lookup by
 * name, reordering and copying, plus a flag for whether a symbol's name is shown as a hint.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    public interface ISpecialCharSymbolSettings : IEnumerable<SpecialCharSymbol>
    {
        int Count { get; }

        SpecialCharSymbol this[int index] { get; set; }
        List<SpecialCharSymbol> Items { get; set; }
        bool ShowNameAsHint { get; set; }
        void Clear();
        void AddItem(SpecialCharSymbol item);
        void SetValue(List<SpecialCharSymbol> vItems);
        bool DeleteItem(int index);
        int FindByName(string name);
        bool SwitchItems(int index0, int index1);

        void CopyFrom(ISpecialCharSymbolSettings data);
        
    }
}
