/*************************************************************************
 * This file contains the implementation of the the class
 * ExportImageSettings
 * ***********************************************************************/
namespace minoTec.Interface
{
    /// <summary>
    /// Holds how an image is exported: JPEG quality, resize mode with a zoom percentage or pixel
    /// size, target file name, and image type. The constructor and Clear load the same defaults,
    /// CopyFrom copies every value through the setters, and Equals compares all seven.
    /// </summary>
    public class ExportImageSettings
    {
        int _jpegQuality;

        public int JpegQuality
        {
            get { return _jpegQuality; }
            set 
            {
                _jpegQuality = value;
                // The field is stored first and then handed by reference, with the bounds 0 and
                // 100, to UtilValueRange.ClampInt.
                UtilValueRange.ClampInt(ref _jpegQuality, 0, 100);
            }
        }

        ImageResizeMode _resizeMode;
        public ImageResizeMode ResizeMode
        {
            get { return _resizeMode; }
            set { _resizeMode = value; }
        }

        int _resizeZoomPercentage;
        public int ImageZoomFactor
        {
            get { return _resizeZoomPercentage; }
            set 
            {
                _resizeZoomPercentage = value;
                // Passes the bounds 1 and 10000, so the lower limit here is 1 rather than 0. The
                // default is 100.
                UtilValueRange.ClampInt(ref _resizeZoomPercentage, 1, 10000);
            }
        }

        int _resizeByPixelWidth;

        public int ImageResizeWidth
        {
            get { return _resizeByPixelWidth; }
            set
            {
                _resizeByPixelWidth = value;
                // Negative values become 0, for example -10 is stored as 0.
                if (_resizeByPixelWidth < 0)
                    _resizeByPixelWidth = 0;
            }
        }

        int _resizeByPixelHeight;

        public int ImageResizeHeight
        {
            get { return _resizeByPixelHeight; }
            set
            {
                _resizeByPixelHeight = value;
                if (_resizeByPixelHeight < 0)
                    _resizeByPixelHeight = 0;
            }
        }

        string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        ImageType _imageType;
        public ImageType ImageType
        {
            get { return _imageType; }
            set { _imageType = value; }
        }

        public bool HasData
        {
            // False for both null and an empty name, true for any other string, including
            // whitespace.
            get { return string.IsNullOrEmpty(_fileName) ? false : true; }
        }

        public ExportImageSettings()
        {
            _jpegQuality = 95;
            _resizeMode = ImageResizeMode.KeepOriginalSize;
            _resizeZoomPercentage = 100;
            _resizeByPixelWidth = 0;
            _resizeByPixelHeight = 0;
            _imageType = ImageType.Unknown;
            _fileName = "";
        }

        /// <summary>
        /// Takes only quality, resize mode, zoom factor and image type from the shared settings;
        /// the pixel width, height and file name stay as they were. Null data is ignored, and the
        /// values go through the setters, so their bounds apply.
        /// </summary>
        public void UpdateExportImageSettings(CommonExportImageSettings data)
        {
            if (data != null)
            {
                this.JpegQuality = data.JpegQuality;
                this.ResizeMode = data.ResizeMode;
                this.ImageZoomFactor = data.ImageZoomFactor;
                this.ImageType = data.ImageType;
            }
        }

        /// <summary>
        /// Null data is ignored; all seven values are copied through the setters.
        /// </summary>
        public void CopyFrom(ExportImageSettings data)
        {
            if (data != null)
            {
                this.JpegQuality = data.JpegQuality;
                this.ResizeMode = data.ResizeMode;
                this.ImageZoomFactor = data.ImageZoomFactor;
                this.ImageResizeWidth = data.ImageResizeWidth;
                this.ImageResizeHeight = data.ImageResizeHeight;
                this.FileName = data.FileName;
                this.ImageType = data.ImageType;
            }
        }

        public void Clear()
        {
            _jpegQuality = 95;
            _resizeMode = ImageResizeMode.KeepOriginalSize;
            _resizeZoomPercentage = 100;
            _resizeByPixelWidth = 0;
            _resizeByPixelHeight = 0;
            _imageType = ImageType.Unknown;
            _fileName = "";
        }

        /// <summary>
        /// Value equality over all seven values. File names are compared with the string ==
        /// operator, which is ordinal and case-sensitive, so "A.png" and "a.png" differ. Returns
        /// false for null or any other type.
        /// </summary>
        public override bool Equals(object obj)
        {
            ExportImageSettings otherObj = obj as ExportImageSettings;
            if (otherObj == null)
                return false;

            return (this.JpegQuality == otherObj.JpegQuality &&
                this.ResizeMode == otherObj.ResizeMode &&
                this.ImageZoomFactor == otherObj.ImageZoomFactor &&
                this.ImageResizeWidth == otherObj.ImageResizeWidth &&
                this.ImageResizeHeight == otherObj.ImageResizeHeight &&
                this.FileName == otherObj.FileName &&
                this.ImageType == otherObj.ImageType);
        }
    }
}
