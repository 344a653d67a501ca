/*
 * Options for a batch image conversion: two flags, resize settings, and a prefix and appendix for
 * output file names. The constructor creates the resize settings object and empty name strings.
 * CopyFrom and Reset then update that object in place rather than replacing it, so a caller
 * holding ResizeSettings sees the changes. Both methods dereference it, so ResizeSettings must not
 * be set to null.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Represents the options for batch image conversion.
    /// </summary>
    public class BatchImageConversionOptions
    {
        private bool _autoOrientation;
        private bool _invertColors;
        private ImageResizeSettings _resizeSettings;
        private string _fileNamePrefix;
        private string _fileNameAppendix;

        public bool AutoOrientation
        {
            get { return _autoOrientation; }
            set { _autoOrientation = value; }
        }

        public bool InvertColors
        {
            get { return _invertColors; }
            set { _invertColors = value; }
        }

        public ImageResizeSettings ResizeSettings
        {
            get { return _resizeSettings; }
            set { _resizeSettings = value; }
        }

        public string FileNamePrefix
        {
            get { return _fileNamePrefix; }
            set { _fileNamePrefix = value; }
        }

        public string FileNameAppendix
        {
            get { return _fileNameAppendix; }
            set { _fileNameAppendix = value; }
        }

        public BatchImageConversionOptions()
        {
            _resizeSettings = new ImageResizeSettings();
            _fileNamePrefix = string.Empty;
            _fileNameAppendix = string.Empty;
        }

        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(BatchImageConversionOptions data)
        {
            // A null source leaves this object unchanged.
            if (data != null)
            {
                this.AutoOrientation = data.AutoOrientation;
                this.InvertColors = data.InvertColors;
                // Copies into this object's own resize settings instead of taking the source's
                // reference.
                ResizeSettings.CopyFrom(data.ResizeSettings);
                this.FileNamePrefix = data.FileNamePrefix;
                this.FileNameAppendix = data.FileNameAppendix;
            }
        }

        public void Reset()
        {
            // The flags go back to false, their default value.
            _autoOrientation = false;
            _invertColors = false;
            _resizeSettings.Reset();
            _fileNamePrefix = string.Empty;
            _fileNameAppendix = string.Empty;
        }
    }
}
