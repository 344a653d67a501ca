using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// An image dropped as a web address: the URL it is downloaded from, the file name taken from
    /// the URL and the image type its extension names.
    /// </summary>
    internal class NetworkImage
    {
        #region private members

        private string _url = string.Empty;
        private string _fileName = string.Empty;
        private ImageType _imageType;

        #endregion

        #region properties

        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public ImageType ImageType
        {
            get { return _imageType; }
            set { _imageType = value; }
        }

        #endregion
    }
}
