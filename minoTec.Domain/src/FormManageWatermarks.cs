/*
 * Edits an ordered list of watermarks held in a WatermarkCollection whose Data is bound to a grid,
 * and draws them onto a sample image as a live preview. Callers load entries with SetData, show
 * the form, then read the result back with GetData. Toolbar and grid handlers add, clone, delete,
 * reorder and edit rows; each then re-selects a row, redraws the preview and refreshes button
 * states. The shared _changedByCode flag makes the grid's CurrentCellChanged handler return early
 * while code moves the selection. While the config dialog is open, its DataChanged event routes
 * the dialog's current values through a transient watermark, so the preview changes before the
 * edit is accepted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Document;
using minoTec.Editor;
using minoTec.ImageViewer;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Domain.Properties;
using SystemColor = System.Drawing.Color;

namespace minoTec.Domain
{
    /// <summary>
    /// Form to configure and manage multiple watermarks streamlined
    /// </summary>
    internal class FormManageWatermarks : Form, ISupportLayoutPersist
    {
        /// <summary>
        /// Set to true while code changes the grid's contents or selection, so
        /// _gridWatermarks_CurrentCellChanged returns early. The button handlers reset it to false
        /// at the end. TrySelectIndex restores whatever value it found.
        /// </summary>
        private bool _changedByCode = false;
        /// <summary>
        /// Compared with e.ColumnIndex in CellContentClick. It must match the column order in
        /// InitializeComponent, where IsEnabled is added first.
        /// </summary>
        private const int Col_Enabled = 0;
        private const int Col_Name = 1;

        /// <summary>
        /// Supplies the sample image path used for drawing and for text variable substitution.
        /// Adding and editing stop early when CheckSampleImage returns false.
        /// </summary>
        private SampleImageFileController _sampleFileController = null;
        private IFileService _fileService = null;
        private DialogResources _dialogResources = null;
        private DialogFactory _dialogFactory = null;
        private IPicDocument _doc = null;
        private AppEnvironment _env = null;
        /// <summary>
        /// Working list behind the grid. InitMembers binds the grid to its Data, so grid row i is
        /// _watermarks[i]; CurrentItem and IsIndexValid depend on this.
        /// </summary>
        private WatermarkCollection _watermarks = null;

        private ImagePersister _imgPersister = null;
        private PicBoxWatermarkDrawer _picBoxWatermarkDrawer = null;
        private FormConfigWatermark _frmConfigWatermark = null;
        /// <summary>
        /// Rebuilt from _watermarks on every PreviewCurrentWatermark call.
        /// </summary>
        private WatermarkInfoGroup _previewWatermarks = null;
        /// <summary>
        /// Receives the config dialog's values on each DataChanged. In _transientWatermarks it
        /// takes the place of the selected row.
        /// </summary>
        private WatermarkInfo _transientWatermark = null;
        private WatermarkInfoGroup _transientWatermarks = null;

        #region Methods - Public

        /// <summary>
        /// Constructor method
        /// </summary>
        /// <param name="env">The appication environment settings</param>
        /// <param name="doc">The document object</param>
        /// <param name="fileService">File service</param>
        /// <param name="dialogResources">The common types of dialogs used in the application</param>
        /// <param name="dialogFactory">The common types of dialogs factory used in the application</param>
        public FormManageWatermarks(AppEnvironment env, IPicDocument doc, IFileService fileService, 
            DialogResources dialogResources, DialogFactory dialogFactory)
        {
            // The dependencies are stored before InitMembers runs, because it reads _fileService,
            // _dialogResources, _env and _doc.
            _env = env;
            _doc = doc;
            _fileService = fileService;
            _dialogResources = dialogResources;
            _dialogFactory = dialogFactory;

            // InitMembers uses designer controls (_toolStrip, _gridWatermarks, _picBox), so
            // InitializeComponent must run first.
            InitializeComponent();
            InitMembers();

        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="watermarks">The watermark collection.</param>
        public void SetData(IWatermarkCollection watermarks)
        {
            // Call before showing the form, so the Load handler previews and enables buttons for
            // these entries.
            _watermarks.CopyFrom(watermarks);
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="watermarks">The watermark group.</param>
        public void SetData(WatermarkInfoGroup watermarks)
        {
            // A null group leaves the current list unchanged.
            if (watermarks != null)
            {
                _watermarks.CopyFrom(watermarks.WatermarkList);
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="watermarks">The watermark collection.</param>
        public void GetData(IWatermarkCollection watermarks)
        {
            // A null target is ignored and nothing is written.
            if (watermarks == null) return;
            watermarks.CopyFrom(_watermarks);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="watermarks">The watermark group.</param>
        public void GetData(WatermarkInfoGroup watermarks)
        {
            if (watermarks == null) return;
            watermarks.SetWatermarks(_watermarks);
        }

        /// <summary>
        /// Gets currently selected item index
        /// </summary>
        public int CurrentItemIndex
        {
            get
            {
                // Scans top-down and returns the first selected row, or -1 when no row is selected
                // or the grid is empty. MultiSelect is off with FullRowSelect, and the setter
                // clears the selection first, so at most one row is expected.
                int index = -1;
                int count = _gridWatermarks.RowCount;
                for (int i = 0; i < count; i++)
                {
                    if (_gridWatermarks.Rows[i].Selected)
                    {
                        index = i;
                        break;
                    }
                }
                return index;
            }
            set
            {
                // Values outside [0, Count) are ignored and the current selection stays.
                if (IsIndexValid(value))
                {
                    _gridWatermarks.ClearSelection();
                    _gridWatermarks.Rows[value].Selected = true;
                }
            }
        }

        /// <summary>
        /// Gets the currently selected watermark
        /// </summary>
        public WatermarkInfo CurrentItem
        {
            get
            {
                WatermarkInfo wi = null;
                // Null when no row is selected. Otherwise the grid index is used directly as the
                // collection index.
                int index = CurrentItemIndex;
                if (IsIndexValid(index))
                {
                    wi = _watermarks[index];
                }
                return wi;
            }
        }

        #endregion

        #region Methods - Private

        /// <summary>
        /// Initialize members
        /// </summary>
        private void InitMembers()
        {
            _changedByCode = false;

            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            _sampleFileController = new SampleImageFileController();
            _sampleFileController.Init(_fileService);

            // Replaces the designer's DataSource (dataBindingSource) at run time, so the grid
            // reads the live collection.
            _watermarks = new WatermarkCollection();
            _gridWatermarks.DataSource = _watermarks.Data;

            _previewWatermarks = new WatermarkInfoGroup();
            _transientWatermark = new WatermarkInfo();

            _transientWatermarks = new WatermarkInfoGroup();

            _picBox.Init(null);
            _imgPersister = new ImagePersister(
                _dialogResources.OpenFileDialog, _dialogResources.SaveFileDialog, null);
            _picBoxWatermarkDrawer = new PicBoxWatermarkDrawer(_picBox);

            // One config dialog is created here and reused for every edit; Dispose releases it.
            // Its DataChanged event drives the live preview while editing.
            _frmConfigWatermark = new FormConfigWatermark();
            _frmConfigWatermark.Init(
                _doc,
                _fileService,
                _dialogFactory,
                _env.Gradients,
                _env.DashCollections,
                _env.SpecialCharSymbols,
                _env.LineArrowHeads,
                _env.LineStyleCollections);
            _frmConfigWatermark.DataChanged += OnTransientDataChanged;
        }

        /// <summary>
		/// Determines whether the specified index is valid.
		/// </summary>
		/// <param name="index">The item index.</param>
		/// <returns>True if it is valid</returns>
        private bool IsIndexValid(int index)
		{
            // Valid range is [0, Count). With 3 watermarks, 0 to 2 pass, while -1 and 3 fail.
            if (index < 0) return false;
            return (index < _watermarks.Count);
		}

        /// <summary>
		/// Updates the controls.
		/// </summary>
        private void SetControlStatus()
        {
            int index = CurrentItemIndex;
            int count = _watermarks.Count;
            // Worked example: with count 3 and index 2, Edit, Clone, Delete and MoveUp are
            // enabled, and MoveDown is not, since 2 < 2 is false. With index -1, every button is
            // disabled. Delete also needs count > 1, so this button cannot empty the list.
            bool b = (index >= 0 && index < count);
            _btnEdit.Enabled = b;
            _btnDelete.Enabled = (b && count > 1);
            _btnClone.Enabled = b;
            _btnMoveUp.Enabled = (index > 0);
            _btnMoveDown.Enabled = (index >= 0 && index < count-1);
        }

        /// <summary>
        /// Previews the watermark
        /// </summary>
        private void PreviewCurrentWatermark()
        {
            // Rebuilds the group from the committed list each time, so reordering, enable toggles
            // and accepted edits all appear.
            _previewWatermarks.SetEnabledWatermarks(_watermarks);
            PreviewWatermark(_previewWatermarks);
        }

        /// <summary>
        /// Previews the watermark
        /// </summary>
        private void PreviewWatermark(WatermarkInfoGroup watermark)
        {
            // Text variables are resolved against the sample file and picture box before the
            // drawer gets the group. Drawing first would show the unresolved text.
            WatermarkVariableSubstituter.SubstituteTextVariables(
                watermark, _sampleFileController.SampleImageFile, _picBox);
            _picBoxWatermarkDrawer.SetWatermarkReference(watermark);
            _picBoxWatermarkDrawer.Draw();
        }

        /// <summary>
        /// Select specified item index, if the specified index is not valid, 
        /// try the index-1
        /// </summary>
        /// <returns>true if at least one item has been selected</returns>
        private bool TrySelectIndex(int index)
        {
            bool b = false;

            // protect from changed by event
            bool oldState = _changedByCode;
            _changedByCode = true;

            try
            {
                // Falls back to lower indices by recursion. Example: after deleting the last of 3
                // rows, index 2 is invalid, so 1 is tried and selected. With an empty list, index
                // 0 returns false.
                if (IsIndexValid(index))
                {
                    CurrentItemIndex = index;
                    b = true;
                }
                else if (index > 0)
                {
                    b = TrySelectIndex(index - 1);
                }
            }
            finally
            {
                _changedByCode = oldState;
            }

            return b;
        }

        /// <summary>
        /// Clears the items.
        /// </summary>
        private void ClearItems()
        {
            _watermarks.Clear();
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="index">The item index.</param>
        private void RemoveItem(int index)
        {
            _watermarks.DeleteItem(index);
        }

        /// <summary>
		/// Loads the default image file.
		/// </summary>
        private void LoadDefaultImageFile()
        {
            // When there is no sample file, or the file does not exist, the picture box and
            // preview are left as they were.
            _sampleFileController.DetermineCurrentSampleImageFile();
            if (_sampleFileController.HasSampleImageFile)
            {
                string s = _sampleFileController.SampleImageFile;
                if (File.Exists(s))
                {
                    UtilPicBox.LoadImage(_picBox, s, _imgPersister);
                    PreviewCurrentWatermark();
                }
            }
        }

        /// <summary>
        /// Edits the specified item
        /// </summary>
        /// <returns>true if edit action has been ok</returns>
        private bool EditCurrentWatermark()
        {
            bool b = false;
            WatermarkInfo wi = this.CurrentItem;

            // Returns false without opening the dialog when the sample image check fails or no row
            // is selected.
            if (!_sampleFileController.CheckSampleImage() || wi == null)
            {
                return false;
            }

            // keep original data, in case cancel
            WatermarkInfo clone = new WatermarkInfo();
            WatermarkHelper.CopyWatermark(wi, clone);

            try
            {
                _frmConfigWatermark.SetData(wi);

                // Show dialog for watermark
                if (_frmConfigWatermark.ShowDialog(this) == DialogResult.OK)
                {
                    _frmConfigWatermark.GetData(wi);
                    b = true;
                }
            }
            finally
            {
                if (!b)
                {
                    // cancelled
                    WatermarkHelper.CopyWatermark(clone, wi);
                }
                clone.Dispose();
            }

            return b;
        }

        /// <summary>
        /// Updates the transient watermarks.
        /// </summary>
        private void UpdateTransientWatermarks()
        {
            // Collects the enabled entries in grid order and puts _transientWatermark in place of
            // the selected one. Example: A enabled, B selected and enabled, C disabled gives [A,
            // transient]. If the selected row is disabled, the transient entry is left out.
            List<WatermarkInfo> ss = new List<WatermarkInfo>();
            int n1 = this.CurrentItemIndex;
            int n = _watermarks.Count;
            for (int i = 0; i < n; i++)
            {
                if (_watermarks[i].IsEnabled)
                {
                    if (i == n1)
                    {
                        ss.Add(_transientWatermark);
                    }
                    else
                    {
                        ss.Add(_watermarks[i]);
                    }
                }
            }
            _transientWatermarks.SetWatermarks(ss);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// PreviewCurrentWatermark runs here as well as inside LoadDefaultImageFile, so the preview
        /// is drawn even when no sample file loads.
        /// </summary>
        private void FormManageWatermarks_Load(object sender, EventArgs e)
        {
            try
            {
                // For case of VS2008 not working correctly in variable language
                UtilUI.HCenterControls(
                    panelBottom, new Control[] { _btnOK, _btnCancel });

                LoadDefaultImageFile();
                PreviewCurrentWatermark();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Re-centres OK and Cancel on every resize, as the Load handler does once.
        /// </summary>
        private void FormManageWatermarks_Resize(object sender, EventArgs e)
        {
            try
            {
                // For case of VS2008 not working correctly in variable language
                UtilUI.HCenterControls(
                    panelBottom, new Control[] { _btnOK, _btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The image is reloaded only when the user actually picks one.
                if (_sampleFileController.ChooseSampleImage())
                {
                    LoadDefaultImageFile();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller reads OK from here. Cancel relies on the designer's
                // DialogResult.Cancel and CancelButton settings.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            // The catch swallows exceptions, so the flag reset at the end runs on both paths.
            _changedByCode = true;
            try
            {
                int n = CurrentItemIndex;
                // MoveDown returns false when nothing moved, for example on the last row or index
                // -1, and the view is then untouched. On success the item now sits at n+1.
                if (_watermarks.MoveDown(n))
                {
                    TrySelectIndex(n+1);
                    PreviewCurrentWatermark();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            _changedByCode = true;
            try
            {
                int n = CurrentItemIndex;
                if (_watermarks.MoveUp(n))
                {
                    TrySelectIndex(n - 1);
                    PreviewCurrentWatermark();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // This returns before the flag is set, so an early exit leaves _changedByCode
                // false.
                if (!_sampleFileController.CheckSampleImage())
                {
                    return;
                }

                _changedByCode = true;

                // Add new item
                WatermarkInfo wi = WatermarkHelper.ConstructDefaultWatermark();
                wi.Name = Resources.FormManageWatermarks_NewWatermark;
                _watermarks.AddItem(wi);
                TrySelectIndex(_watermarks.Count - 1);

                PreviewCurrentWatermark();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            _changedByCode = true;
            try
            {
                // Current item
                int index = CurrentItemIndex;
                // After removal, TrySelectIndex(index) selects the row that moved into this
                // position, or the previous row when the last row was removed.
                if (IsIndexValid(index))
                {
                    RemoveItem(index);
                    TrySelectIndex(index);

                    PreviewCurrentWatermark();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _btnClone_Click(object sender, EventArgs e)
        {
            try
            {
                _changedByCode = true;

                int n1 = this.CurrentItemIndex;
                if (IsIndexValid(n1))
                {
                    // Add new item
                    WatermarkInfo wi = _watermarks[n1].Clone() as WatermarkInfo;
                    _watermarks.AddItem(wi);
                    TrySelectIndex(_watermarks.Count - 1);
                    
                    PreviewCurrentWatermark();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            // The Edit button, a double-click and Return all run this sequence. Preview and button
            // states are refreshed even after a cancelled edit, which replaces any transient
            // preview with the committed list.
            _changedByCode = true;
            try
            {
                // Current item
                EditCurrentWatermark();
                PreviewCurrentWatermark();
                SetControlStatus();

            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _gridWatermarks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            _changedByCode = true;
            try
            {
                // Current item
                EditCurrentWatermark();
                PreviewCurrentWatermark();
                SetControlStatus();

            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _gridWatermarks_KeyDown(object sender, KeyEventArgs e)
        {
            _changedByCode = true;
            try
            {
                // Only Return starts an edit; other keys change nothing here.
                if (e.KeyCode == Keys.Return)
                {
                    // Current item
                    EditCurrentWatermark();
                    PreviewCurrentWatermark();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _gridWatermarks_CurrentCellChanged(object sender, EventArgs e)
        {
            // Skipped while code drives the selection. Otherwise the current row is made the
            // selected row, because CurrentItemIndex reads Selected rather than CurrentRow.
            if (_changedByCode) return;
            try
            {
                // CurrentRow is null when the grid has no rows. The index is then -1, and only the
                // button states are updated.
                int index = (_gridWatermarks.CurrentRow == null)
                    ? -1 : _gridWatermarks.CurrentRow.Index;
                if (IsIndexValid(index))
                {
                    CurrentItemIndex = index;
                }
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _gridWatermarks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Enabled check box
                if (e.ColumnIndex == Col_Enabled && e.RowIndex >= 0)
                {
                    _gridWatermarks.EndEdit();
                    PreviewCurrentWatermark();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // The dialog's values go into _transientWatermark, not the row's item, and the
                // preview uses the transient group. The row itself changes only when
                // EditCurrentWatermark accepts OK.
                _frmConfigWatermark.GetData(_transientWatermark);
                UpdateTransientWatermarks();
                
                PreviewWatermark(_transientWatermarks);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Designer

        private IContainer components = null;
        private Panel panelBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private Panel panelControl;
        private Panel panelMain;
        private Panel panelControlTitle;
        private Panel panelControlList;
        private Panel panelControlButtons;
        private Label label1;
        private Panel panelMainPreview;
        private Panel panelMainTop;
        private Button _btnFile;
        private ToolStrip _toolStrip;
        private ToolStripButton _btnAdd;
        private ToolStripButton _btnDelete;
        private ToolStripButton _btnMoveUp;
        private ToolStripButton _btnMoveDown;
        private ToolStripButton _btnEdit;
        private ToolStripButton _btnClone;
        private DataGridView _gridWatermarks;
        /// <summary>
        /// Design-time binding chain only; InitMembers replaces the grid's DataSource with
        /// _watermarks.Data.
        /// </summary>
        private BindingSource dataBindingSource;
        private BindingSource iWatermarkCollectionBindingSource;
        private PicBoxControl _picBox;
        private DataGridViewCheckBoxColumn IsEnabled;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, this disposes the config dialog and the groups
            // created in InitMembers. Each field is nulled after disposal, so a second call skips
            // it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                    components = null;
                }
                if (_frmConfigWatermark != null)
                {
                    _frmConfigWatermark.Dispose();
                    _frmConfigWatermark = null;
                }
                if (_transientWatermark != null)
                {
                    _transientWatermark.Dispose();
                    _transientWatermark = null;
                }
                if (_transientWatermarks != null)
                {
                    _transientWatermarks.Dispose();
                    _transientWatermarks = null;
                }
                if (_previewWatermarks != null)
                {
                    _previewWatermarks.Dispose();
                    _previewWatermarks = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three docked areas. The bottom panel holds OK and Cancel; the left panel holds
        /// the title, toolbar and watermark grid; the main panel holds the file button and preview
        /// picture box. Sizes, texts and positions come from the form's resources, and the event
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormManageWatermarks));
            this.panelBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this.panelControl = new Panel();
            this.panelControlList = new Panel();
            this._gridWatermarks = new DataGridView();
            this.IsEnabled = new DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dataBindingSource = new BindingSource(this.components);
            this.iWatermarkCollectionBindingSource = new BindingSource(this.components);
            this.panelControlButtons = new Panel();
            this._toolStrip = new ToolStrip();
            this._btnEdit = new ToolStripButton();
            this._btnAdd = new ToolStripButton();
            this._btnDelete = new ToolStripButton();
            this._btnClone = new ToolStripButton();
            this._btnMoveUp = new ToolStripButton();
            this._btnMoveDown = new ToolStripButton();
            this.panelControlTitle = new Panel();
            this.label1 = new Label();
            this.panelMain = new Panel();
            this.panelMainPreview = new Panel();
            this._picBox = new PicBoxControl();
            this.panelMainTop = new Panel();
            this._btnFile = new Button();
            this.panelBottom.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelControlList.SuspendLayout();
            ((ISupportInitialize)(this._gridWatermarks)).BeginInit();
            ((ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.iWatermarkCollectionBindingSource)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this.panelControlTitle.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelMainPreview.SuspendLayout();
            this.panelMainTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this._btnCancel);
            this.panelBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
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
            // panelControl
            // 
            this.panelControl.Controls.Add(this.panelControlList);
            this.panelControl.Controls.Add(this.panelControlButtons);
            this.panelControl.Controls.Add(this.panelControlTitle);
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Name = "panelControl";
            // 
            // panelControlList
            // 
            this.panelControlList.Controls.Add(this._gridWatermarks);
            resources.ApplyResources(this.panelControlList, "panelControlList");
            this.panelControlList.Name = "panelControlList";
            // 
            // _gridWatermarks
            // 
            this._gridWatermarks.AllowUserToAddRows = false;
            this._gridWatermarks.AllowUserToDeleteRows = false;
            this._gridWatermarks.AllowUserToResizeRows = false;
            this._gridWatermarks.AutoGenerateColumns = false;
            this._gridWatermarks.BackgroundColor = Color.White;
            this._gridWatermarks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridWatermarks.Columns.AddRange(new DataGridViewColumn[] {
                this.IsEnabled,
                this.nameDataGridViewTextBoxColumn});
            this._gridWatermarks.DataSource = this.dataBindingSource;
            resources.ApplyResources(this._gridWatermarks, "_gridWatermarks");
            this._gridWatermarks.GridColor = Color.White;
            this._gridWatermarks.MultiSelect = false;
            this._gridWatermarks.Name = "_gridWatermarks";
            this._gridWatermarks.RowHeadersVisible = false;
            this._gridWatermarks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._gridWatermarks.CellContentClick += new DataGridViewCellEventHandler(this._gridWatermarks_CellContentClick);
            this._gridWatermarks.CellDoubleClick += new DataGridViewCellEventHandler(this._gridWatermarks_CellDoubleClick);
            this._gridWatermarks.CurrentCellChanged += new EventHandler(this._gridWatermarks_CurrentCellChanged);
            this._gridWatermarks.KeyDown += new KeyEventHandler(this._gridWatermarks_KeyDown);
            // 
            // IsEnabled
            // 
            this.IsEnabled.DataPropertyName = "IsEnabled";
            resources.ApplyResources(this.IsEnabled, "IsEnabled");
            this.IsEnabled.Name = "IsEnabled";
            this.IsEnabled.Resizable = DataGridViewTriState.True;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataMember = "Data";
            this.dataBindingSource.DataSource = this.iWatermarkCollectionBindingSource;
            // 
            // iWatermarkCollectionBindingSource
            // 
            this.iWatermarkCollectionBindingSource.DataSource = typeof(IWatermarkCollection);
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.Controls.Add(this._toolStrip);
            resources.ApplyResources(this.panelControlButtons, "panelControlButtons");
            this.panelControlButtons.Name = "panelControlButtons";
            // 
            // _toolStrip
            // 
            this._toolStrip.BackColor = Color.Transparent;
            this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new ToolStripItem[] {
                this._btnEdit,
                this._btnAdd,
                this._btnDelete,
                this._btnClone,
                this._btnMoveUp,
                this._btnMoveDown});
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnEdit
            // 
            this._btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnEdit.Image = Resources.edit;
            resources.ApplyResources(this._btnEdit, "_btnEdit");
            this._btnEdit.Name = "_btnEdit";
            this._btnEdit.Click += new EventHandler(this._btnEdit_Click);
            // 
            // _btnAdd
            // 
            this._btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = Resources.add;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = Resources.delete;
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new EventHandler(this._btnDelete_Click);
            // 
            // _btnClone
            // 
            this._btnClone.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnClone.Image = Resources.copy;
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new EventHandler(this._btnClone_Click);
            // 
            // _btnMoveUp
            // 
            this._btnMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = Resources.arrow_up_green;
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            this._btnMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = Resources.arrow_down_green;
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new EventHandler(this._btnMoveDown_Click);
            // 
            // panelControlTitle
            // 
            this.panelControlTitle.Controls.Add(this.label1);
            resources.ApplyResources(this.panelControlTitle, "panelControlTitle");
            this.panelControlTitle.Name = "panelControlTitle";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelMainPreview);
            this.panelMain.Controls.Add(this.panelMainTop);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // panelMainPreview
            // 
            this.panelMainPreview.Controls.Add(this._picBox);
            resources.ApplyResources(this.panelMainPreview, "panelMainPreview");
            this.panelMainPreview.Name = "panelMainPreview";
            // 
            // _picBox
            // 
            this._picBox.BackColor = SystemColors.GradientInactiveCaption;
            this._picBox.BackGroundColor = SystemColors.GradientInactiveCaption;
            this._picBox.BorderStyle = BorderStyle.FixedSingle;
            this._picBox.CurrentCursor = Cursors.Default;
            this._picBox.CurrentExtent = ((RectangleF)(resources.GetObject("_picBox.CurrentExtent")));
            resources.ApplyResources(this._picBox, "_picBox");
            this._picBox.Name = "_picBox";
            // 
            // panelMainTop
            // 
            this.panelMainTop.Controls.Add(this._btnFile);
            resources.ApplyResources(this.panelMainTop, "panelMainTop");
            this.panelMainTop.Name = "panelMainTop";
            // 
            // _btnFile
            // 
            this._btnFile.Image = Resources.folder;
            resources.ApplyResources(this._btnFile, "_btnFile");
            this._btnFile.Name = "_btnFile";
            this._btnFile.UseVisualStyleBackColor = true;
            this._btnFile.Click += new EventHandler(this._btnFile_Click);
            // 
            // FormManageWatermarks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormManageWatermarks";
            this.Load += new EventHandler(this.FormManageWatermarks_Load);
            this.Resize += new EventHandler(this.FormManageWatermarks_Resize);
            this.panelBottom.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.panelControlList.ResumeLayout(false);
            ((ISupportInitialize)(this._gridWatermarks)).EndInit();
            ((ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((ISupportInitialize)(this.iWatermarkCollectionBindingSource)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            this.panelControlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.panelControlTitle.ResumeLayout(false);
            this.panelControlTitle.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMainPreview.ResumeLayout(false);
            this.panelMainTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
