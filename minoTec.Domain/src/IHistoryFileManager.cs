/*
 * Recent-file history contract: a count and a maximum, adding or removing a path, and reading
 * HistoryFileItem entries.
 */
using System.Collections.Generic;


namespace minoTec.Domain
{
    public interface IHistoryFileManager
    {
        int Count { get; }

        int MaxCount { get; }
        void AddFileToHistory(string file);

        bool RemoveFileFromHistory(string file);

        List<HistoryFileItem> GetHistoryFiles();
    }
}
