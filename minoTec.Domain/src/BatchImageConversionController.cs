/*
 * Shows the batch image conversion dialog filled from the stored conversion settings. It copies
 * the dialog's values back into those settings only when the dialog reports its task as completed.
 */
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class BatchImageConversionController
    {
        private AppEnvironment _env;

        private IFileService _fileService;

        private DialogFactory _dialogFactory;

        private IWin32Window _owner;

        public BatchImageConversionController(
            IWin32Window owner, AppEnvironment env, IFileService fileService, DialogFactory dialogFactory)
        {
            _env = env;
            _fileService = fileService;
            _dialogFactory = dialogFactory;
            _owner = owner;
        }

        public bool BatchConversion()
        {
            bool taskStarted = false;

            // The dialog is created by key through the factory and disposed when this block ends.
            using (FormBatchImageConversion form = 
                _dialogFactory.CreateNewDialog("Dialog_BatchImageConversion") as FormBatchImageConversion)
            {
                form.SetData(_env.AppSettings.BatchImageConversionSettings);
                form.ShowDialog(_owner);
                if (form.TaskCompleted)
                {
                    form.GetData(_env.AppSettings.BatchImageConversionSettings);
                    taskStarted = true;
                }
            }

            // True only when the dialog reported TaskCompleted. Closing it any other way leaves
            // the stored settings unchanged.
            return taskStarted;
        }
    }
}
