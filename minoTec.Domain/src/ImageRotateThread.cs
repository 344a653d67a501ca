/*
 * Produces rotated copies of one source bitmap on a background thread and passes each result to an
 * asynchronous previewer. AsyncRotateImage starts the worker on first use, stores the requested
 * angle under a lock and signals an AutoResetEvent. The worker then wakes, reads the latest angle,
 * frees the previous preview bitmap, rotates, and hands the new bitmap on. Because the event
 * resets itself, several requests made before the worker wakes collapse into one rotation that
 * uses only the last angle. Dispose stops the loop, unblocks and closes the event, joins the
 * thread and frees the last preview.
 */
using System;
using System.Drawing;
using System.Threading;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class ImageRotateThread : IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Volatile because Dispose clears this flag on the calling thread while the worker loop
        /// polls it.
        /// </summary>
        private volatile bool _running;

        private double       _rotation;
        //用于异步的预览图片
        private IAsyncImagePreviewer2 _previewer;

        //旋转前的原始图片
        private Bitmap          _originalImage;
        //旋转后用于预览的图片
        private Bitmap          _newImage;

        private Thread          _thread;
        private AutoResetEvent  _eventProcess;

        //这个对象用于线程同步，_rotation的数据访问是从主线程中进行的
        private object _objSyncDataAccess;

        //这个对象用于线程同步
        private object _objSynRotation;

        public ImageRotateThread(Bitmap originalImage, IAsyncImagePreviewer2 previewer)
        {
            _originalImage = originalImage;
            _previewer = previewer;

            _disposed = false;
            _eventProcess = new AutoResetEvent(false);
            _running = false;
            _rotation = 0;

            //这个对象用于线程同步，_rotation的数据访问是从主线程中进行的
            _objSyncDataAccess = new object();

            //这个对象用于线程同步
            _objSynRotation = new object();
        }

        /// <summary>
        /// The finalizer path only marks the object disposed; the thread, event and bitmaps are
        /// released only through Dispose().
        /// </summary>
        ~ImageRotateThread()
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
                if (_running)
                {
                    _running = false;
                }
                ReleaseEvent();
                // Waits for a rotation in progress, so the worker no longer reads the source
                // image or the preview image released here.
                if (_thread != null)
                {
                    _thread.Join();
                }
                ReleaseImage();
            }

            _disposed = true;
        }

        /*********************************
        * 说明：这个方法用于实现异步的调用，该方法会把我们需要的参数保存起来，
        *       以便线程模型运行时候使用。然后再发出信号。
        *       注意，开始是线程没有运行的。在此方法中会启动线程开始运行
        ********************************/
        public void AsyncRotateImage(double rotation)
        {
            if (!_running)
            {
                StartThread();
            }

            lock (_objSyncDataAccess)
            {
                _rotation = rotation;
            }
            if (_eventProcess != null)
            {
                _eventProcess.Set();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void StartThread()
        {
            if (_thread == null)
            {
                _thread = new Thread(new ThreadStart(ThreadProc));
            }
            // The flag is set before Start so the loop condition already holds when ThreadProc
            // begins. The Thread object is created only on the first call.
            _running = true;
            _thread.Start();
        }

        /**************************************
         * 线程模型的运行方法
         *************************************/
        private void ThreadProc()
        {
            // Keeps a local reference because ReleaseEvent sets the field to null. Once the event
            // is closed, WaitOne throws ObjectDisposedException and the loop ends.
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
                // Rechecked after waking because Dispose sets the event only to release this wait,
                // not to ask for a rotation.
                if (_running)
                {
                    //先释放上次可能存储的数据，防止内存泄漏
                    ReleaseImage();

                    //旋转图片
                    _newImage = InternalRotateImage();

                    // The bitmap passed here is still owned by this object. It is disposed when
                    // the next rotation starts or on Dispose, so the previewer must not use it
                    // past that point.
                    _previewer.AsyncPreviewImage(_newImage);
                }
            }
        }

        private Bitmap InternalRotateImage()
        {
            Bitmap result = null;

            /*实际的旋转方法(异步)，该方法内会旋转图片，然后再预览旋转过的图片*/
            double rotation = 0;
            lock (_objSyncDataAccess)
            {
                rotation = _rotation;
            }

            //线程同步：因为旋转计算只需要一定的内存，为防止内存溢出，队列起来执行
            lock (_objSynRotation)
            {
                result = UtilImageRotation.GenerateRotatedImage(_originalImage, rotation, Color.Transparent);
            }
            return result;
        }

        private void ReleaseImage()
        {
            if (_newImage != null)
            {
                _newImage.Dispose();
                _newImage = null;
            }
        }

        private void ReleaseEvent()
        {
            if (_eventProcess != null)
            {
                /*为防止线程在_eventProcess等待，手动Set一次，确保释放_thread*/
                _eventProcess.Set();
                _eventProcess.Close();
                _eventProcess = null;
            }
        }
    }
}
