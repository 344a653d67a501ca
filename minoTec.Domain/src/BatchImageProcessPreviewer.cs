/*
 * Lets a user step through the source images of a batch task one at a time in a picture box.
 * SearchSourceFiles collects the matching files and sets the cursor to the first one, or to -1
 * when none match. PreviewNext and PreviewPrevious move the cursor and reload. LoadImageFile shows
 * the file at the cursor, or clears the box when the cursor is out of range. Subclasses override
 * LoadImageToPicBox to show a processed version instead of the raw file.
 */
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class BatchImageProcessPreviewer
    {
        /// <summary>
        /// 源图像文件索引器
        /// </summary>
        protected SourceImageFinder _sourceImageFinder;

        /// <summary>
        /// 图像内容预览容器
        /// </summary>
        protected IPicBox _picBox;

        /// <summary>
        /// 当前预览的图像文件在索引器中的索引号码
        /// </summary>
        protected int _currentIndex = -1;

        protected string _currentImageFile = string.Empty;

        /// <summary>
        /// With 3 files, index 0 or 1 has a next image and index 2 does not. Index -1 never has
        /// one.
        /// </summary>
        public bool HasNextImage
        {
            get
            {
                if (_currentIndex >= 0)
                {
                    return _currentIndex < Count - 1;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool HasPreviousImage
        {
            get
            {
                // Any index above 0 has a previous image as long as the finder holds files.
                if (_currentIndex > 0)
                {
                    return Count > 0;
                }
                else
                {
                    return false;
                }
            }
        }

        public int Count
        {
            get { return _sourceImageFinder.Count; }
        }

        public BatchImageProcessPreviewer(IPicBox picBox)
        {
            _sourceImageFinder = new SourceImageFinder();
            _picBox = picBox;
        }

        public void SearchSourceFiles(SourceImageFormat format, string sourceFolder)
        {
            _sourceImageFinder.ConfigSettings(format, sourceFolder);
            _sourceImageFinder.Search();
            if(_sourceImageFinder.Count > 0)
            {
                _currentIndex = 0;
            }
            else
            {
                _currentIndex = -1;
            }
        }

        /// <summary>
        /// Only the found files are cleared. The cursor and _currentImageFile keep their values
        /// until the next search or load.
        /// </summary>
        public void Clear()
        {
            _sourceImageFinder.Clear();
        }

        public virtual void LoadImageFile()
        {
            if(IsIndexValid(_currentIndex))
            {
                // _currentImageFile keeps the path of the last image shown. It is not reset when
                // the box is cleared.
                _currentImageFile = _sourceImageFinder.GetFile(_currentIndex);
                LoadImageToPicBox(_currentImageFile);
            }
            else
            {
                _picBox.Clear();
            }
        }

        public void PreviewNext()
        {
            _currentIndex++;
            LoadImageFile();
        }

        public void PreviewPrevious()
        {
            _currentIndex--;
            LoadImageFile();
        }

        protected virtual void LoadImageToPicBox(string file)
        {
            UtilPicBox.LoadImage(_picBox, file);
        }

        private bool IsIndexValid(int index)
        {
            if (index >= 0)
            {
                return index < Count;
            }
            else
            {
                return false;
            }
        }
    }
}
