using System.Collections.Generic;
using System.IO;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Collects the application's image files under a folder.
    /// </summary>
    internal class FindInFolderController
    {
        private List<string> _files;

        /// <summary>
        /// Counts _files, which FindAvailableFiles never fills, so it reflects only what was added
        /// elsewhere.
        /// </summary>
        public int TotalFiles
        {
            get { return _files.Count; }
        }

        public FindInFolderController()
        {
            _files = new List<string>();
        }

        public List<string> FindAvailableFiles(string folder)
        {
            // find all image files (including data files) recursively
            List<FileInfo> existingFiles = UtilPath.DeepSearchFilesInFolder(folder, UtilImageFileName.AllSupportedImageFileExtensions);

            List<string> files = new List<string>();

            // NOTE: both IPDX file and DATA file need to be processed.
            foreach (FileInfo fi in existingFiles)
            {
                string file = fi.FullName;
                // A file is kept if it is an IPDX image or has a data file beside it. Each file
                // appears once, even if both tests pass.
                if (UtilAppImage.IsIPDXImage(file) || UtilAppImage.HasDataFile(file))
                {
                    files.Add(file);
                }
            }

            return files;
        }
    }
}
