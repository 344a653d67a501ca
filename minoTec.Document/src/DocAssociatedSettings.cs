/*
 * Holds the FTP image data tied to a document; the object is created once in the constructor and
 * reset in place by Clear.
 */
using minoTec.Interface;

namespace minoTec.Document
{
    public class DocAssociatedSettings
    {
        #region Member Variables
        private FtpImageData _ftpSettings;
        #endregion

        #region Construction
        public DocAssociatedSettings()
        {
            _ftpSettings = new FtpImageData();
        }
        #endregion

        #region Properties
        public FtpImageData FtpImageData
        {
            get { return _ftpSettings; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Resets only the name and type and keeps the same FtpImageData instance, so references
        /// already handed out by the property stay valid.
        /// </summary>
        public void Clear()
        {
            _ftpSettings.ImageName = "";
            _ftpSettings.ImageType = ImageType.Unknown;
        }
        #endregion
    }
}
