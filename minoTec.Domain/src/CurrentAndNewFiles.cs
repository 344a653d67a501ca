/*
 * Holds a current and a new file path together with the image type detected for each, so the two
 * can be compared.
 */
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// This class presents the current file and the new file
    /// </summary>
    class CurrentAndNewFiles
    {
        string _currentFile;
        string _newFile;
        ImageType _currentImageType;
        ImageType _newImageType;

        public string CurrentFile
        {
            get { return _currentFile; }
            // Setting a path recomputes its image type right away, so the type properties always
            // match the last path assigned.
            set
            {
                _currentFile = value;
                _currentImageType = UtilAppImage.GetImageType(_currentFile);
            }
        }

        public string NewFile
        {
            get { return _newFile; }
            set
            {
                _newFile = value;
                _newImageType = UtilAppImage.GetImageType(_newFile);
            }
        }

        public ImageType CurrentImageType
        {
            get { return _currentImageType; }
        }

        public ImageType NewImageType
        {
            get { return _newImageType; }
        }

        public bool IsSameFile
        {
            // Case is ignored in this comparison, using the invariant culture.
            get { return UtilString.EqualsByRemovingSpaces(_currentFile, _newFile, System.StringComparison.InvariantCultureIgnoreCase); }
        }

        public bool IsCurrentFileIPDX
        {
            // The IPDX checks read the type detected when the path was assigned.
            get { return _currentImageType == ImageType.Ipdx; }
        }

        public bool IsNewFileIPDX
        {
            get { return _newImageType == ImageType.Ipdx; }
        } 

    }
}
