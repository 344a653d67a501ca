/*
 * Enumerable history of font names with a MaxCount property. Fonts are added, removed with a bool
 * result, or listed.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    public interface IHistoryFontManager : IEnumerable<string>
    {
        int Count { get; }
        int MaxCount { get; }

        void AddFontToHistory(string font);
        bool RemoveFontFromHistory(string font);

        List<string> GetHistoryFonts();
    }
}
