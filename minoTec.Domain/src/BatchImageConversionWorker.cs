/*
 * Batch conversion worker. The base class finds and walks the source files; this class supplies
 * the source and destination folders and formats from a BatchImageConversionSettings and converts
 * each file into a new file through ImageConversionHelper.
 */
using System.IO;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class BatchImageConversionWorker : BatchImageProcessWorker
    {
        private BatchImageConversionSettings _data;

        protected override string SourceFolder
        {
            get
            {
                return _data.SourceFolder;
            }
        }

        protected override string OutputFolder
        {
            get
            {
                return _data.DestinationFolder;
            }
        }

        protected override SourceImageFormat SourceImageFormat
        {
            get
            {
                return _data.SourceImageFormat;
            }            
        }

        protected override OutputImageFormat OutputImageFormat
        {
            get
            {
                return _data.DestinationImageFormat;
            }
        }

        public BatchImageConversionWorker(BatchImageConversionSettings data, ITaskHost host)
            : base(host)
        {
            _data = data;
        }

        /// <summary>
        /// Returns whether the conversion succeeded. On false, the base class reports errMessage
        /// for this file and counts it as failed.
        /// </summary>
        protected override bool ProcessImageFile(FileInfo file, SourceImageFileInfo imageFileInfo, out string errMessage)
        {
            return ImageConversionHelper.ConvertImageToNewFile(file.FullName, imageFileInfo, _data, out errMessage);
        }
    }
}
