/*
 * Downloads one URL to a local file in the background through a WebClient, reporting progress and
 * the outcome to an IProgressTaskHost. Start marks the task running and, under _syncObject, swaps
 * in a fresh client, hooks the two event handlers and begins the asynchronous download. The
 * handlers then update State and call the host, so Host must be set before Start. _syncObject
 * guards both _state and _client against concurrent use by Start, Cancel, Dispose and the event
 * handlers.
 */
using System;
using System.Net;
using minoTec.Interface;
using System.ComponentModel;

namespace minoTec.Utility
{
    /// <summary>
    /// Implements an IProgressTask interface to download a file with url address.
    /// </summary>
    public class UrlFileDownloader : IProgressTask, IDisposable
    {
        #region Fields

        protected IProgressTaskHost _host;
        protected TaskState _state;
        /// <summary>
        /// Created in the constructor, so State and the other locking members work before Start.
        /// </summary>
        protected object _syncObject;
        protected Uri _url;
        protected string _downloadToFile;
        /// <summary>
        /// Holds the error from the last completion; it stays null on success and on plain
        /// cancellation.
        /// </summary>
        protected Exception _exception;
        protected WebClient _client;
        private bool _disposed;

        #endregion

        #region Properties

        public IProgressTaskHost Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Gets or sets the state of the task.
        /// </summary>
        public TaskState State
        {
            get { lock (_syncObject) { return _state; } }
            set { lock (_syncObject) { _state = value; } }
        }

        /// <summary>
        /// Gets a boolean value indicates whether the task is running.
        /// </summary>
        public bool IsRunning
        {
            get { return (State == TaskState.RunningState); }
        }

        #endregion

        #region Methods

        public UrlFileDownloader(Uri url, string downloadToFile)
        {
            _url = url;
            _downloadToFile = downloadToFile;
            _syncObject = new object();
        }

        /// <summary>
        /// Passes false, so only the _disposed flag is set and the client is left untouched.
        /// </summary>
        ~UrlFileDownloader()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // The lock keeps the client from being disposed while StartDownload or Cancel
                    // is using it.
                    lock (this._syncObject)
                    {
                        if (_client != null)
                        {
                            _client.Dispose();
                            _client = null;
                        }
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Starts the task.
        /// </summary>
        public void Start()
        {
            try
            {
                // If StartDownload throws, the catch marks ErrorState and rethrows to the caller.
                State = TaskState.RunningState;
                StartDownload();
            }
            catch
            {
                State = TaskState.ErrorState;
                throw;
            }
        }

        /// <summary>
        /// Cancels the running task.
        /// </summary>
        public void Cancel()
        {
            lock (_syncObject)
            {
                if (_client != null)
                {
                    // The WebClient then raises DownloadFileCompleted with Cancelled set, which
                    // the completion handler maps to ErrorState.
                    _client.CancelAsync();
                }
            }
        }

        private void CheckWebClient()
        {
            if (_client != null)
            {
                // The old client's handlers are removed before it is disposed, so it cannot call
                // back into this task; each Start therefore gets a new client.
                _client.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                _client.DownloadFileCompleted -= new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                _client.Dispose();
            }
            _client = NetworkHelper.CreateWebClient();
        }

        private void StartDownload()
        {
            lock (_syncObject)
            {
                CheckWebClient();

                _client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                _client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);

                // Returns at once; results arrive only through the two handlers.
                _client.DownloadFileAsync(_url, _downloadToFile);
            }
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                _exception = e.Error;
                // An error and a cancellation are treated the same way: ErrorState plus
                // OnProgressCanceled. Only a clean finish gives CompletedState.
                if (_exception != null || e.Cancelled)
                {
                    State = TaskState.ErrorState;
                    _host.OnProgressCanceled();
                }
                else
                {
                    State = TaskState.CompletedState;
                    _host.OnProgressCompleted();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from host callbacks are shown to the user instead of escaping the
                // WebClient event.
                LogHelper.ShowError(_host as System.Windows.Forms.Control, ex);
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                string txt = UtilByteConvert.ToString(e.BytesReceived, 2);
                // The byte count formatted by UtilByteConvert fills the placeholder in the
                // resource status template.
                string statusTxt = string.Format(Properties.Resources.UrlFileDownloader_Status, txt);
                _host.OnUpdateProgress(e.ProgressPercentage, statusTxt);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(_host as System.Windows.Forms.Control, ex);
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
