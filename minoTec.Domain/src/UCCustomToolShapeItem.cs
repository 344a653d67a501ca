/*
 * Edits one custom tool item, which holds a name, a shape chosen from the active layer and stored
 * as a string, and a rotation. SetData copies the caller's item into a private CustomToolItem and
 * passes its shape string and rotation to a ShapeDataController, which both shape views draw from.
 * GetData serializes the controller's shape back and copies the result out. The rotation is
 * mirrored between the angle dial and the spin box, and _bChangeByCode stops each one from
 * re-entering the other's handler and keeps code-driven updates from raising DataChanged. Init
 * must run before SetData and before the choose or property buttons are used, because those read
 * the services it stores.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Controls;

namespace minoTec.Domain
{
    internal partial class UCCustomToolShapeItem : UserControl
    {
        /// <summary>
        /// Owns the working shape: both views render it and the property dialog edits it; it is
        /// disposed together with this control.
        /// </summary>
        ShapeDataController _shapeController;

        AppEnvironment _env;
        IFileService _fileService;
        DialogFactory _dialogFactory;
        PropertyDialogController _propertyController;
        IImageProjectManager _projectManager;
        IPicDocument _picDoc;

        /// <summary>
        /// Name as given to the last SetData; leaving the name box compares the current name
        /// against it.
        /// </summary>
        string _nameOrg;
        /// <summary>
        /// Private working copy; callers only see its changes through GetData.
        /// </summary>
        CustomToolItem _data;
        /// <summary>
        /// Set on any user edit or controller data change and never cleared in this class.
        /// </summary>
        bool _isDirty;
        /// <summary>
        /// True while code writes to the controls, so their change handlers skip copying values
        /// back and raising DataChanged.
        /// </summary>
        bool _bChangeByCode;

        public bool IsDirty => _isDirty;

        public event EventHandler DataChanged;
        public event EventHandler AskToUpdateItemName;

        public UCCustomToolShapeItem()
        {
            InitializeComponent();
            InitMembers();
        }
        void InitMembers()
        {
            _data = new CustomToolItem();

            _shapeController = new ShapeDataController(this);
            _shapeController.DataChanged += new EventHandler(_shapeController_DataChanged);
            _shapeController.AskForRedraw += new EventHandler(_shapeController_AskForRedraw);

            // The main view gets no icon; the small preview is given the special-shape icon
            // instance.
            _ucSingleShapeView.Init(_shapeController, null);
            _ucSingleShapeView.Margin = new Margin(6);
            _ucShapePreview.Init(_shapeController, SpecialShapeIcon.GetInstance());
            _ucShapePreview.Margin  = new Margin(3);
        }
        public void Init(AppEnvironment env, IFileService fileService, 
            DialogFactory dialogFactory, IImageProjectManager projectManager, 
            IPicDocument picDoc)
        {
            _env = env;
            _fileService = fileService;
            _dialogFactory = dialogFactory;
            _projectManager = projectManager;
            _picDoc = picDoc;

            // Needs the services and the style collections from env, so the property button only
            // works after Init.
            _propertyController = new PropertyDialogController(
                _shapeController,
                _fileService,
                _dialogFactory,
                picDoc,
                _env.Gradients,
                _env.DashCollections,
                _env.SpecialCharSymbols,
                _env.LineArrowHeads,
                _env.LineStyleCollections
                );
        }
        public void SetData(CustomToolItem data)
        {
            _data.CopyFrom(data);

            // Taken from the input before any edit, so a later rename can be detected.
            _nameOrg = data.Name;

            // The guard covers UpdateUI so that filling the name box and rotation controls is not
            // echoed back as a user edit; finally clears it even if the controller throws.
            _bChangeByCode = true;
            try
            {
                _shapeController.SetShapeData(_data.ShapeData, _data.Rotation);

                SetControlStatus();
                UpdateUI();
            }
            finally
            {
                _bChangeByCode = false;
            }
        }
        public void GetData(CustomToolItem data)
        {
            // The shape string is refreshed from the controller first, since property-dialog edits
            // live only there; a null target just updates the working copy.
            _data.ShapeData = _shapeController.GetShapeData();

            if (null != data)
            {
                data.CopyFrom(_data);
            }
        }
        public void Clear()
        {
            _data.Reset();
            _shapeController.ReleaseShapeResource();
        }
        // event handler
        private void _btnChoose_Click(object sender, EventArgs e)
        {
            IShape data = null;

            try
            {
                // The dialog is created by key and cast; its shape list comes from the active
                // layer of the document given to Init.
                using (FormChooseShape form = _dialogFactory.CreateNewDialog("Dialog_ChooseShape") as FormChooseShape)
                {
                    form.Init(_picDoc.ActiveLayerShapes);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        data = form.GetSelectedShape();
                    }

                    if (null != data)
                    {
                        _data.Rotation = data.Rotation;
                        _data.ShapeData = PersistHelper.PersistShapeToString(data);
                        // Choosing a shape overwrites any typed name with the name of the shape's
                        // type.
                        _data.Name = NameTypeConverter.GetShapeTypeName((ShapeType)data.Type);

                        _shapeController.SetShapeData(_data.ShapeData, _data.Rotation);

                        // Runs without the _bChangeByCode guard, so setting the name box or
                        // rotation controls here can also run their handlers before the explicit
                        // DataChanged below.
                        UpdateUI();
                        FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _btnProperty_Click(object sender, EventArgs e)
        {
            try
            {
                // Edits go to the shape controller, whose DataChanged marks this item dirty and
                // redraws.
                _propertyController.ShowProperties(this, ShapeSettingsType.All);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _angleControl_ValueChanged(object sender, EventArgs e)
        {
            if (!_bChangeByCode)
            {
                _bChangeByCode = true;
                try
                {
                    _data.Rotation = _angleControl.Angle;
                    // The spin box accepts 0 to 360, so a dial angle outside that range makes this
                    // assignment throw, and the error is shown by the catch.
                    _spinRotation.Value = (decimal)_data.Rotation;
                    _shapeController.ShapeRotation = _data.Rotation;

                    RefreshPreviewImage();

                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                // Cleared after the catch, so the guard is released whether or not an assignment
                // failed.
                _bChangeByCode = false;
            }
        }
        private void _spinRotation_ValueChanged(object sender, EventArgs e)
        {
            if (!_bChangeByCode)
            {
                _bChangeByCode = true;
                try
                {
                    // The decimal from the spin box is widened to double; for example 45 becomes
                    // 45.0 for both the dial and the controller.
                    _data.Rotation = (double)_spinRotation.Value;
                    _angleControl.Angle = _data.Rotation;
                    _shapeController.ShapeRotation = _data.Rotation;

                    RefreshPreviewImage();

                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                _bChangeByCode = false;
            }
        }
        private void _txtName_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!_bChangeByCode)
                {
                    // Trimmed, so " Box " is stored as "Box"; the rename request waits until the
                    // box loses focus.
                    _data.Name = _txtName.Text.Trim();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Enter moves focus to the rotation box, so leaving the name box then runs
                    // _txtName_Leave.
                    _spinRotation.Select();
                    _spinRotation.Focus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _txtName_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Compares the trimmed current name with the one captured by SetData.
                if (!_nameOrg.Equals(_data.Name))
                {
                    FireEvent_AskToUpdateItemName();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _txtName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                UtilUI.ConfigTextDirectionOnInput(_txtName);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _shapeController_AskForRedraw(object sender, EventArgs e)
        {
            try
            {
                RefreshPreviewImage();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _shapeController_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // Controller-side edits only mark the item dirty and redraw; they do not raise
                // this control's DataChanged.
                _isDirty = true;
                RefreshPreviewImage();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // methods
        // internal
        private void UpdateUI()
        {
            _txtName.Text = _data.Name;

            // Rotation is read back from the controller rather than from _data, so the controls
            // show the angle the views draw.
            double dRotation = _shapeController.ShapeRotation;
            _spinRotation.Value = (decimal)dRotation;
            _angleControl.Angle = dRotation;

            RefreshPreviewImage();
        }
        private void RefreshPreviewImage()
        {
            _ucSingleShapeView.Refresh();
            _ucShapePreview.Refresh();
        }
        private void SetControlStatus()
        {
            // Choosing a shape needs an open project; the button state is only set again in
            // SetData.
            _btnChoose.Enabled = _projectManager.HasProject;
        }
        private void FireEvent_DataChanged()
        {
            // The item is marked dirty even when no handler is subscribed.
            _isDirty = true;
            if (null != DataChanged)
            {
                DataChanged(this, new EventArgs());
            }
        }
        public void FireEvent_AskToUpdateItemName()
        {
            if (null != AskToUpdateItemName)
            {
                AskToUpdateItemName(this, new EventArgs());
            }
        }
        // dispose function
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The controller is released only on the disposing path and set to null, so a
                // second Dispose skips it.
                if (null != _shapeController)
                {
                    _shapeController.Dispose();
                    _shapeController = null;
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
