namespace minoTec.Interface
{
    /// <summary>
    /// Contains data for Export Image Settings
    /// </summary>
    public class CommonExportImageSettings
    {
        /// <summary>
        /// Defaults: no image type chosen, no folder, suffix "_New", JPEG quality 95 and the
        /// original size at 100%.
        /// </summary>
        public CommonExportImageSettings()
        {
            // anything that has a "new" operation must be manually created. The CLR
            // will not initialize it automatically.
            _defaultImageType = ImageType.Unknown;
            _exportFolder = string.Empty;
            _fileNameAppendix = "_New";
            // default JPEG quality
            _jpegQuality = 95;
            _resizeMode = ImageResizeMode.KeepOriginalSize;
            // 100% = original size
            _resizeZoomPercentage = 100;
        }

        public ImageType ImageType
        {
            get { return _defaultImageType; }
            set { _defaultImageType = value; }
        }
        public string ExportFolder
        {
            get { return _exportFolder; }
            set { _exportFolder = value; }
        }

        /// <summary>
        /// the appendix to the image file name. This value can be empty
        /// </summary>
        public string FileNameAppendix
        {
            // May be empty, in which case the export name is unchanged.
            get { return _fileNameAppendix; }
            set { _fileNameAppendix = value; }
        }

        public int JpegQuality
        {
            get { return _jpegQuality; }
            set 
            { 
                _jpegQuality = value;
                // 0 = worst image, 100 = best image
                UtilValueRange.ClampInt(ref _jpegQuality, 0, 100);
            }
        }

        public ImageResizeMode ResizeMode
        {
            get { return _resizeMode; }
            set { _resizeMode = value; }
        }

        /// <summary>
        /// A zoom percentage from 1 to 10000 (1% to 100 times). Values outside the range are
        /// clamped, for example 0 stores 1.
        /// </summary>
        public int ImageZoomFactor
        {
            get { return _resizeZoomPercentage; }
            set
            {
                _resizeZoomPercentage = value;
                if (_resizeZoomPercentage < 1)
                {
                    _resizeZoomPercentage = 1;
                }
                else if (_resizeZoomPercentage > 10000)
                {
                    _resizeZoomPercentage = 10000;
                }
            }
        }

        #region public methods

        /// <summary>
        /// Copy all data from the src to current object
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(CommonExportImageSettings data)
        {
            if (data == null)
            {
                return;
            }

            this.ImageType = data.ImageType;
            // Copying goes through the properties, so quality and zoom are clamped again.
            this.JpegQuality = data.JpegQuality;
            this.ExportFolder = data.ExportFolder;
            this.FileNameAppendix = data.FileNameAppendix;
            this.ResizeMode = data.ResizeMode;
            this.ImageZoomFactor = data.ImageZoomFactor;
        }

        /// <summary>
        /// Reset all data to the default setup data
        /// </summary>
        public void Reset()
        {
            // These must match the constructor's defaults. Writing the fields directly skips the
            // clamps, which is fine only because these constants are already in range.
            _defaultImageType = ImageType.Unknown;
            _exportFolder = string.Empty;
            _fileNameAppendix = "_New";
            _jpegQuality = 95;
            _resizeMode = ImageResizeMode.KeepOriginalSize;
            _resizeZoomPercentage = 100;
        }
        #endregion


        private ImageType _defaultImageType;
        private string _exportFolder;
        private string _fileNameAppendix;
        private int _jpegQuality;
        private int _resizeZoomPercentage;
        private ImageResizeMode _resizeMode;
    }
}
