/*
 * Shows the slice-image dialog and keeps its settings from one use to the next. The controller
 * does no slicing itself. SliceImage creates the dialog through the factory and hands it the
 * picture box, document, project manager, file service and app settings. It then loads the cached
 * options and the open-folder choice and shows the dialog modally. Only on OK does it read the
 * options back, show a balloon naming the output folder when the owner is an IMainForm, and
 * possibly open that folder in the file explorer.
 */
using minoTec.Controls;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Utility;
using System.Windows.Forms;
using minoTec.Render;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal class SliceImageController
    {
        private AppEnvironment _env;
        private IFileService _fileService;
        private DialogFactory _dialogFactory;
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private ImageProjectManager _projectManager;

        private IWin32Window _owner;

        /// <summary>
        /// Options kept across calls, so each new dialog starts from the last accepted values until
        /// Clear resets them.
        /// </summary>
        private SliceImageOptions _data;

        private bool _openContainingFolder;// 缓存显示模式生成文件后打开文件夹这个选项，下次用到窗口时用

        public SliceImageController(IWin32Window owner, AppEnvironment env, IPicBox picBox, IPicDocument picDoc, ImageProjectManager projectManager, IFileService fileService, DialogFactory dialogFactory)
        {
            _owner = owner;
            _env = env;
            _picBox = picBox;
            _picDoc = picDoc;
            _projectManager = projectManager;
            _fileService = fileService;
            _dialogFactory = dialogFactory;
            _data = new SliceImageOptions();
        }

        /// <summary>
        /// 显示窗口后开始处理操作。
        /// </summary>
        /// <returns></returns>
        public bool SliceImage()
        {
            bool bRet = false;

            //没有初始化什么，直接创建窗口进行操作。

            using (FormSliceImage frmSliceImage = _dialogFactory.CreateNewDialog("Dialog_SliceImage") as FormSliceImage)
            {
                frmSliceImage.Init(_picBox, _picDoc, _projectManager, _fileService, _env.AppSettings);

                // Init runs before SetData, so the dialog has its services before the cached
                // options are loaded into it.
                frmSliceImage.SetData(_data);
                frmSliceImage.OpenContainingFolder = _openContainingFolder;

                if (frmSliceImage.ShowDialog(_owner) == DialogResult.OK)
                {
                    // The options are read back before the balloon and explorer steps, because
                    // both use this run's output folder.
                    frmSliceImage.GetData(_data);

                    _openContainingFolder = frmSliceImage.OpenContainingFolder;

                    IMainForm mainForm = _owner as IMainForm;
                    if (mainForm != null)
                    {
                        mainForm.ShowInfoBalloon(string.Format(Resources.SliceImageController_TilesCreated, _data.OutputFolder));
                    }

                    if (frmSliceImage.OpenContainingFolder)
                    {
                        UtilProcess.OpenFileExplorer(_data.OutputFolder, frmSliceImage.FirstTileImageFile);
                    }

                    bRet = true;
                }

            }
            // Returns false when the dialog closes with anything other than OK, and _data then
            // keeps its earlier values.
            return bRet;
        }

        public void Clear()
        {
            _data.Reset();
        }

    }
}
