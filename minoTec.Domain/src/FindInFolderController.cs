using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Collects the application's image files under a folder and tells which of them hold a text.
    /// </summary>
    internal class FindInFolderController
    {
        private List<string> _files;

        /// <summary>
        /// Counts the files that the last FindAvailableFiles found.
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

            _files = files;
            return files;
        }

        /// <summary>
        /// Reads the file's shapes as the program opens it (an IPDX package's drawing data, or the
        /// data file beside an image) and tells whether the text of one of them holds the pattern.
        /// </summary>
        public bool FileHoldsText(string file, Regex pattern)
        {
            var docControl = new DocumentControl(new NumberStampSettings(), new LetterStampSettings(), new VisibilitySettings());
            string errMsg;
            if (UtilAppImage.IsIPDXImage(file))
            {
                IPDXPersister.Load(file, out Bitmap bitmap, out Stream stream, out IPDXFileInfo info, out XmlDocument xmlData);
                bitmap?.Dispose();
                stream?.Dispose();
                docControl.UpdateWithXmlData(xmlData, out errMsg);
            }
            else
            {
                docControl.LoadDocumentWithImageFile(file, out errMsg);
            }

            foreach (Layer layer in docControl.Document.Layers)
            {
                foreach (IShape shape in layer.Shapes)
                {
                    if (FindReplaceController.ShapeHoldsText(shape, pattern))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
