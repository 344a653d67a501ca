/*
 * Preview for batch conversion. Each previewed file is first converted with the current Settings,
 * and the converted bitmap is shown instead of the raw file, so the preview reflects the chosen
 * output.
 */
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class BatchImageConversionPreviewer : BatchImageProcessPreviewer
    {
        private BatchImageConversionSettings _settings;

        public BatchImageConversionSettings Settings
        {
            get
            {
                return _settings;
            }

            set
            {
                _settings = value;
            }
        }

        public BatchImageConversionPreviewer(IPicBox picBox):base(picBox)
        {
        }

        /// <summary>
        /// Settings must be assigned before any file is loaded, because the conversion reads them.
        /// </summary>
        protected override void LoadImageToPicBox(string file)
        {
            Bitmap bmp = null;
            string strNewExt;
            ImageConversionHelper.ConvertImage(file, _settings, out bmp, out strNewExt);
            UtilPicBox.LoadImage(_picBox, bmp);
        }
    }
}
