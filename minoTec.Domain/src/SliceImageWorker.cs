/*
 * Cuts the current picture into a grid of tiles and writes each tile to its own image file on a
 * background thread. Start takes the options, and PrepareTask creates the output folder, lays out
 * the tile rectangles and file names, and renders the picture into a bitmap. A thread is started
 * only if that preparation succeeds. ThreadProc writes the tiles in order, reporting progress
 * through the ITaskHost, and ends with OnTaskCompleted or OnTaskCanceled after disposing the
 * bitmap. Stop only raises a flag that the thread checks before each tile.
 */
using minoTec.Controls;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using minoTec.Render;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal class SliceImageWorker
    {
        /// <summary>
        /// These flags are written on the worker thread or by Stop and read from other threads, so
        /// they are volatile. IsRunning and IsSuccessful expose the first two.
        /// </summary>
        private volatile bool _isRunning;
        private volatile bool _isSuccessful;
        private volatile bool _askedToCancel;

        private ITaskHost _host;

        //新的参数集合对象
        private SliceImageOptions _data;

        //当前处理的图片
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private ImageProjectManager _projectManager;

        /// <summary>
        /// Full-size rendering of the picture that every tile is cloned from. It is created in
        /// PrepareOriginalImage and disposed by ReleaseResources when the run completes or is
        /// canceled.
        /// </summary>
        private Bitmap _originalImage;
        /// <summary>
        /// Chooses the tile pixel format: 32-bit ARGB when the document background is transparent,
        /// 24-bit RGB otherwise.
        /// </summary>
        private bool _isOriginalImageTransparent;

        private int _totalTiles;
        private int _processedTiles;
        private Size _originalImageSize;

        private int _rows;
        private int _cols;

        //在线程处理函数中经常使用的字符串。
        private string _originalImageFileName;
        private string _outputFileExtension;// .jpg .png

        /// <summary>
        /// Tiles in row-major order, rebuilt by PrepareTileList on each Start. Index i in
        /// ThreadProc addresses this list.
        /// </summary>
        private List<SliceImageTile> _tileList;

        /// <summary>
        /// 属性。
        /// </summary>
        public bool IsRunning
        {
            get { return _isRunning; }
        }

        public bool IsSuccessful
        {
            get { return _isSuccessful; }
        }

        /// <summary>
        /// Returns an empty string when no tiles have been laid out.
        /// </summary>
        public string FirstTileImageFile
        {
            get
            {
                string imgFile = String.Empty;
                if (_tileList.Count > 0)
                {
                    imgFile = _tileList[0].OutputFile;
                }
                return imgFile;
            }
        }

        public SliceImageWorker(ITaskHost host)
        {
            _host = host;
            _data = new SliceImageOptions();
            _tileList = new List<SliceImageTile>();
        }

        /// <summary>
        /// Only sets the flag. The thread sees it before the next tile, so a tile already being
        /// written finishes first.
        /// </summary>
        public void Stop()
        {
            _askedToCancel = true;
        }

        /// <summary>
        /// 准备好需要操作的对象数据之后，开始处理会话。
        /// </summary>
        /// <returns></returns>
        public bool Start(IPicBox picBox, IPicDocument picDoc, ImageProjectManager projectMananger, SliceImageOptions data)
        {
            //缓存一下前端数据，设置当前处理对象。
            _picBox = picBox;
            _picDoc = picDoc;
            _projectManager = projectMananger;
            // Options are taken into the worker's own SliceImageOptions with CopyFrom, and
            // PrepareTileList later passes this object to UpdateTilesWithImageSize.
            _data.CopyFrom(data);

            //先要必须的准备条件。

            bool bRet = PrepareTask();
            // When preparation fails or yields no tiles, no thread starts and neither host
            // completion callback is called.
            if (bRet == false)
            {
                //无法生成操作任务
                return false;
            }

            _host.InitProgress(_totalTiles);

            //开启线程，进行操作。

            Thread thread = new Thread(new ThreadStart(ThreadProc));
            // The worker thread takes the caller's UI culture, so the resource strings it formats
            // for progress and errors are in the same language.
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            // State is reset before thread.Start so the new thread never sees values left from a
            // previous run.
            _isRunning = true;
            _isSuccessful = false;
            _askedToCancel = false;
            _processedTiles = 0;

            thread.Start();

            // True means only that the thread started. The outcome arrives later through the host
            // callbacks and IsSuccessful.
            return true;
        }

        private void ThreadProc()
        {
            try
            {
                //依次操作将要输出的瓦片。
                for (int i = 0; i < _totalTiles; i++)
                {
                    //操作中检查是否收到取消命令。
                    if (_askedToCancel)
                    {
                        CancelTask();
                        // Returns right after canceling so the check after the loop cannot call
                        // CancelTask a second time.
                        return;
                    }

                    //正在操作画布内容。
                    string infoText = MessageResources.GetInfoText_WritingFile(_tileList[i].OutputFile);

                    _host.ShowProgressMessage(infoText);

                    //处理内部的一个图片。
                    ProcessTile(i);

                    //发送进度通知
                    _host.IncreaseProgress();
                    // Counted after the host is notified. A tile that ProcessTile skips for having
                    // no size still counts as processed.
                    _processedTiles++;
                }

            }
            catch (Exception ex)
            {
                //提示操作异常。
                string errorText = Resources.SliceImageWorker_ErrorSlicingImage;
                // An exception ends the loop early, so _processedTiles stays below _totalTiles and
                // the check below takes the cancel path.
                _host.ReportException(errorText, ex);
            }

            //操作完毕，统一提示一下，显示任务完成。
            if (_processedTiles >= _totalTiles)
            {
                // Reached only when every tile was processed, for example 6 of 6 on a 2 by 3 grid.
                // With 5 of 6 after an exception, CancelTask runs instead.
                CompleteTask();
            }
            else
            {
                CancelTask();
            }
        }

        /// <summary>
        /// 裁剪部分图片数据的操作。
        /// </summary>
        /// <param name="index"></param>
        private void ProcessTile(int index)
        {
            SliceImageTile tile = _tileList[index];
            // Tiles with a zero or negative width or height are skipped and no file is written for
            // them.
            if (tile == null || tile.Size.Width <= 0 || tile.Size.Height <= 0)
            {
                return;
            }

            //透明的图片需要特殊处理。
            PixelFormat fmt = _isOriginalImageTransparent ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb;

            Rectangle rect = new Rectangle(tile.Left, tile.Top, tile.Size.Width, tile.Size.Height);
            // Copies the tile rectangle, in canvas coordinates from PrepareTileList, out of the
            // rendered image in the chosen pixel format.
            using (Bitmap srcBitmap = _originalImage.Clone(rect, fmt))
            {
                //位图文件保存，必须设置DPI，这样图片编辑器打开图片时--单位才是1英寸=2.54毫米，7680像素=3264毫米，高度一样的缩放关系。
                //原始文件是：1271像素=537毫米，克隆图片前，yResolution=600DPI，克隆图片后，yResolution=96DPI。
                //因为克隆图片操作，会导致丢失原先的DPI信息。
                float imgResolutionX = _originalImage.HorizontalResolution;
                float imgResolutionY = _originalImage.VerticalResolution;
                srcBitmap.SetResolution(imgResolutionX, imgResolutionY);
                // Only JPEG tiles get the original image's property items (EXIF metadata) copied
                // onto them.
                if (_data.OutputImageFormat == OutputImageFormat.Jpeg)
                {
                    //设置EXIF信息
                    List<PropertyItem> propertyItems = _picBox.GetOriginalImagePropertyItems();
                    ImagePropertyHelperForExporter.SetImageMetaDataToDestImage(_picBox.GetImage(), propertyItems, srcBitmap);
                }

                //将临时图片写入文件
                UtilAppImage.ExportImageToFile(srcBitmap, tile.OutputFile);
            }
        }

        /// <summary>
        /// 核心功能--获取原始图片，计算标尺，创建相应的瓦片缩略图，分别命名，依次输出。
        /// </summary>
        /// <returns></returns>
        private bool PrepareTask()
        {
            // Any exception in the try block, including from tile layout or rendering, is logged
            // through LogHelper and makes the method return false.
            bool ret = false;

            //Create output folder if it does not existed.
            try
            {
                if (!Directory.Exists(_data.OutputFolder))
                {
                    Directory.CreateDirectory(_data.OutputFolder);
                }

                // The tile grid is fitted to the picture box's canvas size.
                _originalImageSize = _picBox.CanvasSize;
                // Every tile name starts with the project file's name, without folder or
                // extension.
                _originalImageFileName = Path.GetFileNameWithoutExtension(_projectManager.FilePath);
                _outputFileExtension = ConstructOutputFileExtension(_data.OutputImageFormat);

                PrepareTileList();

                //可能不会操作图片
                if (_totalTiles <= 0)
                {
                    // With no tiles the picture is never rendered and Start reports failure.
                    return ret;
                }

                _host.ShowProgressMessage(Resources.SliceImageWorking_Preparing);
                PrepareOriginalImage();
                ret = true;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(MessageResources.GetErrorText_FailedToCreateFolder(_data.OutputFolder), ex);
            }

            _host.ClearProgressMessage();

            return ret;
        }

        private void CompleteTask()
        {
            _isRunning = false;
            _isSuccessful = true;
            // _isSuccessful is set only here, so a canceled run leaves it false as Start set it.
            ReleaseResources();

            _host.OnTaskCompleted();
        }

        private void CancelTask()
        {
            _isRunning = false;
            ReleaseResources();

            _host.OnTaskCanceled();
        }

        /// <summary>
        /// Walks rows top to bottom and columns left to right, adding heights into y and widths
        /// into x. For example, column widths 100 and 150 with row heights 80 and 60 give four
        /// tiles: (0,0) 100x80, (100,0) 150x80, (0,80) 100x60 and (100,80) 150x60.
        /// </summary>
        private void PrepareTileList()
        {
            SliceImageOptions.UpdateTilesWithImageSize(_data, _originalImageSize);

            _rows = _data.TileRowHeights.Count;
            _cols = _data.TileColWidths.Count;
            // A grid with zero rows or zero columns gives zero tiles, which PrepareTask treats as
            // failure.
            _totalTiles = _rows * _cols;

            _tileList.Clear();

            int y = 0;
            for (int row = 0; row < _rows; row++)
            {
                int x = 0;
                int height = _data.TileRowHeights[row];

                for (int col = 0; col < _cols; col++)
                {
                    int width = _data.TileColWidths[col];
                    SliceImageTile tile = new SliceImageTile();
                    tile.Left = x;
                    tile.Top = y;
                    tile.Size = new Size(width, height);
                    tile.OutputFile = ConstructOutputFileName(row, col, _rows, _cols);

                    _tileList.Add(tile);

                    x += width;
                }

                y += height;
            }
        }

        private void PrepareOriginalImage()
        {
            // Disposes any bitmap left from an earlier preparation before replacing it.
            ReleaseResources(); //释放旧图片。

            //复制当前编辑中的文档。
            _originalImage = PicBoxHelper.CreateImageFromPicBox(_picBox, _picDoc);
            _isOriginalImageTransparent = DocHelper.IsBackgroundTransparent(_picDoc);
        }

        private string ConstructOutputFileName(int row, int col, int totalRows, int totalCols)
        {
            //数字输出要补齐前导零。
            int digits = UtilValue.CalcDigitsForInt((totalRows > totalCols) ? totalRows : totalCols);
            string rowString = UtilConverter.ToStringWithLeadingZeros(row + 1, digits);
            string colString = UtilConverter.ToStringWithLeadingZeros(col + 1, digits);

            //字符串连接起来。
            string tileString = _originalImageFileName + "_" + rowString + "_" + colString;

            //Output resulted image
            return Path.Combine(_data.OutputFolder, tileString + _outputFileExtension);
        }

        private string ConstructOutputFileExtension(OutputImageFormat format)
        {
            string ext = string.Empty;
            //decide the output file name extension - .bmp,.png, .jpg
            switch (format)
            {
                case OutputImageFormat.Bmp:
                    ext = UtilImageFileName.GetImageFileExt(ImageType.Bmp);
                    break;
                case OutputImageFormat.Png:
                    ext = UtilImageFileName.GetImageFileExt(ImageType.Png);
                    break;
                // Jpeg, and any format not listed, gets the JPEG extension.
                default:
                case OutputImageFormat.Jpeg:
                    ext = UtilImageFileName.GetImageFileExt(ImageType.Jpeg);
                    break;
            }

            return ext;
        }

        private void ReleaseResources()
        {
            // Nulls the field after disposing it, so repeated calls do nothing.
            if (_originalImage != null)
            {
                _originalImage.Dispose();
                _originalImage = null;
            }
        }

        private void FillWithBackGroundColor(Graphics g)
        {
            if (_isOriginalImageTransparent)
            {
                g.Clear(Color.Transparent);
            }
            else
            {
                g.Clear(SimpleColor.ToDotNetColor(_picDoc.ImageSettings.CanvasSettings.BackColor));
            }
        }

    }
}
