/*
 * Base for batch tasks that apply one operation to every matching image in a source folder and
 * write the results under an output folder. Start runs PrepareTask on the calling thread, and
 * starts a worker thread running ThreadProc only if files were found. ThreadProc walks the found
 * files, mirrors each file's subfolder under the output folder and calls the subclass's
 * ProcessImageFile. It reports progress, errors and totals through the ITaskHost. Stop only sets a
 * flag that is checked before each file, so the file in progress finishes first; the host then
 * gets OnTaskCanceled instead of OnTaskCompleted.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using minoTec.Utility;
using minoTec.Domain.Properties;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// 批量图像文件处理控制器
    /// </summary>
    internal abstract class BatchImageProcessWorker
    {
        /// <summary>
        /// Marked volatile because these flags cross threads: _isRunning is written by the worker
        /// and read through IsRunning, and _askedToCancel is written by Stop and read by the worker
        /// loop.
        /// </summary>
        protected volatile bool _isRunning;

        protected volatile bool _askedToCancel;

        /// <summary>
        /// Reset in Start and updated only on the worker thread. A null entry, or a file skipped
        /// because its output subfolder could not be created, counts in neither total.
        /// </summary>
        protected int _totalFileProcessed;

        protected int _totalFileFailed;

        protected ITaskHost _host;

        protected SourceImageFinder _sourceImageFinder;

        /// <summary>
        /// Both times are UTC, so the elapsed span is not shifted by a change in the local time
        /// offset.
        /// </summary>
        protected DateTime _timeStart;

        protected DateTime _timeFinish;
        /// <summary>
        /// 源图像文件的存放目录
        /// </summary>
        protected abstract string SourceFolder { get; }

        /// <summary>
        /// 输出结果文件的存放目录
        /// </summary>
        protected abstract string OutputFolder { get; }

        /// <summary>
        /// 源图像文件格式
        /// </summary>
        protected abstract SourceImageFormat SourceImageFormat { get; }

        /// <summary>
        /// 输出目标文件格式
        /// </summary>
        protected abstract OutputImageFormat OutputImageFormat { get; }

        /// <summary>
        /// Returns true when the file was handled. On false, errMessage is added below a line
        /// naming the file and sent to the host as an error.
        /// </summary>
        protected abstract bool ProcessImageFile(FileInfo file, SourceImageFileInfo imageFileInfo, out string errMessage);

        public bool IsRunning
        {
            get
            {
                return _isRunning;
            }
        }

        public BatchImageProcessWorker(ITaskHost host)
        {
            _host = host;
            _sourceImageFinder = new SourceImageFinder();
        }

        public void Stop()
        {
            _askedToCancel = true;
        }

        public bool Start()
        {
            // When preparation fails, no thread is created and no start message is sent.
            if(!PrepareTask())
            {
                return false;
            }

            // 创建新线程以执行任务
            Thread workerThread = new Thread(ThreadProc);
            // The worker thread takes the caller's UI culture, so resource texts it formats use
            // the same language.
            workerThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            
            // 回设任务对象的运行状态
            _isRunning = true;
            _askedToCancel = false;

            _totalFileProcessed = 0;
            _totalFileFailed = 0;

            // 启动任务的控制面板显示
            string strTimeStart = String.Format(Resources.BatchImageProcess_TaskStarts, DateTime.Now);
            _host.ReportMessage(strTimeStart);

            // 开始执行
            workerThread.Start();

            return true;
        }

        /// <summary>
        /// 执行批量文件处理动作的线程过程
        /// </summary>
        protected virtual void ThreadProc()
        {
            _timeStart = DateTime.UtcNow;

            // Each enumerated entry advances progress once, before the null check, so progress
            // moves even for entries that are then skipped.
            foreach (FileInfo iFile in _sourceImageFinder)
            {
                // Checked before each file. Cancelling returns at once and skips CompleteTask, so
                // _timeFinish is not set and no totals are reported.
                if (_askedToCancel)
                {
                    CancelTask();
                    return;
                }

                _host.IncreaseProgress();

                if (iFile == null)
                {
                    continue;
                }

                string strMsgShowing = string.Format(Resources.BatchImageProcess_Processing, iFile.FullName);
                _host.ShowProgressMessage(strMsgShowing);

                // 分析源文件所在子目录的名称
                SourceImageFileInfo imageFileInfo = ParseFileInfo(iFile);

                // If the mirrored output subfolder cannot be created, the file is skipped. The
                // host has already received that exception from ValidateOutputSubFolder.
                if (!ValidateOutputSubFolder(imageFileInfo.SubFolder))
                {
                    continue;
                }

                // 获得转换后的目标图像
                string strErrMessage;
                if(ProcessImageFile(iFile, imageFileInfo, out strErrMessage))
                {
                    _totalFileProcessed++;
                }
                else
                {
                    StringBuilder sbErrMessage = new StringBuilder();
                    sbErrMessage.AppendLine(
                        String.Format(Resources.BatchImageProcess_ErrorHandling, iFile.FullName));
                    sbErrMessage.AppendLine(strErrMessage);
                    _host.ReportError(sbErrMessage.ToString());
                    _totalFileFailed++;
                }
            }

            _timeFinish = DateTime.UtcNow;
            CompleteTask();
        }

        /// <summary>
        /// By default only Bmp, Jpeg and Tiff count as supported; any other type returns false.
        /// Subclasses may override this.
        /// </summary>
        protected virtual bool IsImageTypeSupported(ImageType type)
        {
            bool bSupported = false;
            switch (type)
            {
                case ImageType.Bmp:
                case ImageType.Jpeg:
                case ImageType.Tiff:
                    bSupported = true;
                    break;
                default:
                    break;
            }

            return bSupported;
        }

        /// <summary>
        /// Runs on the caller's thread. A missing source folder, or a search that finds no files,
        /// shows a message and returns false. Any exception, such as one from creating the output
        /// folder, is shown and also yields false.
        /// </summary>
        private bool PrepareTask()
        {
            bool bPrepared = false;

            _host.ShowProgressMessage(Resources.BatchImageProcess_SearchingFiles);

            try
            {
                // 验证源图像文件目录
                if (!Directory.Exists(SourceFolder))
                {
                    LogHelper.ShowError(string.Format(Resources.BatchImageProcess_FolderNotExisting, SourceFolder));
                    return false;
                }

                // 验证输出结果文件目录
                if (!Directory.Exists(OutputFolder))
                {
                    Directory.CreateDirectory(OutputFolder);
                }

                _sourceImageFinder.ConfigSettings(SourceImageFormat, SourceFolder);
                _sourceImageFinder.Search();

                if (!(_sourceImageFinder.Count > 0))
                {
                    UtilMsgBox.ShowWarningMsg(Resources.BatchImageProcess_NotImageFiles);
                    return false;
                }

                bPrepared = true;
            }
            catch (Exception se)
            {
                LogHelper.ShowError(se);
            }

            _host.ClearProgressMessage();

            return bPrepared;
        }

        private bool ValidateOutputSubFolder(string subFolder)
        {
            // With an empty subfolder, Path.Combine yields OutputFolder itself, which PrepareTask
            // has already created. Files lying directly in the source folder therefore go straight
            // into the output folder.
            string strFolderCreating = Path.Combine(OutputFolder, subFolder);
            if (Directory.Exists(strFolderCreating))
            {
                return true;
            }

            bool bCreated = false;
            try
            {
                Directory.CreateDirectory(strFolderCreating);
                bCreated = true;
            }
            catch (Exception e)
            {
                string strMsgCreateFolderFail =
                    string.Format(Resources.BatchImageProcess_CannotCreateFolder, strFolderCreating);
                _host.ReportException(strMsgCreateFolderFail, e);
            }

            return bCreated;
        }

        /// <summary>
        /// The subfolder is the file's directory with the source folder prefix and one leading
        /// separator removed. For source C:\in and file C:\in\a\b\x.jpg, DirectoryName C:\in\a\b
        /// gives a\b. A file directly in C:\in gives an empty subfolder.
        /// </summary>
        private SourceImageFileInfo ParseFileInfo(FileInfo item)
        {
            int idxCharAfterSourceFolder = SourceFolder.Length;
            string strSourceFolderRight = item.DirectoryName;

            string strSubFolder = string.Empty;
            if (strSourceFolderRight.Length > idxCharAfterSourceFolder)
            {
                strSubFolder = strSourceFolderRight.Remove(0, idxCharAfterSourceFolder);
            }
            if (strSubFolder.StartsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                strSubFolder = strSubFolder.Remove(0, 1);
            }

            return new SourceImageFileInfo()
            {
                SubFolder = strSubFolder,
                FileName = System.IO.Path.GetFileNameWithoutExtension(item.FullName),
                ImageType = UtilAppImage.GetImageType(item.FullName)
            };
        }

        private void CancelTask()
        {
            _isRunning = false;
            _host.ReportMessage(Resources.BatchImageProcess_TaskCanceled);
            _host.OnTaskCanceled();
        }

        private void CompleteTask()
        {
            _isRunning = false;

            // 显示任务的处理结论
            StringBuilder sbTimeEnd = new StringBuilder();
            // The span runs from _timeStart to _timeFinish, both taken on the worker thread, and
            // is formatted by UtilFormatedText.
            TimeSpan span = _timeFinish.Subtract(_timeStart);
            sbTimeEnd.AppendLine(String.Format(Resources.BatchImageProcess_TaskComplets, DateTime.Now,
                UtilFormatedText.TimeSpanToString(span)));
            sbTimeEnd.AppendLine(string.Format(Resources.BatchImageProcess_TotalSucceeds, _totalFileProcessed));
            // The failure line appears only when at least one file failed.
            if (_totalFileFailed > 0)
            {
                sbTimeEnd.AppendLine(string.Format(Resources.BatchImageProcess_TotalFails, _totalFileFailed));
            }
            _host.ReportMessage(sbTimeEnd.ToString());
            _host.OnTaskCompleted();
        }
    }
}
