/*
 * Previews batch watermarks over the source images. PreviewWatermark keeps its own copy of the
 * given group, and every image load redraws it. For each draw, that copy is copied again into a
 * second group, and the second group's text variables are filled in for the file on screen. The
 * kept copy therefore stays unsubstituted and can be filled in again for the next file. Both
 * groups are created on first use and released only by an explicit Dispose.
 */
using System;
using minoTec.Editor;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class BatchWatermarkPreviewer : BatchImageProcessPreviewer, IDisposable
    {
        private PicBoxWatermarkDrawer _drawer;

        /// <summary>
        /// 当前设置的待预览的水印信息
        /// </summary>
        private WatermarkInfoGroup _currentWatermark;

        /// <summary>
        /// 当前的水印对象，可能会因为预览特定文件而替换为放置了特定文件变量的数据
        /// </summary>
        private WatermarkInfoGroup _previewWatermark;

        private bool _disposed;

        public BatchWatermarkPreviewer(IPicBox picBox)
            :base(picBox)
        {
            _drawer = new PicBoxWatermarkDrawer(picBox);
            _disposed = false;
        }

        ~BatchWatermarkPreviewer()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                // release managed resources
                if (_previewWatermark != null)
                {
                    _previewWatermark.Dispose();
                    _previewWatermark = null;
                }
                if (_currentWatermark != null)
                {
                    _currentWatermark.Dispose();
                    _currentWatermark = null;
                }
            }

            _disposed = true;
        }

        /// <summary>
        /// A null group is ignored, and the previously set watermark remains in use for later
        /// loads.
        /// </summary>
        public void PreviewWatermark(WatermarkInfoGroup watermarks)
        {
            if (watermarks == null)
            {
                return;
            }
            
            if(_currentWatermark == null)
            {
                _currentWatermark = new WatermarkInfoGroup();
            }

            // The caller's group is copied rather than referenced, so later changes the caller
            // makes do not reach the preview.
            _currentWatermark.CopyFrom(watermarks);

            PreviewCurrentWatermark();
        }

        public override void LoadImageFile()
        {
            // The base load runs first, so _currentImageFile and the picture box hold the new
            // image before variables are substituted and the watermark is drawn over it.
            base.LoadImageFile();

            // 对水印里面可能存在的文件变量进行求值
            PreviewCurrentWatermark();
        }

        public void PreviewCurrentWatermark()
        {
            if(_currentWatermark == null)
            {
                return;
            }

            if(_previewWatermark == null)
            {
                _previewWatermark = new WatermarkInfoGroup();
            }

            _previewWatermark.CopyFrom(_currentWatermark);

            // Substitution resolves variables against the current file path and the picture box,
            // and changes only the preview copy.
            WatermarkVariableSubstituter.SubstituteTextVariables(_previewWatermark, _currentImageFile, _picBox);

            _drawer.SetWatermarkReference(_previewWatermark);
            _drawer.Draw();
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
