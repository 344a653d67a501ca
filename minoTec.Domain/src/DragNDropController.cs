/*
 * Turns drag-and-drop onto a WinForms control into image and text edits. Dropped image files come
 * first, then web image URLs (from plain text or from HTML), then plain text. Each drop stores its
 * client position, the file path or URL and the source kind in fields. It then either starts the
 * work or shows a context menu, whose choice arrives later through HandleAction and reads those
 * same fields. Loading and shape creation are posted with BeginInvoke, so they run on the
 * control's thread after the drop handler has returned.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Editor;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Implements IActionHandler so that context-menu choices arrive as numeric ids in
    /// HandleAction; only ids 0, 1 and 2 lead to any work.
    /// </summary>
    internal class DragNDropController : IActionHandler
    {
        private Control _control;
        private IProgressUpdater _progressUpdater = null;
        private IPicBox _picBox;
        private IEditController _editController;
        private IDomainController _domainController;
        private IUIResourceManager _uiResourceManager;

        /// <summary>
        /// Drop point in client coordinates of the picture box, kept so that the menu check and the
        /// deferred actions can convert it to image coordinates later.
        /// </summary>
        private int _xMouseDrop;
        private int _yMouseDrop;
        /// <summary>
        /// Path of the last dropped image file; the file-based deferred actions read it when they
        /// finally run.
        /// </summary>
        private string _dataDragFile = string.Empty;
        /// <summary>
        /// URL and file name of the last dropped web image, read by the network-based deferred
        /// actions.
        /// </summary>
        private NetworkImage _networkImage;

        /// <summary>
        /// Kind of the last drop; AsynLoadImage, AsynAddImageShape and AsynFillShapeWithImage
        /// branch on it and do nothing while it is Unknown or Text.
        /// </summary>
        private DragSource _currentDragSource = DragSource.Unknown;

        public DragNDropController(Control control, IDomainController domainController,
            IUIResourceManager uiResourceManager, IPicBox picBox, IProgressUpdater progressUpdater)
        {
            _control = control;
            _domainController = domainController;
            _uiResourceManager = uiResourceManager;
            _picBox = picBox;
            // The edit controller is also cast to IShapeProvider throughout to read the current
            // selection.
            _editController = _domainController.EditController;
            _progressUpdater = progressUpdater;

            // A null control leaves this controller with no drag events wired.
            if (_control != null)
            {
                _control.AllowDrop = true;
                _control.DragEnter += new DragEventHandler(OnDragEnter);
                _control.DragDrop += new DragEventHandler(OnDragDrop);
            }
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // e.X and e.Y are screen coordinates; the converted copy is stored for position
                // checks, while the handlers get the raw values and only forward them to
                // ShowPopupMenu.
                int xMouse = e.X;
                int yMouse = e.Y;

                // Reset before any checks, so a drop that matches no handler leaves no stale
                // source for a later menu action.
                _currentDragSource = DragSource.Unknown;
                IDataObject data = e.Data;
                if (IsDragAllowed(e.Data))
                {
                    // The picture box is cast to Control so that the screen point can be mapped
                    // into its client area.
                    Point p = ((Control)_picBox).PointToClient(new Point(xMouse, yMouse));
                    _xMouseDrop = p.X;
                    _yMouseDrop = p.Y;

                    List<string> lsFormat = new List<string>(data.GetFormats());

                    // File drops take priority, so any text or HTML carried along with them is
                    // ignored.
                    if (lsFormat.Contains(DataFormats.FileDrop))
                    {
                        HandleDragFile(data, xMouse, yMouse);
                    }
                    else
                    {
                        NetworkImage networkImage;
                        if (IsNetworkImage(data, out networkImage))
                        {
                            HandleNetworkImage(networkImage, xMouse, yMouse);
                        }
                        else if (lsFormat.Contains(DataFormats.Text) || lsFormat.Contains(DataFormats.UnicodeText))
                        {
                            HandleDragText(data, xMouse, yMouse);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Copy is offered for any file or text payload; the finer checks on image type and
                // URL form happen only at drop, so an accepted drag can still end with no effect.
                e.Effect = IsDragAllowed(e.Data) ? DragDropEffects.Copy : DragDropEffects.None;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// True when there is a selection, ShapeTraverseHelper accepts it for block text, and the
        /// drop point, converted to image coordinates, lies inside the selected shapes.
        /// </summary>
        private bool CurrentShapesSupportTextDrag()
        {
            List<IShape> lsSelectedShapes = ((IShapeProvider)_editController).SelectedShapes;
            if (lsSelectedShapes == null)
            {
                return false;
            }

            if (!ShapeTraverseHelper.SupportBlockText(lsSelectedShapes))
            {
                return false;
            }

            float x, y;
            _picBox.FromViewToImage(_xMouseDrop, _yMouseDrop, out x, out y);
            if (!UtilShape.ShapesContainPoint(lsSelectedShapes, x, y))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same three-step test as CurrentShapesSupportTextDrag but using SupportFillImage; its
        /// result sets whether a popup menu item is visible.
        /// </summary>
        private bool CurrentShapesSupportImageDrag()
        {
            List<IShape> lsSelectedShapes = ((IShapeProvider)_editController).SelectedShapes;
            if (!ShapeTraverseHelper.SupportFillImage(lsSelectedShapes))
            {
                return false;
            }

            float x, y;
            _picBox.FromViewToImage(_xMouseDrop, _yMouseDrop, out x, out y);
            if (!UtilShape.ShapesContainPoint(lsSelectedShapes, x, y))
            {
                return false;
            }

            return true;
        }

        private void HandleDragText(IDataObject data, int x, int y)
        {
            string strText = "";
            // Unicode text is preferred over ANSI text when both are present.
            if (data.GetDataPresent(DataFormats.UnicodeText))
            {
                strText = data.GetData(DataFormats.UnicodeText).ToString();
            }
            else if (data.GetDataPresent(DataFormats.Text))
            {
                strText = data.GetData(DataFormats.Text).ToString();
            }

            // Empty text, or no image open, ends the drop with the source still Unknown.
            if (string.IsNullOrEmpty(strText))
            {
                return;
            }

            if (!_picBox.HasImageOpened)
            {
                return;
            }

            _currentDragSource = DragSource.Text;
            // A drop over a selected, text-capable shape replaces that shape's text; a drop
            // anywhere else creates a new text shape at the drop point.
            if (CurrentShapesSupportTextDrag())
            {
                SetTextForCurrentShape(strText);
            }
            else
            {
                AddNewTextShape(strText);
            }
        }

        private void HandleDragFile(IDataObject data, int x, int y)
        {
            if (!data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            // FileDrop data is an array of paths; only the first one with a recognised image type
            // is used, so dropping a.txt and b.png together uses b.png.
            Array strarr = (Array)data.GetData(DataFormats.FileDrop);
            string imagefile = GetFirstImageFile(strarr);
            if (string.IsNullOrEmpty(imagefile) || !File.Exists(imagefile))
            {
                return;
            }

            _dataDragFile = imagefile;
            _currentDragSource = DragSource.ImageFile;
            ImageType imageType = UtilImageType.GetImageTypeByFile(_dataDragFile);
            // An SVG, or a drop with no image open, is loaded as the whole document. Otherwise
            // holding Ctrl adds the image as a shape at once, and without Ctrl the menu lets the
            // user choose.
            if (_picBox.HasImageOpened && imageType != ImageType.Svg)
            {
                if (UtilKeyboard.IsCtrlKeyPressed())
                {
                    AsynAddImageShapeFromFile();
                }
                else
                {
                    ShowPopupMenu(x, y);
                }
            }
            else
            {
                AsynLoadImageFromFile(imagefile);
            }
        }

        private void HandleNetworkImage(NetworkImage networkImage, int x, int y)
        {
            // Needs both a URL and a known type; TryParseImageUrl sets them together.
            if (networkImage == null || string.IsNullOrEmpty(networkImage.URL) || networkImage.ImageType == ImageType.Unknown)
            {
                return;
            }

            _currentDragSource = DragSource.UrlImage;
            if (_picBox.HasImageOpened)
            {
                // Stored here for the menu-driven actions that run later; AsynLoadImageFromNetwork
                // stores the value itself.
                this._networkImage = networkImage;
                if (UtilKeyboard.IsCtrlKeyPressed())
                {
                    AsynAddImageShapeFromNetwork();
                }
                else
                {
                    ShowPopupMenu(x, y);
                }
            }
            else
            {
                AsynLoadImageFromNetwork(networkImage);
            }
        }

        /// <summary>
        /// Decides by format names alone; the payload itself is not read here.
        /// </summary>
        private bool IsDragAllowed(IDataObject data)
        {
            List<string> lsFormat = new List<string>(data.GetFormats());
            if (lsFormat.Contains(DataFormats.FileDrop))
            {
                return true;
            }
            if (lsFormat.Contains(DataFormats.Text) || lsFormat.Contains(DataFormats.UnicodeText))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Plain text is tried first, then the string UtilString extracts from the HTML. The out
        /// value is always a new instance and is filled only when a match is found.
        /// </summary>
        private bool IsNetworkImage(IDataObject data, out NetworkImage networkImage)
        {
            networkImage = new NetworkImage();
            string strUrl = string.Empty;
            if (data.GetDataPresent(DataFormats.Text))
            {
                strUrl = data.GetData(DataFormats.Text).ToString();
                if (TryParseImageUrl(strUrl, networkImage))
                {
                    return true;
                }
            }

            if (data.GetDataPresent(DataFormats.Html))
            {
                strUrl = UtilString.GetImageSrcFromHtmlString(data.GetData(DataFormats.Html).ToString());
                if (TryParseImageUrl(strUrl, networkImage))
                {
                    return true;
                }
            }
            return false;
        }

        private bool TryParseImageUrl(string strURL, NetworkImage networkImage)
        {
            if (string.IsNullOrWhiteSpace(strURL))
            {
                return false;
            }

            strURL = strURL.Trim();
            string strURLLower = strURL.ToLower();
            if (!strURLLower.StartsWith("http://") && !strURLLower.StartsWith("https://"))
            {
                return false;
            }

            int index = strURL.LastIndexOf('/');
            if (index < 0)
            {
                return false;
            }

            string name = strURL.Substring(index + 1, strURL.Length - index - 1);
            if (string.IsNullOrWhiteSpace(name))
            {
                return false;
            }

            // Extensions are tried in this order and the first one contained in the name wins,
            // setting all three fields of networkImage.
            if (!TryParseImageUrl(strURL, name, ".png", networkImage) && !TryParseImageUrl(strURL, name, ".jpg", networkImage) &&
                !TryParseImageUrl(strURL, name, ".jpeg", networkImage) && !TryParseImageUrl(strURL, name, ".gif", networkImage) &&
                !TryParseImageUrl(strURL, name, ".tif", networkImage) && !TryParseImageUrl(strURL, name, ".tiff", networkImage) &&
                !TryParseImageUrl(strURL, name, ".bmp", networkImage))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matches the extension anywhere in the lower-cased name. The file name is cut just after
        /// the first match and keeps its original letter case.
        /// </summary>
        private bool TryParseImageUrl(string url, string filePart, string fileExt, NetworkImage networkImage)
        {
            bool result = false;
            string strFileNameLower = filePart.ToLower();
            if (strFileNameLower.Contains(fileExt))
            {
                networkImage.URL = url;
                networkImage.FileName = filePart.Substring(0, strFileNameLower.IndexOf(fileExt) + fileExt.Length);
                networkImage.ImageType = UtilImageType.GetImageTypeByFileExt(fileExt);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns the first non-null entry whose path maps to a known image type, or an empty
        /// string for a null array or when no entry matches.
        /// </summary>
        private string GetFirstImageFile(Array array)
        {
            string file = string.Empty;
            if (array == null)
            {
                return string.Empty;
            }

            foreach (object o in array)
            {
                if (o == null)
                {
                    continue;
                }

                string f = o.ToString();
                ImageType type = UtilImageType.GetImageTypeByFile(f);
                if (type != ImageType.Unknown)
                {
                    file = f;
                    break;
                }
            }

            return file;
        }

        /// <summary>
        /// Loads the file as the document through the domain controller under a wait cursor. The
        /// previous cursor is restored even on failure, and errors are shown rather than rethrown.
        /// </summary>
        private void LoadImageFromFile(string file)
        {
            Cursor saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _domainController.LoadImage(file);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(String.Format(Properties.Resources.DragNDropFileController_ErrLoadImage, file), ex);
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }

        /// <summary>
        /// Reads the file's bytes with progress reporting and returns them only if
        /// UtilImage.IsImageData accepts them; returns null after a read error or for non-image
        /// content.
        /// </summary>
        private byte[] LoadImageFile(string file)
        {
            byte[] imageData = null;

            Cursor saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GC.Collect();
                imageData = UtilFile.LoadBinaryDataFromFile(file, _progressUpdater);
                if (!UtilImage.IsImageData(imageData))
                {
                    imageData = null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(String.Format(Properties.Resources.DragNDropFileController_ErrLoadImage, file), ex);
            }
            finally
            {
                // The progress display is reset whether or not the read succeeded.
                _progressUpdater.Reset();
                Cursor.Current = saveCursor;
            }
            return imageData;
        }

        /// <summary>
        /// Downloads the image into memory and returns its bytes. Returns null if the download
        /// fails, yields no stream, or the bytes are not image data; disposing AutoWaitCursor ends
        /// the wait cursor.
        /// </summary>
        private byte[] LoadImageFromNetwork(string url)
        {
            byte[] imageData = null;

            using (new AutoWaitCursor())
            {
                try
                {
                    GC.Collect();
                    MemoryStream memoryStream = null;
                    if (NetImageDownloader.DownloadImage(url, out memoryStream) && memoryStream != null)
                    {
                        imageData = memoryStream.ToArray();
                    }
                    if (!UtilImage.IsImageData(imageData))
                    {
                        imageData = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(String.Format(Properties.Resources.DragNDropFileController_ErrLoadImage, url), ex);
                }
            }
            return imageData;
        }

        /// <summary>
        /// Creates a text shape anchored at the drop point, converted to image coordinates.
        /// </summary>
        private void AddNewTextShape(string strText)
        {
            float x, y;
            _picBox.FromViewToImage(_xMouseDrop, _yMouseDrop, out x, out y);
            _editController.CreateTextShape(strText, x, y);
        }

        /// <summary>
        /// Checks again for an open image and text support before the edit controller applies the
        /// text to its current shape.
        /// </summary>
        private void SetTextForCurrentShape(string strText)
        {
            List<IShape> lsSelectedShapes = ((IShapeProvider)_editController).SelectedShapes;
            if (_picBox.HasImageOpened)
            {
                if (ShapeTraverseHelper.SupportBlockText(lsSelectedShapes))
                {
                    _editController.SetTextForCurrentShape(strText);
                }
            }
        }

        /// <summary>
        /// Sets item visibility before menu 1 is shown at the drop position.
        /// </summary>
        private void ShowPopupMenu(int xMouse, int yMouse)
        {
            this.SetControlStatus();
            _uiResourceManager.ShowContextMenu(_control, 1, xMouse, yMouse);
        }

        /// <summary>
        /// Item 2 of menu 1 is visible only when the selected shapes accept an image fill and
        /// contain the drop point.
        /// </summary>
        private void SetControlStatus()
        {
            bool result = CurrentShapesSupportImageDrag();

            _uiResourceManager.SetMenuItemVisible(1, 2, result);
        }

        /// <summary>
        /// Formats the download error message with the URL and adds the exception details when one
        /// is given.
        /// </summary>
        private void ShowDownloadError(string url, Exception ex = null)
        {
            string msg = string.Format(Properties.Resources.DragNDropFileController_ErrDownloadImage, url);
            if (ex == null)
            {
                LogHelper.ShowError(msg);
            }
            else
            {
                LogHelper.ShowError(msg, ex);
            }
        }

        #region AsynControlMethods

        private delegate void DelegateLoadImage(string file);

        private delegate void DelegateVoid();

        /// <summary>
        /// These dispatchers read the stored drop source; after a text drop, or no drop at all,
        /// they do nothing.
        /// </summary>
        private void AsynLoadImage()
        {
            switch (_currentDragSource)
            {
                case DragSource.ImageFile:
                    AsynLoadImageFromFile(_dataDragFile);
                    break;
                case DragSource.UrlImage:
                    AsynLoadImageFromNetwork(_networkImage);
                    break;
            }
        }

        private void AsynAddImageShape()
        {
            switch (_currentDragSource)
            {
                case DragSource.ImageFile:
                    AsynAddImageShapeFromFile();
                    break;
                case DragSource.UrlImage:
                    AsynAddImageShapeFromNetwork();
                    break;
            }
        }

        private void AsynFillShapeWithImage()
        {
            switch (_currentDragSource)
            {
                case DragSource.ImageFile:
                    AsynFillShapeWithImageFromFile();
                    break;
                case DragSource.UrlImage:
                    AsynFillShapeWithImageFromNetwork();
                    break;
            }
        }

        /// <summary>
        /// BeginInvoke queues the call on the control's thread and returns at once, so the drop
        /// event finishes before loading starts.
        /// </summary>
        private void AsynLoadImageFromFile(string strFile)
        {
            _control.BeginInvoke(new DelegateLoadImage(LoadImageFromFile), strFile);
        }

        private void AsynAddImageShapeFromFile()
        {
            _control.BeginInvoke(new DelegateVoid(AddNewImageShapeFromFile));
        }

        private void AsynFillShapeWithImageFromFile()
        {
            _control.BeginInvoke(new DelegateVoid(FillShapeWithImageFromFile));
        }

        #endregion

        #region FileMethods

        /// <summary>
        /// Reads the file at the time the action runs; if no image is open by then, nothing
        /// happens.
        /// </summary>
        private void AddNewImageShapeFromFile()
        {
            if (_picBox.HasImageOpened)
            {
                byte[] imageData = LoadImageFile(_dataDragFile);
                if (imageData != null)
                {
                    float x, y;
                    _picBox.FromViewToImage(_xMouseDrop, _yMouseDrop, out x, out y);
                    _editController.CreateImageShape(Path.GetFileName(_dataDragFile), imageData, x, y);
                }
            }
        }

        /// <summary>
        /// Needs a non-null selection that accepts an image fill; the drop position is not checked
        /// again here.
        /// </summary>
        private void FillShapeWithImageFromFile()
        {
            List<IShape> lsSelectedShapes = ((IShapeProvider)_editController).SelectedShapes;
            if (_picBox.HasImageOpened && lsSelectedShapes != null && ShapeTraverseHelper.SupportFillImage(lsSelectedShapes))
            {
                byte[] imageData = LoadImageFile(_dataDragFile);
                if (imageData != null)
                {
                    _editController.FillCurrentShapeWithImage(Path.GetFileName(_dataDragFile), imageData);
                }
            }
        }

        #endregion

        #region NetworkMethods

        /// <summary>
        /// Stores the image before queuing, because OpenImageFromNetwork takes no argument and
        /// reads the field.
        /// </summary>
        private void AsynLoadImageFromNetwork(NetworkImage networkImage)
        {
            _networkImage = networkImage;
            _control.BeginInvoke(new DelegateVoid(OpenImageFromNetwork));
        }

        private void AsynAddImageShapeFromNetwork()
        {
            _control.BeginInvoke(new DelegateVoid(AddNewImageShapeFromNetwork));
        }

        private void AsynFillShapeWithImageFromNetwork()
        {
            _control.BeginInvoke(new DelegateVoid(FillShapeWithImageFromNetwork));
        }

        /// <summary>
        /// Downloads the image, builds a Bitmap over the stream and passes both to LoadImage as the
        /// new document. On success neither is disposed here, since a Bitmap made from a stream
        /// needs that stream to stay open. On any failure both are disposed and a download error is
        /// shown.
        /// </summary>
        private void OpenImageFromNetwork()
        {
            if (_networkImage == null)
            {
                return;
            }

            MemoryStream mem = null;
            Bitmap img = null;
            bool bLoaded = false;
            Cursor saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (NetImageDownloader.DownloadImage(_networkImage.URL, out mem) && mem != null)
                {
                    img = new Bitmap(mem);
                    bLoaded = _domainController.LoadImage(img, mem, _networkImage.FileName);
                }
                // A false return from LoadImage also counts as a failure.
                if (!bLoaded)
                {
                    ShowDownloadError(_networkImage.URL);
                }
            }
            catch (Exception ex)
            {
                ShowDownloadError(_networkImage.URL, ex);
            }
            finally
            {
                Cursor.Current = saveCursor;
            }

            // This cleanup runs after the finally block, so it also covers the exceptions caught
            // above.
            if (!bLoaded)
            {
                if (img != null)
                {
                    img.Dispose();
                }
                if (mem != null)
                {
                    mem.Dispose();
                }
            }
        }

        /// <summary>
        /// Reuses the URL stored at drop time and downloads the image again at this point.
        /// </summary>
        private void AddNewImageShapeFromNetwork()
        {
            if (_picBox.HasImageOpened)
            {
                byte[] imageData = LoadImageFromNetwork(_networkImage.URL);
                if (imageData != null)
                {
                    float x, y;
                    _picBox.FromViewToImage(_xMouseDrop, _yMouseDrop, out x, out y);
                    _editController.CreateImageShape(_networkImage.FileName, imageData, x, y);
                }
            }
        }

        private void FillShapeWithImageFromNetwork()
        {
            List<IShape> lsSelectedShapes = ((IShapeProvider)_editController).SelectedShapes;
            if (_picBox.HasImageOpened && lsSelectedShapes != null && ShapeTraverseHelper.SupportFillImage(lsSelectedShapes))
            {
                byte[] imageData = LoadImageFromNetwork(_networkImage.URL);
                if (imageData != null)
                {
                    _editController.FillCurrentShapeWithImage(_networkImage.FileName, imageData);
                }
            }
        }

        #endregion

        /// <summary>
        /// 0 loads the dropped image as the document, 1 adds it as an image shape at the drop
        /// point, and 2 fills the selected shapes with it; 3 and unknown ids are ignored. Each
        /// action relies on fields set by the drop that came before it.
        /// </summary>
        public void HandleAction(int idAction)
        {
            switch (idAction)
            {
                case 0:
                    AsynLoadImage();
                    break;
                case 1:
                    AsynAddImageShape();
                    break;
                case 2:
                    AsynFillShapeWithImage();
                    break;
                case 3:
                    break;
            }
        }
    }
}
