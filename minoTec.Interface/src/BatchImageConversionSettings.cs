/*
 * Describes a batch image conversion job: source and destination folders, source and output
 * formats, and nested options. The defaults are empty folders, all source formats and output in
 * the original format. CopyFrom and Reset update the nested Options object in place, so Options
 * must stay non-null for either call to work.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Represents the batch image conversion settings.
    /// </summary>
    public class BatchImageConversionSettings
    {
        private string _sourceFolder;
        private SourceImageFormat _sourceFormat;
        private string _destinationFolder;
        private OutputImageFormat _destinationFormat;
        private ImageResizeSettings _resizeSettings;
        private BatchImageConversionOptions _options;

        public string SourceFolder
        {
            get { return _sourceFolder; }
            set { _sourceFolder = value; }
        }

        public string DestinationFolder
        {
            get { return _destinationFolder; }
            set { _destinationFolder = value; }
        }

        public SourceImageFormat SourceImageFormat
        {
            get { return _sourceFormat; }
            set { _sourceFormat = value; }
        }

        public OutputImageFormat DestinationImageFormat
        {
            get { return _destinationFormat; }
            set { _destinationFormat = value; }
        }

        public BatchImageConversionOptions Options
        {
            get { return _options; }
            set { _options = value; }
        }


        public BatchImageConversionSettings()
        {
            _sourceFolder = string.Empty;
            _sourceFormat = SourceImageFormat.All;
            _destinationFolder = string.Empty;
            _destinationFormat = OutputImageFormat.SameAsOriginal;
            _resizeSettings = new ImageResizeSettings();
            _options = new BatchImageConversionOptions();
        }


        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(BatchImageConversionSettings data)
        {
            // A null source leaves this object unchanged.
            if (data != null)
            {
                this.SourceFolder = data.SourceFolder;
                this.SourceImageFormat = data.SourceImageFormat;
                this.DestinationFolder = data.DestinationFolder;
                this.DestinationImageFormat = data.DestinationImageFormat;
                // Copies values into this object's own Options instance rather than sharing the
                // source's reference.
                Options.CopyFrom(data.Options);
            }
        }

        public void Reset()
        {
            // These values match the constructor defaults, and the options are reset in place
            // through their own Reset.
            _sourceFolder = string.Empty;
            _sourceFormat = SourceImageFormat.All;
            _destinationFolder = string.Empty;
            _destinationFormat = OutputImageFormat.SameAsOriginal;
            _options.Reset();
        }
    }
}
