/*
 * Keeps the list of supported image files in the open project file's folder and finds the open
 * file's position in it, for first, previous, next and last navigation. UpdateFileList fills the
 * list and must run again after the project changes, because the position is found by searching
 * this cached list for the project's current path. Getters answer -1, an empty string or false
 * when there is no saved project or the list is empty.
 */
using System.Collections.Generic;
using System.IO;

using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// This class serves to compute the related folder/file.
    /// The related items affects the state of navigation-relative toolbar items.
    /// </summary>
    class CurrentFolderFiles
    {
        List<string> _files;
        ImageProjectManager _projectManager;

        public CurrentFolderFiles(ImageProjectManager projectManager)
        {
            _projectManager = projectManager;
            _files = new List<string>();
        }

        public int Count
        {
            get { return _files.Count; }
        }

        public int CurrentFileIndex
        {
            get
            {
                // Unsaved new files and the no-project state have no position.
                if (!_projectManager.HasProject || _projectManager.IsNewFile)
                {
                    return -1;
                }

                if (Count <= 0)
                {
                    return -1;
                }

                var file = _projectManager.FilePath;

                var index = -1;

                int i = 0;

                // Linear search with case-insensitive path comparison; the first match wins.
                foreach (var item in _files)
                {
                    if (string.Equals(item, file, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        index = i;
                        break;
                    }

                    i++;
                }

                return index;
            }
        }

        public string PreviousFile
        {
            get
            {
                // Example: with three files and the project at index 0, index becomes -1 and an
                // empty string is returned; with no position, -1 - 1 = -2 fails the same check.
                var index = CurrentFileIndex - 1;
                var file = string.Empty;
                if (IsIndexValid(index))
                {
                    file = _files[index];
                }

                return file;
            }
        }

        public string NextFile
        {
            get
            {
                // When CurrentFileIndex is -1 the index becomes 0, so the first file in the list
                // is returned whenever the list is not empty.
                var index = CurrentFileIndex + 1;
                var file = string.Empty;
                if (IsIndexValid(index))
                {
                    file = _files[index];
                }

                return file;
            }
        }

        public string FirstFile
        {
            get
            {
                var index = 0;
                var file = string.Empty;
                if (IsIndexValid(index))
                {
                    file = _files[index];
                }

                return file;
            }
        }

        public string LastFile
        {
            get
            {
                var index = Count - 1;
                var file = string.Empty;
                if (IsIndexValid(index))
                {
                    file = _files[index];
                }

                return file;
            }
        }

        public void Clear()
        {
            _files.Clear();
        }

        public void UpdateFileList()
        {
            // The list is cleared first, so any early return leaves it empty.
            Clear();

            if (!_projectManager.HasProject || _projectManager.IsNewFile)
            {
                return;
            }

            var folder = Path.GetDirectoryName(_projectManager.FilePath);
            if (string.IsNullOrWhiteSpace(folder))
            {
                return;
            }

            foreach (var file in UtilPath.SearchFilesInFolder(folder, UtilImageFileName.AllSupportedImageFileExtensions))
            {
                _files.Add(file);
            }
        }

        public void GetNavigationStatus(out bool hasFirstFile, out bool hasLastFile, out bool hasPreviousFile, out bool hasNextFile)
        {
            hasFirstFile = false;
            hasLastFile = false;
            hasPreviousFile = false;
            hasNextFile = false;

            var index = CurrentFileIndex;
            if (IsIndexValid(index))
            {
                // First and previous share one condition, as do last and next; e.g. with 4 files
                // at index 3, hasFirstFile and hasPreviousFile are true while hasLastFile and
                // hasNextFile are false.
                hasFirstFile = index > 0;
                hasLastFile = index < Count - 1;
                hasPreviousFile = index > 0;
                hasNextFile = index < Count - 1;
            }
        }

        private bool IsIndexValid(int index)
        {
            if (index < 0)
            {
                return false;
            }

            return index < Count;
        }
    }
}
