/*
 * Batch watermark worker. It takes its folders and formats from a BatchWatermarkOperationSettings,
 * and writes a watermarked output for each file the base class hands it, through a
 * WatermarkOutputer built from the same settings.
 */
using System.IO;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class BatchWatermarkWorker : BatchImageProcessWorker
    {
        private BatchWatermarkOperationSettings _settings;

        private WatermarkOutputer _watermarkOutputer;

        protected override string SourceFolder
        {
            get { return _settings.SourceFolder; }
        }

        protected override string OutputFolder
        {
            get { return _settings.OutputFolder; }
        }

        protected override SourceImageFormat SourceImageFormat
        {
            get { return _settings.SourceImageFormat; }
        }

        protected override OutputImageFormat OutputImageFormat
        {
            get { return _settings.OutputImageFormat; }
        }

        public BatchWatermarkWorker(BatchWatermarkOperationSettings settings, ITaskHost host)
            : base(host)
        {
            _settings = settings;
            _watermarkOutputer = new WatermarkOutputer(_settings);
        }

        protected override bool ProcessImageFile(FileInfo file, SourceImageFileInfo imageFileInfo, out string errMessage)
        {
            // Watermarks is read for every file, so the settings must stay undisposed while the
            // task runs.
            return _watermarkOutputer.OutputImageFile(file, imageFileInfo, _settings.Watermarks, out errMessage);
        }
    }
}
