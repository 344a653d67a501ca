/*
 * Bundles the owner window, picture box, document, dialog factory and a few helper controllers so
 * that other controllers can reach them through one object. The constructor stores its arguments,
 * then builds the shape-transform, split-shape and folder-navigation helpers from them. Those
 * helpers therefore share the same owner, picture box, edit controller and project manager
 * instances. The edit controller and project manager are not exposed directly and are reached only
 * through these helpers.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class ControllersProxy
    {
        IWin32Window _owner;
        IEditController _editController;
        IPicBox _picBox;
        IPicDocument _picDoc;
        ImageProjectManager _projectManager;
        DialogFactory _dialogFactory;

        IMainForm _mainForm;

        ShapeTransformController _shapeTransformController;
        SplitShapeController _splitShapeController;
        CurrentFolderFiles _currentFolderFiles;

        #region Properties

        public ShapeTransformController ShapeTransformController
        {
            get { return _shapeTransformController; }
        }

        public SplitShapeController SplitShapeController
        {
            get { return _splitShapeController; }
        }

        public CurrentFolderFiles CurrentFolderFiles
        {
            get { return _currentFolderFiles; }
        }

        public DialogFactory DialogFactory
        {
            get { return _dialogFactory; }
        }

        public IWin32Window WindowOwner
        {
            get { return _owner; }
        }

        public IPicBox PicBox
        {
            get { return _picBox; }
        }

        public IPicDocument PicDoc
        {
            get { return _picDoc; }
        }

        public IMainForm MainForm
        {
            get { return _mainForm; }
        }

        #endregion Properties

        #region Constructor

        public ControllersProxy(IWin32Window owner, 
            IPicBox picBox, IPicDocument picDoc, 
            IEditController editController,
            ImageProjectManager projectManager,
            DialogFactory dialogFactory)
        {
            _owner = owner;
            // MainForm is null when the owner window does not implement IMainForm, while
            // WindowOwner still returns the window.
            _mainForm = owner as IMainForm;

            _picBox = picBox;
            _picDoc = picDoc;
            _editController = editController;
            _projectManager = projectManager;
            _dialogFactory = dialogFactory;

            // Runs last, after every field that the helpers are built from has been set.
            InitMembers();
        }

        private void InitMembers()
        {
            _shapeTransformController = new ShapeTransformController(_owner, _picBox, _editController);
            _splitShapeController = new SplitShapeController(_editController);
            _currentFolderFiles = new CurrentFolderFiles(_projectManager);
        }

        #endregion Constructor
    }
}
