/*
 * Holds the source and output folder and format for a batch watermark job. CopyFrom copies all
 * four values from another instance, and Reset restores defaults. The folders start empty through
 * their initializers. The formats start at the enum's zero value, which may differ from the All
 * and SameAsOriginal that Reset assigns.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Represents the batch watermark settings.
    /// </summary>
    public class BatchWatermarkSettings
    {
        private SourceImageFormat _sourceFormat;
        private string _sourceFolder = string.Empty;
        private OutputImageFormat _outputFormat;
        private string _outputFolder = string.Empty;

        public SourceImageFormat SourceImageFormat
        {
            get { return _sourceFormat; }
            set { _sourceFormat = value; }
        }

        public OutputImageFormat OutputImageFormat
        {
            get { return _outputFormat; }
            set { _outputFormat = value; }
        }

        public string SourceFolder
        {
            get { return _sourceFolder; }
            set { _sourceFolder = value; }
        }

        public string OutputFolder
        {
            get { return _outputFolder; }
            set { _outputFolder = value; }
        }


        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(BatchWatermarkSettings data)
        {
            // A null source leaves this object unchanged.
            if (data != null)
            {
                this.SourceImageFormat = data.SourceImageFormat;
                this.SourceFolder = data.SourceFolder;
                this.OutputImageFormat = data.OutputImageFormat;
                this.OutputFolder = data.OutputFolder;
            }
        }

        public void Reset()
        {
            _sourceFormat = SourceImageFormat.All;
            _outputFormat = OutputImageFormat.SameAsOriginal;
            _sourceFolder = string.Empty;
            _outputFolder = string.Empty;
        }
    }
}
