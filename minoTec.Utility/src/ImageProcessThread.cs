/*
 * Applies image adjustments to pixel buffers on a background worker thread. SetBitmapPixels
 * captures the source pixels and sizes the output buffer. AsyncProcessImage copies the settings
 * under _objSyncSettings and signals _eventProcess, which wakes ThreadProc; ThreadProc runs a pass
 * through ProcessImagePixels and then calls the previewer's AskToPreviewImage, which can collect
 * the result with UpdateBitmapWithProcessedPixels. Settings and pixels are guarded by separate
 * locks, so settings can change while a pass runs. StartThread must run before asynchronous
 * requests are served, and SetBitmapPixels must run before any pass, because each pass copies from
 * _vPixelsOrg.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Native;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// image preprocess thread
    /// </summary>
    /// <remarks>
    /// Creation Time : 2011/01/05
    /// </remarks>
    public class ImageProcessThread : IDisposable
    {
        private bool _disposed;
        private volatile bool _running;
        /// <summary>
        /// Source pixels as read from the bitmap. Every pass starts again from these, so
        /// adjustments from one pass do not build on the previous pass.
        /// </summary>
        private Color[] _vPixelsOrg;
        private Color[] _vPixelsProcessed;
        private int _orgImageWidth;
        private int _orgImageHeight;
        /// <summary>
        /// Output size for the rotation that was in effect when SetBitmapPixels ran. A later
        /// rotation change does not update this size until SetBitmapPixels is called again.
        /// </summary>
        private int _newImageWidth;
        private int _newImageHeight;

        // configuration for process image
        private ImageDisplaySettings _data;

        // Cross-thread completion of processing of images 
        private IAsyncImagePreviewer _imgPreviewer;

        // thread for process images
        private Thread _thread;

        // synchronization object
        private System.Threading.AutoResetEvent _eventProcess;
        /// <summary>
        /// _objSyncSettings guards _data, and _objSynPixels guards the pixel buffers and the four
        /// size fields.
        /// </summary>
        private object _objSyncSettings;
        private object _objSynPixels;


        #region public properties
        public int OriginalImageWidth
        {
            get { return _orgImageWidth; }
        }

        public int OriginalImageHeight
        {
            get { return _orgImageHeight; }
        }

        public int NewImageWidth
        {
            get { return _newImageWidth; }
        }

        public int NewImageHeight
        {
            get { return _newImageHeight; }
        }
        #endregion

        public ImageProcessThread(IAsyncImagePreviewer imgPreviewer)
        {
            _imgPreviewer = imgPreviewer;
            _disposed = false;
            // The event starts unsignaled, so the worker sleeps until the first AsyncProcessImage
            // call or until Dispose.
            _eventProcess = new AutoResetEvent(false);
            _running = false;
            _data = new ImageDisplaySettings();
            _objSyncSettings = new object();
            _objSynPixels = new object();
        }

        ~ImageProcessThread()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Only the explicit Dispose path touches the event; when called from the finalizer, this
        /// method only marks the instance disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // stop the process thread
                    if (_running)
                    {
                        _running = false;
                    }

                    // release resource
                    if (_eventProcess != null)
                    {
                        // _running is cleared before Set, so the woken worker sees the stop flag
                        // and leaves its loop instead of running a pass.
                        _eventProcess.Set();
                        _eventProcess.Close();
                        _eventProcess = null;
                    }
                }

                _disposed = true;
            }
        }


        #region public methods

        /// <remarks>
        /// Creation Time : 2011/09/28 (add support for rotation)
        ///      2011/10/03 (not work reliably sometimes)
        /// </remarks>
        public void UpdateWithData(ImageDisplaySettings data)
        {
            // copy the data under the settings lock
            lock (_objSyncSettings)
            {
                _data.CopyFrom(data);
            }
        }

        public void SetBitmapPixels(Bitmap bmp)
        {
            lock (_objSynPixels)
            {
                _orgImageWidth = (bmp == null) ? 0 : bmp.Width;
                _orgImageHeight = (bmp == null) ? 0 : bmp.Height;
                _newImageWidth = _orgImageWidth;
                _newImageHeight = _orgImageHeight;
                // The size comes from the rotation currently in _data, so push settings with
                // UpdateWithData before setting the bitmap whenever rotation matters.
                UtilImageRotation.CalcFinalImageSize(_data.Rotation, ref _newImageWidth, ref _newImageHeight);

                _vPixelsOrg = UtilBitmap.GetBitmapPixels(bmp);
                _vPixelsProcessed = new Color[_newImageWidth * _newImageHeight];
            }
        }

        public void UpdateBitmapWithProcessedPixels(Bitmap bmp)
        {
            lock (_objSynPixels)
            {
                // Holding the pixel lock makes this wait for a running pass to finish, so the
                // bitmap never receives a half-processed buffer.
                UtilBitmap.SetBitmap32Pixels(bmp, _vPixelsProcessed);
            }
        }

        public void StartThread()
        {
            if (_thread == null)
            {
                _thread = new Thread(new ThreadStart(ThreadProc));
            }

            // _running is set before Start so the loop condition holds when the worker first
            // checks it. The Thread object is reused, and Thread.Start throws ThreadStateException
            // if that thread was already started.
            _running = true;
            _thread.Start();
        }

        public void AsyncProcessImage(ImageDisplaySettings data)
        {
            // update the settings
            lock (_objSyncSettings)
            {
                _data.CopyFrom(data);
            }

            // set the sync object
            if (_eventProcess != null)
            {
                // An AutoResetEvent holds at most one pending signal. For example, three calls
                // before the worker wakes produce one pass, and that pass uses the settings from
                // the last call because it snapshots _data when it begins.
                _eventProcess.Set();
            }
        }

        public void ProcessImage(ImageDisplaySettings data)
        {
            // Runs a pass on the caller's thread; the worker is not signaled and the previewer is
            // not notified.
            _data.CopyFrom(data);
            this.ProcessImagePixels();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region utility methods
        private void ThreadProc()
        {
            // The local copy keeps the handle after Dispose clears the field. Waiting on the
            // handle once it is closed throws ObjectDisposedException, which ends the loop.
            AutoResetEvent eventProcess = _eventProcess;
            while (_running && eventProcess != null)
            {
                try
                {
                    eventProcess.WaitOne();
                }
                catch (ObjectDisposedException)
                {
                    break;
                }

                // Checked again after waking, because Dispose signals the event right after
                // clearing _running.
                if (_running)
                {
                    // do the process
                    this.ProcessImagePixels();

                    // Notifications to update
                    _imgPreviewer.AskToPreviewImage();
                }
            }
        }

        private void ProcessImagePixels()
        {
            // Working from a snapshot means the settings lock is held only for the copy, so
            // callers can keep updating _data during a pass.
            ImageDisplaySettings imgDispSettings = new ImageDisplaySettings();
            lock (_objSyncSettings)
            {
                // local copy the target operation area
                imgDispSettings.CopyFrom(_data);
            }

            // The pixel lock is held for the whole pass, so SetBitmapPixels and
            // UpdateBitmapWithProcessedPixels wait until the pass ends.
            lock (_objSynPixels)
            {
                // reload the org pises
                _vPixelsOrg.CopyTo(_vPixelsProcessed, 0);

                int imageWidth = _orgImageWidth;
                int imageHeight = _orgImageHeight;
                bool bImageSizeChanged = false;

                // process
                ProcessImageHelper.ProcessImage(_vPixelsProcessed, ref imageWidth, ref imageHeight,
                    imgDispSettings, out bImageSizeChanged);
            }
        }
        #endregion
    }
}
