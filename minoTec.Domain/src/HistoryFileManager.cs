/*
 * Manages the recent-files list stored in AppSettings.RecentFiles, where the newest path is kept
 * at the end. HistoryFileManager adds, removes and clears paths there. GetHistoryFiles reads the
 * list backwards and wraps each path in a HistoryFileItem whose display text starts with its
 * 1-based rank.
 */
using System.Collections.Generic;
using System.IO;

using minoTec.Interface;

namespace minoTec.Domain
{
    public class HistoryFileItem
    {
        // **member variable
        private string _filePath;
        private string _displayName;

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public HistoryFileItem()
        {
            _filePath = "";
            _displayName = "";
        }

        public HistoryFileItem(string filePath, string displayName)
        {
            _filePath = filePath;
            _displayName = displayName;
        }

        /// <summary>
        /// The display text is the index, a space and the path; index 1 with path C:\a.txt gives "1
        /// C:\a.txt".
        /// </summary>
        public void SetValue(string filePath, int index)
        {
            _filePath = filePath;
            _displayName = string.Format("{0} {1}", index, filePath);
        }

        /// <summary>
        /// Returns the numbered display text rather than the bare path.
        /// </summary>
        public override string ToString()
        {
            return _displayName;
        }
    }

    class HistoryFileManager : IHistoryFileManager
    {
        // **member variable
        AppEnvironment _appEnv;

        public int Count
        {
            get { return _appEnv.AppSettings.RecentFiles.Count; }
        }

        public int MaxCount
        {
            get { return _maxItemCount; }
        }

        /// <summary>
        /// Reported through MaxCount; none of the methods here trim the list to it.
        /// </summary>
        int _maxItemCount = 10;

        #region Public methods

        public HistoryFileManager(AppEnvironment appEnv)
        {
            _appEnv = appEnv;
        }

        public void AddFileToHistory(string file)
        {
            // 기존의 리스트 안에 있는 항목 중에 새로운 파일과 같은 이름의 항목이 있으면 지운다.
            // 맨 뒤에 추가
            if (File.Exists(file))
            {
                // Runs only for paths that exist on disk; any other path leaves the history
                // unchanged.
                _appEnv.AppSettings.RecentFiles.RemoveItem(file);
                _appEnv.AppSettings.RecentFiles.AddItem(file);
            }
        }

        public bool RemoveFileFromHistory(string file)
        {
            return _appEnv.AppSettings.RecentFiles.RemoveItem(file);
        }

        public List<HistoryFileItem> GetHistoryFiles()
        {
            List<HistoryFileItem> recentFiles = new List<HistoryFileItem>();

            int recentCount = _appEnv.AppSettings.RecentFiles.Count;
            // Walks from the last stored entry to the first, so the newest path gets rank 1.
            // Example: stored a, b, c gives "1 c", "2 b", "3 a".
            for (int i = recentCount - 1; i >= 0; i--)
            {
                HistoryFileItem item = new HistoryFileItem();

                string file = _appEnv.AppSettings.RecentFiles.GetItem(i);

                item.SetValue(file, recentCount - i);
                recentFiles.Add(item);
            }

            return recentFiles;
        }

        public void ClearItems()
        {
            _appEnv.AppSettings.RecentFiles.Clear();
        }

        #endregion
    }
}
