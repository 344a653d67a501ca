using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Data structure for stroing .ipdx file data
    /// </summary>
    public class IPDXFileInfo
    {
        /// <summary>
        /// The file version
        /// </summary>
        private string _version = IPDXFileInfo.CurrentVersion;
        /// <summary>
        /// A flag that indicates if there is a background image file
        /// </summary>
        private bool _hasImageFile;
        /// <summary>
        /// Image width in pixels
        /// </summary>
        private int _imageWidth;
        /// <summary>
        /// Image height in pixels
        /// </summary>
        private int _imageHeight;
        /// <summary>
        /// The background color of the image
        /// </summary>
        private SimpleColor _imageBackgroundColor;
        /// <summary>
        /// Background image file name
        /// </summary>
        private OriginalFileInfo _imageFileInfo;

        /// <summary>
        /// The current file version
        /// </summary>
        public const string CurrentVersion = "1.0";

        /// <summary>
        /// Gets/sets the file version string
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Gets/sets if there is a background image file
        /// </summary>
        public bool HasImageFile
        {
            get { return _hasImageFile; }
            set { _hasImageFile = value; }
        }

        /// <summary>
        /// Gets/sets the background image file
        /// </summary>
        public OriginalFileInfo ImageFileInfo
        {
            get { return _imageFileInfo; }
            set { _imageFileInfo = value; }
        }

        /// <summary>
        /// Gets/sets the image width in pixels
        /// </summary>
        public int ImageWidth
        {
            get { return _imageWidth; }
            set
            {
                _imageWidth = value;
                // Negative sizes are stored as 0; zero is allowed here, unlike the pixel sizes in
                // ImageResizeSettings.
                if (_imageWidth < 0)
                {
                    _imageWidth = 0;
                }
            }
        }

        /// <summary>
        /// Gets/sets the image height in pixels
        /// </summary>
        public int ImageHeight
        {
            get { return _imageHeight; }
            set
            {
                _imageHeight = value;
                if (_imageHeight < 0)
                {
                    _imageHeight = 0;
                }
            }
        }

        /// <summary>
        /// Gets/sets the background color of the image
        /// </summary>
        public SimpleColor ImageBackgroundColor
        {
            get { return _imageBackgroundColor; }
            set { _imageBackgroundColor = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IPDXFileInfo()
        {
            _hasImageFile = false;
            _imageWidth = 0;
            _imageHeight = 0;
            _imageFileInfo = new OriginalFileInfo();
            _imageBackgroundColor = new SimpleColor(SimpleColor.Transparent);
        }

        /// <summary>
        /// Copies from another object
        /// </summary>
        /// <param name="data">The object to copy from</param>
        public void CopyFrom(IPDXFileInfo data)
        {
            // Version is not copied, so this object keeps its own version string.
            if (data != null)
            {
                HasImageFile = data.HasImageFile;
                ImageWidth = data.ImageWidth;
                ImageHeight = data.ImageHeight;
                // The file info and background colour are copied into the instances this object
                // already holds; their references are not replaced.
                this.ImageFileInfo.CopyFrom(data.ImageFileInfo);
                ImageBackgroundColor.CopyFrom(data.ImageBackgroundColor);
            }
        }

        /// <summary>
        /// Clears all data
        /// </summary>
        public void Clear()
        {
            _hasImageFile = false;
            _imageWidth = 0;
            _imageHeight = 0;
            _imageFileInfo.Clear();
            // Clear sets the colour through SetColor with a first argument of 0, while the
            // constructor builds it from SimpleColor.Transparent.
            _imageBackgroundColor.SetColor(0, 255, 255, 255);
        }
    }
}
