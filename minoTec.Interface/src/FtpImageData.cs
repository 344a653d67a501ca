/*
 * Groups the name, image type and export options for an image sent over FTP. The defaults are an
 * empty name, JPEG and a fresh ExportImageOptions.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Stores settings needed to upload an image over FTP.
    /// </summary>
    public class FtpImageData
    {
        private ExportImageOptions _options;
        private string _nameImage;
        private ImageType _typeImage;        

        public string ImageName
        {
            get { return _nameImage; }
            set { _nameImage = value; }
        }

        public ImageType ImageType
        {
            get { return _typeImage; }
            set { _typeImage = value; }
        }

        public ExportImageOptions ImageExportOptions
        {
            get { return _options; }
            set { _options = value; }
        }

        public FtpImageData()
        {
            _options = new ExportImageOptions();
            _nameImage = "";
            _typeImage = ImageType.Jpeg;
        }

        public void CopyFrom(FtpImageData data)
        {
            if (data != null)
            {
                _nameImage = data.ImageName;
                _typeImage = data.ImageType;
                // The options object is filled in place from the source rather than shared, while
                // name and type are assigned directly.
                _options.CopyFrom(data.ImageExportOptions);
            }
        }
    }
}
