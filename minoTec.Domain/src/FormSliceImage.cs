/*
 * A dialog that lets the user cut the current image into a grid of tiles and write each tile to a
 * folder. It keeps one working SliceImageOptions in _data. The caller first calls Init to supply
 * the image, document, project and settings, then SetData, then shows the form. Load copies _data
 * into the controls. After that, each control edit flows back through OnDataChanged into _data,
 * the tile grid is recomputed against the canvas size, and the preview is redrawn. Start validates
 * the tiles and hands _data to SliceImageWorker, which calls back through the ITaskHost methods.
 * Those methods marshal onto the UI thread, and on success they close the dialog with OK so the
 * caller can read GetData, FirstTileImageFile and OpenContainingFolder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// 图像切片对话框
    /// </summary>
    internal partial class FormSliceImage : Form, ISupportLayoutPersist, IToolbarHost, ITaskHost
    {
        #region 数据成员

        /// <summary>
        /// While true, OnDataChanged and _imageSlicerControl_DataChanged return at once. Code sets
        /// it around its own writes to controls so those writes are not read back into _data as if
        /// the user had made them.
        /// </summary>
        private bool _changedByCode;
        /// <summary>
        /// Keeps the Select and Pan toolbar buttons mutually exclusive. GetCurrentButton reports
        /// its pushed button id, as an EditToolbarButton value, to whoever hosts this toolbar.
        /// </summary>
        private ButtonGroupController _btnGroupController;
        private IFileService _fileService;
        private ImageProjectManager _projectManager;
        /// <summary>
        /// Wraps _cboxOutputFormat so that each item carries an OutputImageFormat value as an int.
        /// UpdateUI and CollectDataFromUI convert through CurrentItemInt.
        /// </summary>
        private CustomComboDropList _cboxDropListOutputFormat;

        /// <summary>
        /// 切片参数
        /// </summary>
        private SliceImageOptions _data;
        //是否打开含有切片后图像的文件夹
        private bool _openContainingFolder;

        /// <summary>
        /// 用于切片尺寸模式的RadioButton分组
        /// </summary>
        private RadioButtonGroup _rbGroupTileSizeMode;

        /// <summary>
        /// Created in InitMembers with this form passed in. Its IsRunning flag decides which
        /// buttons SetControlStatus enables.
        /// </summary>
        private SliceImageWorker _worker;
        /// <summary>
        /// These three fields stay null until Init runs. SetData, SetControlStatus, Load and most
        /// handlers dereference them, so Init must come before SetData and before the form is
        /// shown.
        /// </summary>
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private AppSettings _settings;

        #endregion

        #region 属性

        //是否打开含有切片后图像的文件夹
        public bool OpenContainingFolder
        {
            get { return _openContainingFolder; }
            set { _openContainingFolder = value; }
        }
        //切片后的第一个分块图像文件名：只有文件名，不包括文件的扩展名；
        //如果不存在，就返回空
        public string FirstTileImageFile
        {
            // Delegates straight to the worker, so the value only reflects a slicing run that has
            // already happened.
            get { return _worker.FirstTileImageFile; }
        }

        #endregion

        #region 构造函数

        public FormSliceImage()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures controls created there.
            InitMembers();
        }

        private void InitMembers()
        {
            // Raised while ranges and items are set up. Otherwise the ValueChanged and
            // SelectedIndexChanged handlers would run CollectDataFromUI while _data is still null,
            // since _data is created only at the end of this method.
            _changedByCode = true;

            //自定义工具栏颜色：更漂亮
            _toolStripMain.Renderer = new CustomToolStripSystemRenderer();

            //为工具栏按钮构建分组管理器；管理器内会自动维持按钮的分组和释放状态
            _btnGroupController = new ButtonGroupController();
            _btnGroupController.AddButton((int)EditToolbarButton.Edit, _toolButtonSelect);
            _btnGroupController.AddButton((int)EditToolbarButton.Pan, _toolButtonPan);
            // Makes Select the pushed tool when the dialog opens.
            _btnGroupController.ClickOnButton(_toolButtonSelect);

            //输出格式下拉列表框
            _cboxDropListOutputFormat = new CustomComboDropList();
            _cboxDropListOutputFormat.Init(_cboxOutputFormat);
            // Item ids are the enum values themselves. CurrentItemInt can therefore be cast
            // straight back to OutputImageFormat.
            _cboxDropListOutputFormat.AddItem((int)OutputImageFormat.Bmp, FileTypeDesc.BMP);
            _cboxDropListOutputFormat.AddItem((int)OutputImageFormat.Png, FileTypeDesc.PNG);
            _cboxDropListOutputFormat.AddItem((int)OutputImageFormat.Jpeg, FileTypeDesc.JPEG);

            //创建用于Radio分组
            _rbGroupTileSizeMode = new RadioButtonGroup();
            // Each radio button is keyed by its SliceImageTileSizeMode value. SelectButtonByID and
            // GetSelectedButtonID convert between mode and button through these ids.
            _rbGroupTileSizeMode.AddButton(_rbTileSize, (int)SliceImageTileSizeMode.ByTileSize);
            _rbGroupTileSizeMode.AddButton(_rbTileNumbers, (int)SliceImageTileSizeMode.ByTileNumbers);
            _rbGroupTileSizeMode.AddButton(_rbArbitrary, (int)SliceImageTileSizeMode.Arbitrary);

            //指定输入范围
            //这两个值决定了地图切片的行列数量。
            //如果设置得太小，那么每次切片操作后产生的图片数量较少。
            //如果设置得太大，那么每次切片操作后产生的图片数量较多。
            UtilUI.SetValueRange(_spinTileRows, 1, 1000);
            // Replaces the wide designer range (-100000..100000) on the row and column spinners
            // with 1..1000.
            UtilUI.SetValueRange(_spinTileCols, 1, 1000);

            //图像切片块的宽度和高度可以是任意大小（根据图像尺寸而变）；
            //范围必须大于或等于4；
            //才能确保至少能显示对应的网格线。物理上的意义就是图像切片块的尺寸不能太小。
            UtilUI.SetMaxUnlimitedRange(_spinTileWidth, 4);
            // The width and height spinners get a lower bound of 4, the same minimum that
            // ValidateData later enforces for every tile side.
            UtilUI.SetMaxUnlimitedRange(_spinTileHeight, 4);

            //初始化数据
            _data = new SliceImageOptions();
            // The worker receives this form, whose progress and completion methods below it calls
            // during a run.
            _worker = new SliceImageWorker(this);
            // From here on, control events are treated as user edits.
            _changedByCode = false;
        }

        /// <summary>
        /// 在显示该切片窗口之前，先指定输入数据和结果输出存放数据对象
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="picDoc"></param>
        /// <param name="fileService"></param>
        /// <param name="settings"></param>
        public void Init(IPicBox picBox, IPicDocument picDoc, ImageProjectManager projectManager, IFileService fileService, AppSettings settings)
        {
            // Only stores references and forwards them to the preview. It does not touch _data or
            // the controls.
            _picBox = picBox;
            _picDoc = picDoc;
            _projectManager = projectManager;
            _fileService = fileService;
            _settings = settings;

            //传入数据
            _imageSlicerControl.Init(picBox, picDoc, this);
        }
        //接受数据
        public void SetData(SliceImageOptions data)
        {
            // Copies into the form's own _data, so the caller's object is not changed until
            // GetData copies the edited values back.
            _data.CopyFrom(data);

            // Resolves SameAsOriginal into a concrete BMP, PNG or JPEG value, because the format
            // combo only holds those three.
            _data.OutputImageFormat = DetermineOutputImageFormat(data.OutputImageFormat);

            //检查切片的高度和宽度是否在图像的边界之内
            CheckTileSize();

            //检查切片的高度和宽度是否在图像的边界之内
            SliceImageOptions.UpdateTilesWithImageSize(_data, _picBox.CanvasSize);
        }
        //返回数据
        public void GetData(SliceImageOptions data)
        {
            // A null target is ignored and nothing is copied.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// 更新UI显示
        /// </summary>
        private void UpdateUI()
        {
            // Restores the previous flag instead of forcing false. A caller that was already
            // guarding therefore stays guarded after this returns.
            bool bOld = _changedByCode;
            _changedByCode = true;
            try
            {
                //单选框
                _rbGroupTileSizeMode.SelectButtonByID((int)_data.TileSizeMode);
                //栅格行列数
                _spinTileRows.Value = _data.TileRows;
                _spinTileCols.Value = _data.TileCols;
                //切片块的宽度和高度
                _spinTileWidth.Value = _data.TileWidth;
                _spinTileHeight.Value = _data.TileHeight;
                //切片块高度和宽度是否锁定不能修改
                _linkControl.IsLinked = _data.LockTileSize;
                //输出文件夹
                _txtOutputFolder.Text = _data.OutputFolder;
                //输出格式
                _cboxDropListOutputFormat.CurrentItemInt = (int)_data.OutputImageFormat;
                //JPEG质量
                _lblJpegQuality.Text = string.Format(Resources.FormSliceImage_JpegQuality, _data.JpegQuality);
                // TrackBar.Value and NumericUpDown.Value throw if the value is outside the
                // control's range. A JpegQuality outside 0..100, or a tile count outside 1..1000,
                // surfaces as an exception to the calling handler's catch block.
                _sliderJpegQuality.Value = _data.JpegQuality;
                //是否打开含有切片后图像的文件夹
                _cboxOpenContainingFolder.Checked = _openContainingFolder;

                // Pushes the current options to the preview. Callers that recompute tiles
                // afterwards send them to the preview a second time.
                _imageSlicerControl.UpdateData(_data);
            }
            finally
            {
                _changedByCode = bOld;
            }
        }
        /// <summary>
        /// 设置各个控件的可用性
        /// </summary>
        private void SetControlStatus()
        {
            // b1 means slicing is running, b2 means an output folder has been entered (whitespace
            // does not count), and b3 means the document has a defined scale.
            bool b1 = _worker.IsRunning;
            bool b2 = !string.IsNullOrWhiteSpace(_data.OutputFolder);
            bool b3 = _picDoc.HasDefinedScale;

            // Start needs an idle worker and a folder. While running, only Cancel is enabled and
            // the whole settings panel is disabled, so no user edit can change _data during a run.
            _btnStart.Enabled = !b1 && b2;
            _btnCancel.Enabled = b1;
            _btnClose.Enabled = !b1;
            _pnlSettings.Enabled = !b1;

            //控制边界固定的控件
            _spinTileWidth.Enabled = _data.TileSizeMode == SliceImageTileSizeMode.ByTileSize;
            // Each mode enables only its own inputs. ByTileSize enables width, height and the
            // link; ByTileNumbers enables rows and columns; Arbitrary enables neither, because the
            // grid is then edited by dragging in the preview.
            _spinTileHeight.Enabled = _data.TileSizeMode == SliceImageTileSizeMode.ByTileSize;

            //控制行列规定的控件
            _spinTileRows.Enabled = _data.TileSizeMode == SliceImageTileSizeMode.ByTileNumbers;
            _spinTileCols.Enabled = _data.TileSizeMode == SliceImageTileSizeMode.ByTileNumbers;

            //高度和宽度联动
            _linkControl.Enabled = _data.TileSizeMode == SliceImageTileSizeMode.ByTileSize;

            //JPEG质量滚动条
            _sliderJpegQuality.Enabled = _data.OutputImageFormat == OutputImageFormat.Jpeg;

            //图像预览控制：只有“任意边界”才能拖动控制点改变栅格位置
            _imageSlicerControl.CanModifyTiles = _data.TileSizeMode == SliceImageTileSizeMode.Arbitrary;

            // The spatial-distance converters need a document scale, so they are disabled without
            // one. The DPI converters stay enabled.
            _menuItemHSpatialDistance.Enabled = b3;
            _menuItemVSpatialDistance.Enabled = b3;
        }

        /// <summary>
        /// 将UI界面上的输入数据取出来，存入_data中
        /// </summary>
        private void CollectDataFromUI()
        {
            //单选框
            _data.TileSizeMode = (SliceImageTileSizeMode)_rbGroupTileSizeMode.GetSelectedButtonID();
            //栅格行列数
            _data.TileRows = (int)_spinTileRows.Value;
            // Decimal spinner values are cast to int here, which truncates any fraction.
            _data.TileCols = (int)_spinTileCols.Value;
            //切片块的宽度和高度
            _data.TileWidth = (int)_spinTileWidth.Value;
            // Width and height are read in every mode, even when their spinners are disabled.
            _data.TileHeight = (int)_spinTileHeight.Value;
            //切片块高度和宽度是否锁定不能修改
            _data.LockTileSize = _linkControl.IsLinked;
            //输出文件夹
            _data.OutputFolder = _txtOutputFolder.Text;
            //输出格式
            _data.OutputImageFormat = (OutputImageFormat)_cboxDropListOutputFormat.CurrentItemInt;
            //JPEG质量
            _data.JpegQuality = _sliderJpegQuality.Value;
            //是否打开含有切片后图像的文件夹
            _openContainingFolder = _cboxOpenContainingFolder.Checked;
        }

        /// <summary>
        /// 计算实际使用的图像输出格式；注意：传入的输出格式有个“自动”的选项；返回的是实际确定后的输出格式
        /// </summary>
        /// <param name="preferredOutputFormat"></param>
        /// <returns></returns>
        private OutputImageFormat DetermineOutputImageFormat(OutputImageFormat preferredOutputFormat)
        {
            //缺省的输出格式；如果确实无法按照给定的格式输出，那么就使用它
            OutputImageFormat outputImageFormat = OutputImageFormat.Jpeg;

            // A value outside the listed cases keeps the JPEG default. For example, SameAsOriginal
            // on an opened .bmp file yields Bmp, while on a new, unsaved image it yields Jpeg.
            switch (preferredOutputFormat)
            {
                case OutputImageFormat.SameAsOriginal: //自动确定输出格式：和打开文件的格式一样；但JPEG、TIFF等有损格式会另行确定
                    // A new image has no file path whose type could be inspected, so it gets the
                    // default format.
                    if (_projectManager.IsNewFile)
                    {
                        //新建的文件，必须指定保存输出格式；此时就使用缺省的格式输出
                        outputImageFormat = OutputImageFormat.Jpeg;
                    }
                    else
                    {
                        //已经存在的文件；那么就判断文件的格式，判断依据文件的扩展名
                        outputImageFormat = DetermineOutputImageFormatForFile(_projectManager.FilePath);
                    }
                    break;
                case OutputImageFormat.Bmp:
                case OutputImageFormat.Jpeg:
                case OutputImageFormat.Png:
                    //用户指定了输出格式为BMP、PNG、JPEG中之一；因此，就按照用户设定的格式输出即可
                    outputImageFormat = preferredOutputFormat;
                    break;
            }

            return outputImageFormat;
        }
        //根据文件的扩展名，确定输出文件格式
        private OutputImageFormat DetermineOutputImageFormatForFile(string file)
        {
            OutputImageFormat imageFormat = OutputImageFormat.Jpeg; //缺省的图像格式，与新建文件的缺省格式一致
            //获取打开文件的格式
            ImageType imageType = UtilImageType.GetImageTypeByFile(file);
            // Bmp maps to Bmp and Png maps to Png. Every other detected type, including an
            // unrecognised one, falls back to Jpeg.
            switch (imageType)
            {
                case ImageType.Bmp:
                    imageFormat = OutputImageFormat.Bmp;
                    break;
                case ImageType.Png:
                    imageFormat = OutputImageFormat.Png;
                    break;
                default:
                    imageFormat = OutputImageFormat.Jpeg;
                    break;
            }

            return imageFormat;
        }

        /// <summary>
        /// 更新预览图像
        /// </summary>
        private void RefreshImage()
        {
            _imageSlicerControl.Redraw();
        }

        //检查切片的高度和宽度是否在图像的边界之内
        private void CheckTileSize()
        {
            // Clamps only from above. For a 800x600 canvas, a tile height of 1000 becomes 600 and
            // a width of 500 stays 500. Sizes below 4 are left for ValidateData to catch.
            Size imageSize = _picBox.CanvasSize;
            //宽度和高度必须小于或等于图像尺寸
            if (_data.TileHeight >= imageSize.Height)
            {
                _data.TileHeight = imageSize.Height;
            }

            if (_data.TileWidth >= imageSize.Width)
            {
                _data.TileWidth = imageSize.Width;
            }
        }

        /// <summary>
        /// 校验切片块的边长是否合理
        /// 切片块太小，无意义，所以必须大于等于4；只有这样，切片块才有网格线
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // Checks the per-row heights and per-column widths that UpdateTilesWithImageSize
            // produced. One side under 4 pixels fails the whole check; for example, row heights
            // 250, 250, 3 fail.
            bool bResult = true;
            //检查切片块的高度是否合理
            foreach (int v in _data.TileRowHeights)
            {
                if (v < 4)
                {
                    bResult = false;
                    break;
                }
            }

            //检查切片块的宽度是否合理
            if (bResult == true)
            {
                foreach (int v in _data.TileColWidths)
                {
                    if (v < 4)
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            // On failure the user sees the error and focus moves to the output group. False stops
            // _btnStart_Click from starting the worker.
            if (!bResult)
            {
                UtilMsgBox.ShowErrorMsg(Resources.FormSliceImage_ErrorTileTooSmall);
                _gboxOutput.Focus();
            }

            return bResult;
        }

        /// <summary>
        /// UpdateUI writes _data into the controls under the guard first. The tiles are then
        /// recomputed and resent to the preview so it shows the new grid rather than the one
        /// UpdateUI passed.
        /// </summary>
        private void UpdateUIAndPreview()
        {
            //更新UI
            UpdateUI();
            //重新计算切片的高度和宽度；主要是图像宽度和高度的更新
            SliceImageOptions.UpdateTilesWithImageSize(_data, _picBox.CanvasSize);

            //更新界面和状态
            _imageSlicerControl.UpdateData(_data);

            SetControlStatus();
        }

        //空间距离转换为实际图像像素的单位和数值
        private bool GetInputForSpatialDistance(ref int pixelValue)
        {
            bool bOK = false;
            // The dialog is seeded with the current pixel value. The ref argument changes only
            // when the user confirms with OK.
            using (FormConvertSpatialDistanceToPixels form = new FormConvertSpatialDistanceToPixels(_picDoc.ScaleInfo,
                _settings.UnitSettings.LengthUnits, 4.0, true))
            {
                form.PixelValue = pixelValue;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Adding 0.5 before the int cast rounds positive values to nearest, for
                    // example 37.5 becomes 38 and 12.4 becomes 12.
                    pixelValue = (int)(form.PixelValue + 0.5);
                    bOK = true;
                }
            }

            return bOK;
        }
        //DPI距离转换为实际图像像素的单位和数值
        private bool GetInputForDPIDistance(ref int pixelValue)
        {
            bool bOK = false;
            // Same flow as the spatial converter, but the dialog also receives the picture box's
            // current DPI.
            using (FormConvertDPIDistanceToPixels form = new FormConvertDPIDistanceToPixels(
                _picDoc.ScaleInfo, _settings.UnitSettings.LengthUnits, 4.0, _picBox.CurrentDPI, true))
            {
                form.PixelValue = pixelValue;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Same half-up rounding as the spatial converter, for example 99.6 becomes
                    // 100.
                    pixelValue = (int)(form.PixelValue + 0.5);
                    bOK = true;
                }
            }

            return bOK;
        }

        #endregion

        #region 事件

        /// <summary>
        /// The controls are filled from _data, which SetData prepared before the form was shown.
        /// </summary>
        private void FormSliceImage_Load(object sender, EventArgs e)
        {
            try
            {
                //水平居中显示按钮
                UtilUI.HCenterControls(_pnlButtons, new Control[] { _btnStart, _btnCancel, _btnClose });

                //更新界面
                UpdateUI();

                // Must follow UpdateUI so enable states match the loaded mode and format.
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Keeps the three buttons centred whenever the form changes size.
        /// </summary>
        private void FormSliceImage_Resize(object sender, EventArgs e)
        {
            try
            {
                //水平居中显示按钮
                UtilUI.HCenterControls(_pnlButtons, new Control[] { _btnStart, _btnCancel, _btnClose });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

        }

        private void _toolButtonZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                //放大预览图像
                _imageSlicerControl.ZoomIn();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _toolButtonZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                //缩小预览图像
                _imageSlicerControl.ZoomOut();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _toolButtonZoomFit_Click(object sender, EventArgs e)
        {
            try
            {
                //预览图像正好调整到显示区域的大小
                _imageSlicerControl.ZoomToFullExtent();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOutputFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder changes only if the user picked one that differs from the current
                // one, ignoring case. Cancel or the same folder leaves everything untouched.
                _folderBrowserDialog.Description = MessageResources.ChooseOutputFolder;
                string oldFolder = _data.OutputFolder;
                string folder = UtilDialog.ChooseFolder(this, _folderBrowserDialog, oldFolder);
                if (!string.IsNullOrEmpty(folder) && !string.Equals(folder, oldFolder, StringComparison.InvariantCultureIgnoreCase))
                {
                    // UpdateUI then writes the trimmed path into the text box under the guard, so
                    // its TextChanged event does not collect the form again.
                    _data.OutputFolder = folder.Trim();

                    //更新界面
                    UpdateUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 数据改变事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events raised by the form's own control writes. Only user edits pass this
            // point.
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // A link toggle goes through CheckLockTileSize. UpdateUI then shows whatever sizes
                // that call left in _data.
                if (sender == _linkControl)
                {
                    //更新锁定状态
                    _data.LockTileSize = _linkControl.IsLinked;
                    _data.CheckLockTileSize();

                    //锁定状态改变，界面需要更新
                    UpdateUI();
                }
                else if (sender == _spinTileWidth && _data.LockTileSize)
                {
                    //锁定高度和宽度
                    _data.TileWidth = (int)_spinTileWidth.Value;
                    // With the lock on, the edited side drives the other; for example, width 300
                    // also sets height 300. UpdateUI writes the height spinner under the guard, so
                    // no second event follows.
                    _data.TileHeight = _data.TileWidth;

                    //锁定状态改变，界面需要更新
                    UpdateUI();
                }
                else if (sender == _spinTileHeight && _data.LockTileSize)
                {
                    //锁定高度和宽度
                    _data.TileHeight = (int)_spinTileHeight.Value;
                    // This is the mirror of the width case: height drives width. Any other sender
                    // falls to the else branch, which recollects every control.
                    _data.TileWidth = _data.TileHeight;

                    //锁定状态改变，界面需要更新
                    UpdateUI();
                }
                else
                {
                    //将界面上的数据取出来
                    CollectDataFromUI();
                    //Jpeg质量的滑块时，需要更新Label的显示
                    //更新JPEG质量的滚动条的提示信息
                    if (sender == _sliderJpegQuality)
                    {
                        //在界面上实时显示当前滑块值
                        _lblJpegQuality.Text = string.Format(Resources.FormSliceImage_JpegQuality, _data.JpegQuality);
                    }
                }

                //重新计算切片的高度和宽度；主要是图像宽度和高度的更新
                SliceImageOptions.UpdateTilesWithImageSize(_data, _picBox.CanvasSize);

                // Every branch ends by recomputing tiles against the canvas and refreshing the
                // preview and the enable states.
                _imageSlicerControl.UpdateData(_data);

                SetControlStatus();

            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Pulls edits made in the preview, such as dragged grid lines in Arbitrary mode, into
        /// _data. The form's controls are not refreshed here.
        /// </summary>
        private void _imageSlicerControl_DataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                _imageSlicerControl.GetData(_data);

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                //将界面上的数据取出来
                CollectDataFromUI();
                //重新计算切片的高度和宽度；主要是图像宽度和高度的更新
                SliceImageOptions.UpdateTilesWithImageSize(_data, _picBox.CanvasSize);

                // Tiles are recollected and recomputed immediately before validation, so the check
                // and the worker see the same grid.
                if (ValidateData())
                {
                    this.Cursor = Cursors.WaitCursor;

                    // The wait cursor set above is reset in OnTaskCompleted or OnTaskCanceled.
                    // SetControlStatus afterwards reads IsRunning to lock the settings.
                    _worker.Start(_picBox, _picDoc, _projectManager, _data);

                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only requests a stop. Hiding the progress bar and resetting the cursor are left
                // to OnTaskCanceled.
                _worker.Stop();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        //点击文本，也触发选中勾选框
        private void _lblOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggling the box raises CheckedChanged, which goes through OnDataChanged and
                // CollectDataFromUI and so updates _openContainingFolder.
                _cboxOpenContainingFolder.Checked = !_cboxOpenContainingFolder.Checked;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 水平方向：以实际距离为单位
        /// </summary>
        private void _menuItemHSpatialDistance_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is seeded with the current width. If the user cancels, _data is left
                // as it was.
                int value = _data.TileWidth;
                if (GetInputForSpatialDistance(ref value))
                {
                    //应用新的输入值
                    _data.TileWidth = value;
                    // With the lock on, the other side copies the new value so the tiles stay
                    // square.
                    if (_data.LockTileSize)
                    {
                        _data.TileHeight = value;
                    }

                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// 水平方向：以DPI为单位
        /// </summary>
        private void _menuItemHDPIDistance_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the DPI variant of the width entry and follows the same flow.
                int value = _data.TileWidth;
                if (GetInputForDPIDistance(ref value))
                {
                    //应用新的输入值
                    _data.TileWidth = value;
                    if (_data.LockTileSize)
                    {
                        _data.TileHeight = value;
                    }

                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// 垂直方向：以实际距离为单位
        /// </summary>
        private void _menuItemVSpatialDistance_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the height variant; with the lock on, width follows.
                int value = _data.TileHeight;
                if (GetInputForSpatialDistance(ref value))
                {
                    //应用新的输入值
                    _data.TileHeight = value;
                    if (_data.LockTileSize)
                    {
                        _data.TileWidth = value;
                    }

                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// 垂直方向：以DPI为单位
        /// </summary>
        private void _menuItemVDPIDistance_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the DPI variant of the height entry.
                int value = _data.TileHeight;
                if (GetInputForDPIDistance(ref value))
                {
                    //应用新的输入值
                    _data.TileHeight = value;
                    if (_data.LockTileSize)
                    {
                        _data.TileWidth = value;
                    }

                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region IToolbarHost Members

        public int GetCurrentButton()
        {
            return _btnGroupController.CurrentPushedButton;
        }

        #endregion

        #region ITaskHost Members

        public void ReportError(string msg)
        {
            // The form is passed as the message box owner.
            UtilMsgBox.SyncShowErrorMsg(this, msg);
        }

        public void ReportException(string msg, Exception ex)
        {
            UtilMsgBox.SyncShowErrorMsg(this, ex.Message);
        }

        public void ReportMessage(string msg)
        {
        }

        public void ShowProgressMessage(string msg)
        {
            // When called from the worker thread, BeginInvoke queues the same call on the UI
            // thread and returns without waiting. The re-entered call then takes the else path.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ShowProgressMessage(msg); });
            }
            else
            {
                try
                {
                    _toolStripStatusLabel.Text = msg;
                    _toolStripStatusLabel.Invalidate();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
        }

        public void ClearProgressMessage()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ClearProgressMessage(); });
            }
            else
            {
                try
                {
                    // Clearing uses the same marshalling as ShowProgressMessage.
                    _toolStripStatusLabel.Text = string.Empty;
                    _toolStripStatusLabel.Invalidate();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
        }

        public void InitProgress(int max)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { InitProgress(max); });
            }
            else
            {
                try
                {
                    // The bar runs from 0 to max, and IncreaseProgress adds one step per call.
                    _toolStripProgressBar.Minimum = 0;
                    _toolStripProgressBar.Maximum = max;
                    _toolStripProgressBar.Value = 0;

                    //先修改Status Label的Spring属性为false，否则会导致进度条刚显示时无法拉长
                    _toolStripStatusLabel.Spring = false;
                    _toolStripStatusLabel.Width = 50;
                    _toolStripProgressBar.Visible = true;
                    _toolStripProgressBar.Width = 400;
                    //最后再把Status Label的Spring属性设置为true
                    _toolStripStatusLabel.Spring = true;

                    _toolStripProgressBar.Invalidate();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
        }

        public void IncreaseProgress()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { IncreaseProgress(); });
            }
            else
            {
                try
                {
                    // ProgressBar.Increment clamps at Maximum, so extra calls cannot overflow the
                    // bar.
                    _toolStripProgressBar.Increment(1);
                    _toolStripProgressBar.Invalidate();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
        }

        public void OnTaskCompleted()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { OnTaskCompleted(); });
            }
            else
            {
                //正常完成切片操作
                try
                {
                    // Runs on the UI thread once slicing finishes. The form resets the bar, status
                    // and cursor, then closes with OK for the caller.
                    _toolStripProgressBar.Visible = false;
                    _toolStripStatusLabel.Text = string.Empty;

                    SetControlStatus();
                    this.Cursor = Cursors.Default;

                    //OK正常退出
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // The cursor is restored here as well because the success path may not have
                    // reached its own reset.
                    this.Cursor = Cursors.Default;
                    LogHelper.ShowError(ex);
                }
            }
        }

        public void OnTaskCanceled()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { OnTaskCanceled(); });
            }
            else
            {
                //取消操作
                try
                {
                    // Unlike completion, the dialog stays open. The settings become editable again
                    // and the cursor is restored in finally, even if the reset throws.
                    _toolStripProgressBar.Visible = false;
                    _toolStripStatusLabel.Text = string.Empty;

                    SetControlStatus();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        #endregion       
    }
}
