/*
 * Collects image files under a folder and all its subfolders, filtered by extension.
 * ConfigSettings sets the format and folder, and Search rebuilds the list. The results are then
 * read by index, through GetFile or by enumeration. Each folder's files come before those of its
 * subfolders, in the order the file system returns them.
 */
using minoTec.Interface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace minoTec.Domain
{
    internal class SourceImageFinder : IEnumerable<FileInfo>
    {
        private SourceImageFormat _format;
        private string _sourceFolder;
        private List<FileInfo> _files;

        public int Count
        {
            get { return _files.Count; }
        }

        public FileInfo this[int index]
        {
            get { return _files[index]; }
        }

        public SourceImageFinder()
        {
            // Until ConfigSettings runs, the format is All and the folder is null, so Search finds
            // nothing.
            _format = SourceImageFormat.All;
            _files = new List<FileInfo>();
        }

        public void ConfigSettings(SourceImageFormat format, string sourceFolder)
        {
            _format = format;
            _sourceFolder = sourceFolder;
        }

        public void Search()
        {
            // Results from a previous search are dropped first, so a missing folder leaves the
            // list empty.
            Clear();

            if (string.IsNullOrEmpty(_sourceFolder) || !Directory.Exists(_sourceFolder))
            {
                return;
            }

            DirectoryInfo dir = new DirectoryInfo(_sourceFolder);
            List<string> searchPatterns = ConstructFileSearchPattern();
            // Exceptions from GetFiles or GetDirectories, such as for a folder that cannot be
            // read, are not caught and leave Search.
            DeepSearchFilesInFolder(dir, searchPatterns, _files);
        }


        public void Clear()
        {
            _files.Clear();
        }

        public string GetFile(int index)
        {
            // Like the indexer, throws ArgumentOutOfRangeException for an index outside 0 to Count
            // - 1.
            return this[index].FullName;
        }

        /// <summary>
        /// Patterns are whole extensions with the leading dot, not wildcard patterns. Jpeg accepts
        /// both .jpg and .jpeg, while All and any other value accept all four.
        /// </summary>
        private List<string> ConstructFileSearchPattern()
        {
            List<string> patterns = new List<string>();

            switch (_format)
            {
                case SourceImageFormat.Bmp:
                    patterns.Add(".bmp");
                    break;
                case SourceImageFormat.Png:
                    patterns.Add(".png");
                    break;
                case SourceImageFormat.Jpeg:
                    patterns.Add(".jpg");
                    patterns.Add(".jpeg");
                    break;
                default:
                    patterns.Add(".bmp");
                    patterns.Add(".png");
                    patterns.Add(".jpg");
                    patterns.Add(".jpeg");
                    break;
            }
            return patterns;
        }

        private void SearchFilesInFolder(DirectoryInfo dir, List<string> searchPatterns, List<FileInfo> resultFiles)
        {
            if (dir == null || searchPatterns == null || resultFiles == null)
            {
                return;
            }

            FileInfo[] files = dir.GetFiles();
            int totalFile = files == null ? 0 : files.Length;

            int totalPatterns = searchPatterns == null ? 0 : searchPatterns.Count;

            for (int i = 0; i < totalFile; i++)
            {
                FileInfo fileInfo = files[i];
                // FileInfo.Extension includes the dot, so photo.JPG gives .JPG, which matches .jpg
                // because case is ignored. Files without an extension are skipped.
                string ext = fileInfo.Extension;
                if (string.IsNullOrEmpty(ext))
                {
                    continue;
                }

                // The patterns in each list are distinct, so a file matches at most one and is
                // added once.
                for (int j = 0; j < totalPatterns; j++)
                {
                    //比较后缀名的搜索值进行比较，如果相同，则添加
                    if (string.Compare(searchPatterns[j], ext, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        resultFiles.Add(fileInfo);
                    }
                }
            }

        }

        /// <summary>
        /// Recurses depth-first: this folder's files are added, then each subfolder is searched in
        /// full before the next.
        /// </summary>
        private void DeepSearchFilesInFolder(DirectoryInfo dir, List<string> searchPatterns, List<FileInfo> resultFiles)
        {
            SearchFilesInFolder(dir, searchPatterns, resultFiles);

            DirectoryInfo[] dirInfos = dir.GetDirectories();
            int totalDir = dirInfos == null ? 0 : dirInfos.Length;
            for (int i = 0; i < totalDir; i++)
            {
                DeepSearchFilesInFolder(dirInfos[i], searchPatterns, resultFiles);
            }
        }

        #region IEnumerable<FileInfo> Members

        public IEnumerator<FileInfo> GetEnumerator()
        {
            foreach (FileInfo file in _files)
            {
                yield return file;
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

    }
}
