using System;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Settings for a new blank image: its size, background, the folder new files go to, the
    /// format of their names and the page-based size the user last entered.
    /// </summary>
    public class NewImageSettings
    {
        #region private members

        private int _imageWidth;
        private int _imageHeight;
        private string _defaultFolder;
        private SimpleColor _backgroundColor = new SimpleColor(255, 255, 255);
        private ImageFileNameFormat _fileNameFormat = new ImageFileNameFormat();
        private AdvancedImageSizeSettings _advancedSizeSettings = new AdvancedImageSizeSettings();

        #endregion

        #region properties

        /// <summary>
        /// Width of the new image, in pixels.
        /// </summary>
        public int ImageWidth
        {
            get { return _imageWidth; }
            set { _imageWidth = value; }
        }

        /// <summary>
        /// Height of the new image, in pixels.
        /// </summary>
        public int ImageHeight
        {
            get { return _imageHeight; }
            set { _imageHeight = value; }
        }

        /// <summary>
        /// The folder new image files are named into; empty when none is chosen.
        /// </summary>
        public string DefaultFolder
        {
            get { return _defaultFolder; }
            set { _defaultFolder = value; }
        }

        /// <summary>
        /// Background of the new image; an alpha of zero makes it transparent.
        /// </summary>
        public SimpleColor BackgroundColor
        {
            get { return _backgroundColor; }
        }

        /// <summary>
        /// Whether the background is transparent (its alpha is zero).
        /// </summary>
        public bool IsTransparentBackground
        {
            get { return _backgroundColor.Alpha == 0; }
        }

        public ImageFileNameFormat FileNameFormat
        {
            get { return _fileNameFormat; }
        }

        public AdvancedImageSizeSettings AdvancedSizeSettings
        {
            get { return _advancedSizeSettings; }
        }

        #endregion

        #region constructors

        public NewImageSettings()
        {
            Reset();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Copies every value of another settings object into this one.
        /// </summary>
        public void CopyFrom(NewImageSettings data)
        {
            if (data == null)
            {
                return;
            }

            _imageWidth = data.ImageWidth;
            _imageHeight = data.ImageHeight;
            _defaultFolder = data.DefaultFolder;
            _backgroundColor.CopyFrom(data.BackgroundColor);
            _fileNameFormat.CopyFrom(data.FileNameFormat);
            _advancedSizeSettings.CopyFrom(data.AdvancedSizeSettings);
        }

        /// <summary>
        /// Back to the defaults the settings file reader uses: a white 640 x 480 image and no folder.
        /// </summary>
        public void Reset()
        {
            _imageWidth = Constants.DefaultNewImageWidth;
            _imageHeight = Constants.DefaultNewImageHeight;
            _defaultFolder = string.Empty;
            _backgroundColor.CopyFrom(SimpleColor.White);
            _fileNameFormat.Reset();
            _advancedSizeSettings.Reset();
        }

        #endregion
    }
}
