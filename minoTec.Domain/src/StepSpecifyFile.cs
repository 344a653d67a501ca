/*
 * An export step that asks the user for the target file through the save dialog. The default file
 * type comes from the edited image's extension. It is PNG when there is no edited file, and BMP
 * when the extension maps to ImageType.Unknown. If an edited file exists, the dialog opens in its
 * folder with its file name filled in. The step clears the output path first, so after Cancel it
 * is empty and the process terminates; after OK the step sets it and moves on.
 */
using System.IO;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class StepSpecifyFile : IProcessStep
    {
        #region 私有成员

        /// <summary>
        /// Shared export record; this step writes only its File property.
        /// </summary>
        private ExportFileData _data;
        private string _orgImageFile;

        private SaveFileDialog _saveFileDialog;
        /// <summary>
        /// Supported types passed to UtilDialog, which uses them with the chosen default type to
        /// set up the dialog.
        /// </summary>
        private ImageType[] _typesSupported;

        private IWin32Window _frmOwner;

        #endregion

        /// <summary>
        /// 使用导出文件规范、原编辑图像文件名和文件对话框初始化处理步骤对象的新实例。
        /// </summary>
        /// <param name="data">图像导出文件规范。</param>
        /// <param name="saveFileDialog">文件保存对话框。</param>
        /// <param name="orgImageFile">原编辑图像文件名。</param>
        /// <param name="typesSupported">支持的图像类型。</param>
        public StepSpecifyFile(ExportFileData data,
                                SaveFileDialog saveFileDialog,
                               string orgImageFile,
                                ImageType[] typesSupported,
                                   IWin32Window frmOwner)
        {
            _data = data;

            _saveFileDialog = saveFileDialog;

            _orgImageFile = orgImageFile;

            _typesSupported = typesSupported;

            _frmOwner = frmOwner;
        }

        #region IProcessStep 成员

        public ProcessStepResult Process()
        {
            ImageType defaultExportImageType = DetermineDefaultImageType();

            // Clears any earlier path so a cancelled dialog never leaves an old file name behind.
            _data.File = "";

            // Example: an edited file ending in an extension that GetImageTypeByExt maps to
            // Unknown falls back to BMP here.
            if (defaultExportImageType == ImageType.Unknown)
            {
                UtilDialog.SetDefaultFileType(_saveFileDialog, _typesSupported, ImageType.Bmp);
            }
            else
            {
                UtilDialog.SetDefaultFileType(_saveFileDialog, _typesSupported, defaultExportImageType);
            }

            // Runs after the type is set; it sets the folder and file name only when an edited
            // file exists.
            ConfigDefaultExportPath();

            if (_saveFileDialog.ShowDialog(_frmOwner) == DialogResult.OK)
            {
                _data.File = _saveFileDialog.FileName;
                // Any result other than OK, such as Cancel, ends the whole export.
                return ProcessStepResult.NextStep;
            }
            else
                return ProcessStepResult.Terminate;
        }

        #endregion


        private ImageType DetermineDefaultImageType()
        {
            ImageType type;

            // Null or empty means there is no edited file, so PNG is the default.
            if (string.IsNullOrEmpty(_orgImageFile))
            {
                type = ImageType.Png;
            }
            else
            {
                // Path.GetExtension keeps the leading dot and returns an empty string when there
                // is no extension.
                type = UtilAppImage.GetImageTypeByExt(Path.GetExtension(_orgImageFile));
            }

            return type;
        }

        /// <summary>
        /// 若有编辑图像文件，则初始化文件存储对话框中缺省路径为编辑图像所在路径。
        /// </summary>
        private void ConfigDefaultExportPath()
        {
            if (!string.IsNullOrEmpty(_orgImageFile))
            {
                string folder = Path.GetDirectoryName(_orgImageFile);

                _saveFileDialog.InitialDirectory = folder;
                _saveFileDialog.FileName = Path.GetFileName(_orgImageFile);
            }
        }
    }
}
