/*
 * Runs the export-image dialog. The user picks a target file and can open the options dialog to
 * change the resize mode and JPEG quality; on OK the canvas is written to that file through
 * ExportImageController. Init supplies the canvas, document, project manager and settings that
 * every later step reads; it copies the settings into private copies, fills in the folder, a
 * default name and a type, and creates the controller. The text box holds the target path:
 * CollectDataFromUI splits it into _exportFolder and the settings' FileName and ImageType, and
 * GetExportImageFullFile joins them back. After the dialog closes, GetSettings hands the edited
 * copy and the folder back to the caller.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

using Resources = minoTec.Domain.Properties.Resources;

#endregion

namespace minoTec.Domain
{
    internal class FormExportImage : Form
    {
        #region 内部变量



        /// <summary>
        /// Canvas and document passed in by Init; the canvas size is the base for the default
        /// resize size and for the computed export size.
        /// </summary>
        private IPicBox _picBox;
        private IPicDocument _picDoc;

        /// <summary>
        /// Image types this dialog can write; any other type taken from a file name is turned into
        /// Jpeg.
        /// </summary>
        private ImageType[] _typesSupported;

		/// <summary>
		/// Created in Init, so Init must have run before OK is pressed.
		/// </summary>
		private ExportImageController _exportController;
        /// <summary>
        /// One options dialog, reused for every click of the options button.
        /// </summary>
        private FormExportImageOptions _frmOptions;

        /// <summary>
        /// Private copy of the caller's settings; edits stay here until GetSettings copies them
        /// out.
        /// </summary>
        private ExportImageSettings _exportImageSettings;
        private CommonExportImageSettings _commonSettings;
        private ImageProjectManager _projectManager;

        private ImageTypeManager _imageTypeManager;
        /// <summary>
        /// Folder part of the target path, combined with the settings' FileName to form the full
        /// file; it is empty when the text box is empty.
        /// </summary>
        private string _exportFolder;
        #endregion

        #region 控件
        private IContainer components;
        private Panel _pnlBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private TextBox _txtBoxFileName;
        private Button _btnFile;
        private Label label1;
        private SaveFileDialog _saveFileDialog;
        private ToolTip _toolTip;
        private Button _btnOptions;
        #endregion

        #region 构造函数
        public FormExportImage()
        {
            InitializeComponent();
            InitMembers();

            // InitializeComponent must run first because it creates the SaveFileDialog that this
            // call configures.
            ConfigSaveFileDialog();
        }
        #endregion

        #region 初始化数据
        private void InitMembers()
        {
            _typesSupported = new ImageType[]
                                {
                                     ImageType.Bmp, ImageType.Png,
                                     ImageType.Jpeg, ImageType.Gif
                                };
            _frmOptions = new FormExportImageOptions();

            _exportImageSettings = new ExportImageSettings();
            _commonSettings = new CommonExportImageSettings();

            _imageTypeManager = new ImageTypeManager();
            _exportFolder = "";
        }

        /// <summary>
        /// Order matters: the fields must be assigned and both settings copied before
        /// CheckInitialExportFile, which reads _projectManager, _picBox and both settings objects.
        /// </summary>
        public void Init(IPicBox picBox, IPicDocument picDoc,
            ImageProjectManager projectManager,
            CommonExportImageSettings commonSettings, 
            ExportImageSettings exportImageSettings)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _projectManager = projectManager;
            _exportImageSettings.CopyFrom(exportImageSettings);
			_commonSettings.CopyFrom(commonSettings);
			
			// 检查保存的数据是否为初始状态
			CheckInitialExportFile();

            // Stored settings that carry data but a non-positive resize size fall back to the
            // canvas size, e.g. 0 x 600 on an 800 x 600 canvas becomes 800 x 600.
            if (_exportImageSettings.ImageResizeWidth <= 0 || 
                !(_exportImageSettings.ImageResizeHeight > 0))
            {
                _exportImageSettings.ImageResizeWidth = picBox.CanvasSize.Width;
                _exportImageSettings.ImageResizeHeight = picBox.CanvasSize.Height;
            }
            _exportController = new ExportImageController(_picBox, _picDoc, this);
        }

        private void ConfigSaveFileDialog()
        {
            UtilDialog.InitImageFileSaveDialog(_saveFileDialog, _typesSupported);
            _saveFileDialog.InitialDirectory = UtilPath.DataPath;
            _saveFileDialog.AddExtension = true;
            _saveFileDialog.CheckPathExists = true;
            _saveFileDialog.CheckFileExists = false;
            // No overwrite prompt from the dialog; ValidateData asks before an existing file is
            // replaced.
            _saveFileDialog.OverwritePrompt = false;
            _saveFileDialog.ValidateNames = true;
        }
        #endregion

        #region 响应用户界面事件
        #region FormExportImage_Load
        private void FormExportImage_Load(object sender, EventArgs e)
        {
            try
            {
                Icon = SystemEnv.GetInstance().ApplicationIcon;
				
                // Fills the text box from the folder and name prepared in Init.
                UpdateUI();
                // 水平方向居中
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region _pnlBottom_SizeChanged
		private void _pnlBottom_SizeChanged(object sender, EventArgs e)
		{
			try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
		}
		#endregion

		#region _btnFile_Click
        /// <summary>
        /// Parsing the text box first lets the save dialog start from what the user has typed; the
        /// chosen file is parsed again so that folder, name and type match it.
        /// </summary>
        private void _btnFile_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                string strDefFile = GetExportImageFullFile();
                string strFile;
                if (SpecifyImageFile(strDefFile, out strFile))
                {
                    _txtBoxFileName.Text = strFile;
                    CollectDataFromUI();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
        #region _btnOK_Click
        /// <summary>
        /// Steps run in order: parse the text box, validate (which may ask to overwrite), create
        /// the target folder, then export. The dialog closes with OK only when ExportImage returns
        /// true; otherwise it stays open.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
			string strFile = string.Empty;
            try
            {
                CollectDataFromUI();
                if (ValidateData())
                {
                    Cursor = Cursors.WaitCursor;
					strFile = GetExportImageFullFile();
                    UtilPath.CheckDirectory(_exportFolder);
                    if (ExportImage())
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
				// strFile is still empty if the failure happened before the path was built, e.g.
				// during parsing or validation.
				string strMsg = string.Format(Resources.FormExportImage_ErrorFileAccess, strFile);
                LogHelper.ShowError(strMsg, ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

		#region _btnOptions_Click
		private void _btnOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // The text box is parsed first so the options dialog sees the current image type,
                // which decides whether its JPEG group is enabled; cancelling there leaves the
                // settings unchanged.
                CollectDataFromUI();
                _frmOptions.Init(_commonSettings);
                _frmOptions.SetData(_picBox.CanvasSize, _exportImageSettings);
                if (_frmOptions.ShowDialog(this) == DialogResult.OK)
                {
                    _frmOptions.GetData(_exportImageSettings);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
		#endregion

		#region _txtBoxFileName_KeyPress
		private void _txtBoxFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter moves focus to the OK button without pressing it.
                if (e.KeyChar == '\r')
                {
                    _btnOK.Select();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
		#endregion
		#endregion

		#region 内部方法
		#region 打开保存图片的窗口，指定图片文件
		/// <summary>
		/// Returns true with the chosen path only when the StepSpecifyFile step reports NextStep;
		/// otherwise fileNew stays empty.
		/// </summary>
		private bool SpecifyImageFile(string fileOld, out string fileNew)
        {
			bool bRet = false;
			ExportFileData ef = new ExportFileData();
			fileNew = "";

			StepSpecifyFile step = new StepSpecifyFile(
			ef, _saveFileDialog, fileOld, _typesSupported, this);
			if (step.Process() == ProcessStepResult.NextStep)
			{
				fileNew = ef.File;
				bRet = true;
			}
			return bRet;
        }
        #endregion

        #region 收集用户界面数据
		private void CollectDataFromUI()
		{
			UpdateImageNameType(_txtBoxFileName.Text.Trim());
		}
		#endregion

        #region 更新用户界面
        private void UpdateUI()
        {
            _txtBoxFileName.Text = GetExportImageFullFile();
        }
        #endregion

        #region 保存图像到文件
        /// <summary>
        /// The size comes from DetermineExportImageSize, and JpegQuality is passed whatever the
        /// image type.
        /// </summary>
        private bool ExportImage()
        {
			// 获取文件名称
			string strFile = GetExportImageFullFile();
			Size szExport = DetermineExportImageSize(_picBox.CanvasSize, _exportImageSettings);
			return _exportController.ExportImageToFile(strFile, 
				szExport.Width, szExport.Height, _exportImageSettings.JpegQuality);
        }
        #endregion

        #region 验证数据是否合法
        /// <summary>
        /// Returns false and puts focus back in the text box when the name is empty or when the
        /// user declines to overwrite an existing file.
        /// </summary>
        private bool ValidateData()
        {
            // 文件名称是否为空
            string strFile = GetExportImageFullFile();
            string strFileName = _exportImageSettings.FileName;
            // Path.Combine with an empty folder and an empty name gives an empty string, but with
            // only the name empty it returns the folder, so the name is checked on its own as
            // well.
            if (string.IsNullOrEmpty(strFile))
            {
                UtilMsgBox.ShowErrorMsg(Resources.FormExportImage_ErrorEmptyFileName);
                _txtBoxFileName.Select();
                _txtBoxFileName.Focus();
                return false;
            }
            else if (string.IsNullOrEmpty(strFileName))
            {
                UtilMsgBox.ShowErrorMsg(Resources.FormExportImage_ErrorEmptyFileName);
                _txtBoxFileName.Select();
                _txtBoxFileName.Focus();
                return false;
            }
            // 文件是否已经存在
            else if (System.IO.File.Exists(strFile))
            {
                string msg = string.Format(Resources.FormExportImage_ConfirmOverwrite, strFile);
                if (UtilMsgBox.ShowConfirmMsg2(msg) != DialogResult.Yes)
                {
                    _txtBoxFileName.Select();
                    _txtBoxFileName.Focus();
                    return false;
                }
            }
			
			ImageType type = UtilAppImage.GetImageType(strFileName);
			if (type == ImageType.Unknown)
			{
				strFileName += ".jpg";
			}

            return true;
        }
        #endregion

		#region 图像类型是否可以保存
        private bool IsImageTypeSupported(ImageType type)
        {
            bool bSupported = false;
            foreach (ImageType imgType in _typesSupported)
            {
                if (imgType == type)
                {
                    bSupported = true;
                    break;
                }
            }
            return bSupported;
        }
		#endregion

        #region 根据导出图像的文件名更新导出图像的类型和文件名
        /// <summary>
        /// 根据导出图像的文件获取图像类型和文件名
        /// 比如原来为png，导出的可能是jpg，这里要同时更新类型和文件名
        /// </summary>
        /// <param name="strFile">用户输入的导出图像的文件</param>
        private void UpdateImageNameType(string strFile)
        {
            // An empty entry resets the type to Jpeg and clears the name and folder, which
            // ValidateData then rejects.
            if (string.IsNullOrEmpty(strFile))
            {
                _exportImageSettings.ImageType = ImageType.Jpeg;
                _exportImageSettings.FileName = "";
                _exportFolder = "";
                return;
            }

            // For a bare name such as pic.png, GetDirectoryName returns an empty string, so the
            // folder is empty and the full path stays relative.
            string strFileName = System.IO.Path.GetFileName(strFile);
            string strFolder = System.IO.Path.GetDirectoryName(strFile);

            // 获取图像类型
            ImageType imgType = _imageTypeManager.GetImageTypeByFileName(strFile);
            // A type outside the supported list becomes Jpeg, and the name is rewritten by
            // UtilImageFileName to match it.
            if (!IsImageTypeSupported(imgType))
            {
				imgType = ImageType.Jpeg;
				strFileName = UtilImageFileName.GetImageFileName(strFileName, ImageType.Jpeg);
            }

            _exportImageSettings.ImageType = imgType;
            _exportImageSettings.FileName = strFileName;
            _exportFolder = strFolder;
		}
		#endregion

		#region 获取图片文件名称
		/// <summary>
		/// Empty folder and name give an empty string; an empty folder alone gives just the name.
		/// </summary>
		private string GetExportImageFullFile()
        {
            return System.IO.Path.Combine(_exportFolder, _exportImageSettings.FileName);
        }
        #endregion

		#region 检查初始保存状态
		/// <summary>
		/// Takes the folder from the project manager on each call. When the stored settings hold no
		/// data, they are rebuilt from the common settings: type (FollowProjectFile or Unknown
		/// become Jpeg), JPEG quality, a name built from Untitled, and the canvas size for
		/// resizing.
		/// </summary>
		private void CheckInitialExportFile()
		{
			_exportFolder = _projectManager.ActualExportImageFolder;
			// 检查文件名称和文件类型是否合法
			if (!_exportImageSettings.HasData)
			{
				_exportImageSettings.Clear();
				_exportImageSettings.ImageType = _commonSettings.ImageType;
				if (_exportImageSettings.ImageType == ImageType.FollowProjectFile ||
					_exportImageSettings.ImageType == ImageType.Unknown)
				{
					_exportImageSettings.ImageType = ImageType.Jpeg;
				}

				_exportImageSettings.JpegQuality = _commonSettings.JpegQuality;

				// 获取一个临时文件名称
				string strFileName = UtilImageFileName.GetImageFileName(
					"Untitled", _exportImageSettings.ImageType);
				_exportImageSettings.FileName = strFileName;
				
				_exportImageSettings.ImageResizeWidth = _picBox.CanvasSize.Width;
				_exportImageSettings.ImageResizeHeight = _picBox.CanvasSize.Height;
			}

			// The rebuild above never leaves FollowProjectFile, so this branch acts only on stored
			// settings. The type is taken from the project file's extension and the name's
			// extension is changed to match, with Jpeg for unsupported types.
			if (_exportImageSettings.ImageType == ImageType.FollowProjectFile)
			{
				string strExt = System.IO.Path.GetExtension(_projectManager.FilePath);
				ImageType projType = _imageTypeManager.GetImageTypeByExtension(strExt);
				if (!IsImageTypeSupported(projType))
				{
					projType = ImageType.Jpeg;
					strExt = UtilImageFileName.GetImageFileExt(projType);
				}
				_exportImageSettings.FileName = System.IO.Path.ChangeExtension(
					_exportImageSettings.FileName, strExt);
				_exportImageSettings.ImageType = projType;
			}
		}
		#endregion

		#region 确定从图片导出的图像尺寸
		/// <summary>
		/// Starts from the canvas size; a mode not matched below leaves it unchanged.
		/// </summary>
		internal static Size DetermineExportImageSize(Size canvasSize, ExportImageSettings data)
		{
			int iWidth = canvasSize.Width;
			int iHeight = canvasSize.Height;

            switch (data.ResizeMode)
            {
                case ImageResizeMode.KeepOriginalSize:
                    break;

                case ImageResizeMode.ByPercentage:
                    // A zoom factor of zero or less keeps the canvas size. Values round half up:
                    // an 801 x 601 canvas at 50 gives 400.5 + 0.5 and 300.5 + 0.5, truncated to
                    // 401 x 301.
                    if (data.ImageZoomFactor > 0)
                    {
                        iWidth = (int)(iWidth * data.ImageZoomFactor / 100.0 + 0.5);
                        iHeight = (int)(iHeight * data.ImageZoomFactor / 100.0 + 0.5);
                    }
                    break;

                case ImageResizeMode.ByPixel:
                    // Pixel sizes are used as stored, without reference to the canvas.
                    iWidth = data.ImageResizeWidth;
                    iHeight = data.ImageResizeHeight;
                    break;
			}
			return new Size(iWidth, iHeight);
		}
		#endregion
		#endregion

		#region 对外接口
		/// <summary>
		/// Copies into exportImageSettings only when it is not null; the folder is returned either
		/// way.
		/// </summary>
		public void GetSettings(ExportImageSettings exportImageSettings, out string exportFolder)
        {
            if (exportImageSettings != null)
            {
                exportImageSettings.CopyFrom(_exportImageSettings);
            }
			exportFolder = _exportFolder;
        }
		#endregion

        #region 窗体设计
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormExportImage));
            this._pnlBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this._txtBoxFileName = new TextBox();
            this._btnFile = new Button();
            this.label1 = new Label();
            this._saveFileDialog = new SaveFileDialog();
            this._toolTip = new ToolTip(this.components);
            this._btnOptions = new Button();
            this._pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.SizeChanged += new EventHandler(this._pnlBottom_SizeChanged);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new EventHandler(this._btnOK_Click);
            // 
            // _txtBoxFileName
            // 
            resources.ApplyResources(this._txtBoxFileName, "_txtBoxFileName");
            this._txtBoxFileName.Name = "_txtBoxFileName";
            this._txtBoxFileName.KeyPress += new KeyPressEventHandler(this._txtBoxFileName_KeyPress);
            // 
            // _btnFile
            // 
            this._btnFile.Image = Resources.folder;
            resources.ApplyResources(this._btnFile, "_btnFile");
            this._btnFile.Name = "_btnFile";
            this._toolTip.SetToolTip(this._btnFile, resources.GetString("_btnFile.ToolTip"));
            this._btnFile.UseVisualStyleBackColor = true;
            this._btnFile.Click += new EventHandler(this._btnFile_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _saveFileDialog
            // 
            resources.ApplyResources(this._saveFileDialog, "_saveFileDialog");
            // 
            // _btnOptions
            // 
            resources.ApplyResources(this._btnOptions, "_btnOptions");
            this._btnOptions.Name = "_btnOptions";
            this._btnOptions.UseVisualStyleBackColor = true;
            this._btnOptions.Click += new EventHandler(this._btnOptions_Click);
            // 
            // FormExportImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._btnOptions);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnFile);
            this.Controls.Add(this._txtBoxFileName);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportImage";
            this.Load += new EventHandler(this.FormExportImage_Load);
            this._pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
