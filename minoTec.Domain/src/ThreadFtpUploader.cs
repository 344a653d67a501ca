/*
 * StartTransfer copies the connection details and both paths, then Start runs Upload on a new
 * background thread, and _running refuses a second start while one is in progress. Upload sends
 * the file in 4096-byte blocks through an FtpWebRequest. It asks the host before each block
 * whether to go on, and updates the progress in kilobytes after it. ThreadProc turns any exception
 * into a Failed result and keeps it for GetError. It then clears _running and reports the result
 * to the host from the worker thread. The host has to be set before starting for the cancel checks
 * and the completion call to happen.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Uploads one file to the FTP server a FtpConnectionInfo names, on a background thread. The
    /// progress goes to the updater in kilobytes; between blocks the host is asked whether to go
    /// on, and at the end it is told the result.
    /// </summary>
    internal class ThreadFtpUploader : IThreadTaskWorker
    {
        #region private members

        /// <summary>
        /// Bytes read and written per loop; this also sets how often cancellation is checked.
        /// </summary>
        private const int BlockSize = 4096;

        private IProgressUpdater _progressUpdater;
        private IThreadTaskHost _host;
        private Thread _thread;
        /// <summary>
        /// Volatile because the worker thread writes it while other threads read it through
        /// IsRunning.
        /// </summary>
        private volatile bool _running;
        /// <summary>
        /// Written only on the worker thread and read through GetError.
        /// </summary>
        private Exception _error;

        /// <summary>
        /// A copy of its own, so changes the caller makes after StartTransfer do not reach a
        /// running upload.
        /// </summary>
        private FtpConnectionInfo _connInfo = new FtpConnectionInfo();
        private string _fromFile;
        private string _toFile;

        #endregion

        #region constructors

        public ThreadFtpUploader(IProgressUpdater progressUpdater)
        {
            _progressUpdater = progressUpdater;
        }

        #endregion

        #region IThreadTaskWorker Members

        public bool IsRunning
        {
            get { return _running; }
        }

        public IThreadTaskHost Host
        {
            set { _host = value; }
        }

        /// <summary>
        /// Starts the upload set by StartTransfer; does nothing while one is running.
        /// </summary>
        public void Start()
        {
            if (_running)
            {
                return;
            }

            // Cleared so that GetError does not report a failure from an earlier run.
            _error = null;
            // Set before the thread starts, so IsRunning is true at once and an immediate second
            // Start returns.
            _running = true;
            _thread = new Thread(new ThreadStart(ThreadProc));
            // A background thread does not keep the process alive if the program exits mid-upload.
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void GetError(out Exception exception)
        {
            exception = _error;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Uploads fromFile as toFile into the folder the connection's URL names.
        /// </summary>
        public void StartTransfer(FtpConnectionInfo connInfo, string fromFile, string toFile)
        {
            _connInfo.CopyFrom(connInfo);
            _fromFile = fromFile;
            _toFile = toFile;
            Start();
        }

        #endregion

        #region private methods

        private string GetTargetUrl()
        {
            // Example: URL "x/dir" with _toFile "a.png" gives "x/dir/a.png"; a URL already ending
            // in "/" gets no second slash.
            string url = _connInfo.URL ?? string.Empty;
            if (!url.EndsWith("/"))
            {
                url += "/";
            }
            return url + _toFile;
        }

        private void ThreadProc()
        {
            // Failed is the result for every path that does not finish Upload.
            TaskResult result = TaskResult.Failed;
            try
            {
                result = Upload();
            }
            catch (Exception ex)
            {
                _error = ex;
                result = TaskResult.Failed;
            }
            finally
            {
                // Cleared before the host is told, so IsRunning is already false during
                // AsyncTaskCompleted and Start would accept a new upload.
                _running = false;
            }

            if (_host != null)
            {
                // Runs on the worker thread, not on the thread that called Start.
                _host.AsyncTaskCompleted(result);
            }
        }

        /// <summary>
        /// Returns Succeeded when every byte went out, or Cancelled when the host stopped it.
        /// </summary>
        private TaskResult Upload()
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(GetTargetUrl());
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.UseBinary = true;
            request.Credentials = new NetworkCredential(_connInfo.UserName, _connInfo.Password);

            using (FileStream input = File.OpenRead(_fromFile))
            {
                // Set before GetRequestStream, because the length has to be known before the body
                // is sent.
                request.ContentLength = input.Length;
                if (_progressUpdater != null)
                {
                    _progressUpdater.Min = 0;
                    // Example: a 5000-byte file gives Max 4 + 1 = 5, and the final progress is 4.
                    // The +1 keeps Max above zero for files under 1 KB, such as 500 bytes giving
                    // Max 1.
                    _progressUpdater.Max = (int)(input.Length / 1024) + 1;
                    _progressUpdater.CurrentProgress = 0;
                }

                byte[] buffer = new byte[BlockSize];
                using (Stream output = request.GetRequestStream())
                {
                    long sent = 0;
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Checked before each block is written, so on cancel the block just read
                        // is never sent. The return leaves both using blocks, closing the streams.
                        if (_host != null && !_host.CanContinue())
                        {
                            request.Abort();
                            return TaskResult.Cancelled;
                        }

                        output.Write(buffer, 0, read);
                        sent += read;
                        if (_progressUpdater != null)
                        {
                            // Counts whole kilobytes sent, rounded down.
                            _progressUpdater.CurrentProgress = (int)(sent / 1024);
                        }
                    }
                }
            }

            // The server's final reply arrives here. An FTP error reply throws a WebException,
            // which ThreadProc turns into Failed.
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
            }

            return TaskResult.Succeeded;
        }

        #endregion
    }
}
