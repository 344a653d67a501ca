using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Editor;
using minoTec.Document;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// The watermark jobs of the program: editing the user's watermarks, putting watermarks on
    /// the current image (previewed while edited, undoable once applied), turning selected
    /// shapes into a watermark, and watermarking a folder of images.
    /// </summary>
    internal class WatermarkController : IEditWatermarks, IWatermarkEventListener, IWatermarkTextSubstituter, IInputValidator
    {
        #region private members

        private IWin32Window _owner;
        private AppEnvironment _appEnv;
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private ICommandManager _commandManager;
        private IFileService _fileService;
        private DialogFactory _dialogFactory;
        private ImageProjectManager _projectManager;

        #endregion

        #region constructors

        public WatermarkController(IWin32Window owner, AppEnvironment appEnv, IPicBox picBox, IPicDocument picDoc,
            ICommandManager commandManager, IFileService fileService, DialogFactory dialogFactory,
            ImageProjectManager projectManager)
        {
            _owner = owner;
            _appEnv = appEnv;
            _picBox = picBox;
            _picDoc = picDoc;
            _commandManager = commandManager;
            _fileService = fileService;
            _dialogFactory = dialogFactory;
            _projectManager = projectManager;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Adds the shapes (grouped when several) as a new, enabled watermark of the user's list,
        /// under a name the user gives. False without shapes or on Cancel.
        /// </summary>
        public bool AddShapesAsWatermark(List<IShape> shapes)
        {
            if (shapes == null || shapes.Count <= 0)
            {
                return false;
            }

            string name;
            using (FormInputSimpleText frm = new FormInputSimpleText(this))
            {
                frm.Text = Resources.WatermarkController_WatermarkName;
                frm.TextTitle = Resources.WatermarkController_WatermarkNameInput;
                if (frm.ShowDialog(_owner) != DialogResult.OK)
                {
                    return false;
                }
                name = frm.TextInput.Trim();
            }

            // The watermark keeps copies, so the shapes stay as they are in the document.
            IShape shape;
            if (shapes.Count == 1)
            {
                shape = (IShape)shapes[0].Clone();
            }
            else
            {
                List<IShape> copies = new List<IShape>();
                foreach (IShape item in shapes)
                {
                    copies.Add((IShape)item.Clone());
                }
                shape = UtilShape.CreateGroupShape(copies);
            }

            WatermarkInfo watermark = WatermarkHelper.CreateWatermark(_picBox, name, shape);
            _appEnv.Watermarks.AddItem(watermark);
            _appEnv.SaveWatermarks(null);
            _appEnv.Watermarks.TriggerEvent_DataChanged();
            return true;
        }

        /// <summary>
        /// Watermarks every image of a folder with the user's enabled watermarks; the settings are
        /// kept once the task completed.
        /// </summary>
        public bool BatchWatermark()
        {
            bool taskCompleted = false;

            using (FormBatchWatermark form = _dialogFactory.CreateNewDialog("Dialog_BatchWatermark") as FormBatchWatermark)
            {
                form.Init(this);
                form.SetData(_appEnv.AppSettings.BatchWatermarkSettings);
                form.SetWatermarks(_appEnv.Watermarks);
                form.ShowDialog(_owner);
                if (form.TaskCompleted)
                {
                    form.GetData(_appEnv.AppSettings.BatchWatermarkSettings);
                    taskCompleted = true;
                }
            }

            return taskCompleted;
        }

        /// <summary>
        /// Edits the watermarks of the current image, previewing each change on it. OK records the
        /// change as one undoable command; Cancel puts the image's watermarks back.
        /// </summary>
        public bool SetWatermarkForCurrentImage()
        {
            bool result = false;

            using (FormWatermarkForCurrentImage frm = _dialogFactory.CreateNewDialog("Dialog_WatermarkForCurrentImage") as FormWatermarkForCurrentImage)
            {
                frm.Init(this, this);
                frm.SetWatermark(_picDoc.Watermarks);

                if (frm.ShowDialog(_owner) == DialogResult.OK)
                {
                    CommandManager commandManager = _commandManager as CommandManager;
                    if (commandManager != null)
                    {
                        commandManager.AddCommandSetWatermark(frm.OriginalWatermark, frm.CurrentWatermark, this);
                    }
                    else
                    {
                        _picDoc.SetWatermark(frm.CurrentWatermark, this);
                    }
                    result = true;
                }
                else
                {
                    _picDoc.SetWatermarks(frm.OriginalWatermark);
                    _picBox.RefreshImage();
                }
            }

            return result;
        }

        #endregion

        #region IEditWatermarks Members

        /// <summary>
        /// Edits the user's list of watermarks.
        /// </summary>
        public bool EditSystemWatermarks()
        {
            using (FormManageWatermarks frm = new FormManageWatermarks(_appEnv, _picDoc, _fileService,
                _dialogFactory.DialogResources, _dialogFactory))
            {
                frm.SetData(_appEnv.Watermarks);
                if (frm.ShowDialog(_owner) != DialogResult.OK)
                {
                    return false;
                }

                frm.GetData(_appEnv.Watermarks);
                _appEnv.SaveWatermarks(null);
                _appEnv.Watermarks.TriggerEvent_DataChanged();
            }
            return true;
        }

        /// <summary>
        /// Edits the given group of watermarks in place.
        /// </summary>
        public bool EditWatermarks(WatermarkInfoGroup watermarks)
        {
            if (watermarks == null)
            {
                return false;
            }

            using (FormManageWatermarks frm = new FormManageWatermarks(_appEnv, _picDoc, _fileService,
                _dialogFactory.DialogResources, _dialogFactory))
            {
                frm.SetData(watermarks);
                if (frm.ShowDialog(_owner) != DialogResult.OK)
                {
                    return false;
                }

                frm.GetData(watermarks);
            }
            return true;
        }

        #endregion

        #region IWatermarkEventListener Members

        /// <summary>
        /// Shows the edited watermarks on the current image.
        /// </summary>
        public void OnDataChanged(WatermarkInfoGroup data)
        {
            _picDoc.SetWatermark(data, this);
            _picBox.RefreshImage();
        }

        #endregion

        #region IWatermarkTextSubstituter Members

        /// <summary>
        /// Fills the text variables from the current image.
        /// </summary>
        public void ProcessTextVariables(WatermarkInfo data)
        {
            WatermarkVariableSubstituter.SubstituteTextVariables(data, _projectManager.FilePath, _picBox);
        }

        public void ProcessTextVariables(WatermarkInfoGroup data)
        {
            WatermarkVariableSubstituter.SubstituteTextVariables(data, _projectManager.FilePath, _picBox);
        }

        #endregion

        #region IInputValidator Members

        /// <summary>
        /// A watermark name must not be blank.
        /// </summary>
        public bool IsDataValid(string strInput, out string strErr)
        {
            strErr = string.Empty;
            if (string.IsNullOrWhiteSpace(strInput))
            {
                strErr = Resources.WatermarkController_ErrWatermarkNameEmpty;
                return false;
            }
            return true;
        }

        #endregion
    }
}
