/*
 * Tracks a watermark sample image file and makes sure one is available. The path starts empty.
 * DetermineCurrentSampleImageFile takes it from WatermarkSampleImageHelper when that file exists,
 * and ChooseSampleImage lets the user pick an image through the file service and copies it into
 * the data folder. CheckSampleImage uses the current file if found, otherwise warns and asks for a
 * choice. Init must run before ChooseSampleImage, since the file service is set only there.
 */
using System.Windows.Forms;
using System.IO;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class SampleImageFileController
    {
        IFileService _fileService;
        string _strDataFolder;

        string _strSampleImageFile;

        #region Properties
        public string SampleImageFile
        {
            get { return _strSampleImageFile; }
        }

        public bool HasSampleImageFile
        {
            get
            {
                // Checked on every read, so a file deleted after selection reports false.
                if (!string.IsNullOrEmpty(_strSampleImageFile))
                {
                    return File.Exists(_strSampleImageFile);
                }
                return false;
            }
        }
        #endregion

        #region Constructor
        public SampleImageFileController()
        {
            _strDataFolder = UtilPath.DataPath;
            _strSampleImageFile = string.Empty;
        }

        public void Init(IFileService fileService)
        {
            _fileService = fileService;
        }
        #endregion

        #region File Service Functions
        public bool ChooseSampleImage()
        {
            string strSourceFile = _fileService.ChooseOpenImageFile(false);

            if (string.IsNullOrEmpty(strSourceFile) || !File.Exists(strSourceFile))
            {
                return false;
            }

            // Fixed base name plus the source extension, e.g. picking photo.png writes
            // WatermarkSample.png in the data folder.
            string strSampleFileName = "WatermarkSample" + System.IO.Path.GetExtension(strSourceFile);
            string strTargetFile = Path.Combine(_strDataFolder, strSampleFileName);

            // Overwrite is allowed, so a later choice with the same extension replaces the earlier
            // copy.
            File.Copy(strSourceFile, strTargetFile, true);

            // The full path inside the data folder is stored, so HasSampleImageFile checks
            // the copied file.
            _strSampleImageFile = strTargetFile;

            return true;
        }
        #endregion

        #region Public Methods
        public bool DetermineCurrentSampleImageFile()
        {
            bool bResult = false;
            string strFile = WatermarkSampleImageHelper.GetCurrentWatermarkSampleImageFile();
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
            {
                // Cleared when missing, so SampleImageFile and HasSampleImageFile report no stale
                // path.
                _strSampleImageFile = string.Empty;
            }
            else
            {
                _strSampleImageFile = strFile;
                bResult = true;
            }

            return bResult;
        }
        #endregion

        #region Check And Edit Data
        public bool CheckSampleImage()
        {
            if (DetermineCurrentSampleImageFile())
            {
                return true;
            }
            else
            {
                UtilMsgBox.ShowWarningMsg(Properties.Resources.SampleImageFileController_WarnNeedSampleImage);
                // True only if the user picks an existing file and the copy succeeds; cancelling
                // returns false.
                return ChooseSampleImage();
            }            
        }
        #endregion
    }
}
