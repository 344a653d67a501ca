/*
 * Batch watermark settings that also own a WatermarkInfoGroup holding the watermarks to apply,
 * using the standard dispose pattern. Either Dispose or the finalizer marks the object disposed.
 * Only an explicit Dispose releases the group and sets Watermarks to null, so the settings cannot
 * supply watermarks after that.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// 批量水印操作的参数设置
    /// </summary>
    internal class BatchWatermarkOperationSettings : BatchWatermarkSettings, IDisposable
    {
        private WatermarkInfoGroup _watermarks;

        private bool _disposed;

        public WatermarkInfoGroup Watermarks
        {
            get { return _watermarks; }
        }
        
        public BatchWatermarkOperationSettings()
        {
            _watermarks = new WatermarkInfoGroup();
        }

        ~BatchWatermarkOperationSettings()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // release managed resources
                    ReleaseWatermark();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// After Dispose the group is null, so calling this then throws.
        /// </summary>
        public void SetWithWatermark(List<WatermarkInfo> watermarks)
        {
            _watermarks.SetWatermarks(watermarks);
        }

        private void ReleaseWatermark()
        {
            if (_watermarks != null)
            {
                _watermarks.Dispose();
                _watermarks = null;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
