/*
 * Shows the snapshots of a document in a read-only grid and lets the user delete one or pick one
 * for restoring. The caller passes a DocumentControl through Init before showing the form. Load
 * then defines the grid columns, fills a BindingSource with each snapshot's info, and enables the
 * buttons only while a row is current. Deleting asks for confirmation, removes the snapshot
 * through the DocumentControl, rebuilds the list and marks IsDataChanged. The Restore button only
 * closes the dialog with OK, so the caller reads SelectedSnapshotID afterwards to learn which
 * snapshot was chosen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Document;

namespace minoTec.Domain
{
    public class FormRestoreSnapshot : Form, ISupportLayoutPersist
    {
        #region Data
        /// <summary>
        /// Width given to the name column, and the lower bound passed to AutoResizeLastColumn when
        /// the last column is stretched to fill the grid.
        /// </summary>
        private const int MinWidth_ColValue = 150;
        private DocumentControl _docControl;
        /// <summary>
        /// Set once any snapshot has been deleted and never reset while the form lives, so the
        /// caller can tell the document was changed even if the dialog was cancelled.
        /// </summary>
        private bool _bDataChanged;
        /// <summary>
        /// Holds SnapshotInfo objects; its Current item follows the grid's selected row, and the
        /// buttons and SelectedSnapshotID read it.
        /// </summary>
        private BindingSource _dataBinding;

        public bool IsDataChanged
        {
            get { return _bDataChanged; }
        }
        /// <summary>
        /// Guid.Empty when no row is current, for example after the last snapshot has been deleted.
        /// </summary>
        public Guid SelectedSnapshotID
        {
            get
            {
                var id = Guid.Empty;
                var ss = GetCurrentSelectedSnapshot();
                if (ss != null)
                {
                    id = ss.ID;
                }
                return id;
            }
        }
        #endregion

        #region Controls
        private IContainer components = null;
        private Panel _pnlBottom;
        private Button _btnRestore;
        private Button _btnClose;
        private Label label1;
        private DataGridView _grdSnapshots;
        private Panel _pnlTop;
        private Panel _pnlMain;
        private Button _btnDelete;
        private Panel _pnlNotes;
        private Label _lblNotes;
        #endregion

        #region Initialization
        public FormRestoreSnapshot()
        {
            InitializeComponent();
            InitMembers();
        }
        private void InitMembers()
        {
            _bDataChanged = false;
            _dataBinding = new BindingSource();
        }
        /// <summary>
        /// Must be called before the form loads, because Load reads the snapshots through this
        /// control.
        /// </summary>
        public void Init(DocumentControl docControl)
        {
            _docControl = docControl;
        }
        private void InitGrid()
        {
            // With auto generation off, the grid shows only the three columns below, bound by
            // DataPropertyName to Name, CreateTime and Description of the bound items.
            _grdSnapshots.AutoGenerateColumns = false;
            _grdSnapshots.SuspendLayout();
            try
            {
                // Clearing first lets this method run again without adding duplicate columns.
                _grdSnapshots.Columns.Clear();

                // Column:  name
                DataGridViewColumn ctName = new DataGridViewTextBoxColumn();
                ctName.DataPropertyName = "Name";
                ctName.Name = "ColName";
                ctName.HeaderText = Properties.Resources.FormRestoreSnapshot_ColName;
                ctName.Width = MinWidth_ColValue;
                ctName.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                _grdSnapshots.Columns.Add(ctName);

                // Column:  create-time
                DataGridViewColumn ctCreateTime = new DataGridViewTextBoxColumn();
                ctCreateTime.DataPropertyName = "CreateTime";
                ctCreateTime.Name = "ColValue";
                ctCreateTime.HeaderText = Properties.Resources.FormRestoreSnapshot_ColCreateTime;
                ctCreateTime.Width = 130;
                ctCreateTime.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                _grdSnapshots.Columns.Add(ctCreateTime);

                // Column:  desc
                DataGridViewColumn ctDesc = new DataGridViewTextBoxColumn();
                ctDesc.DataPropertyName = "Description";
                ctDesc.Name = "ColValue";
                ctDesc.HeaderText = Properties.Resources.FormRestoreSnapshot_ColDescription;
                ctDesc.Width = 200;// width will be auto-changed later;
                ctDesc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                _grdSnapshots.Columns.Add(ctDesc);
            }
            finally
            {
                _grdSnapshots.ResumeLayout();
            }
        }
        /// <summary>
        /// Rebuilds the list from the document's current snapshots each time, so deletions show up;
        /// layout is suspended while rows are added and the last column is stretched afterwards.
        /// </summary>
        private void UpdateUI()
        {
            _dataBinding.Clear();
            _grdSnapshots.SuspendLayout();
            DocSnapshots ss = _docControl.Document.Snapshots;
            try
            {
                foreach (DocSnapshot s in ss)
                {
                    // Only the Info part of each snapshot is bound; the buttons act on its ID and
                    // Name.
                    _dataBinding.Add(s.Info);
                }
                _grdSnapshots.DataSource = _dataBinding;
                UtilUI.AutoResizeLastColumn(_grdSnapshots, MinWidth_ColValue);
            }
            finally
            {
                _grdSnapshots.ResumeLayout();
            }
        }
        /// <summary>
        /// With an empty list Current is null, so both Restore and Delete are disabled.
        /// </summary>
        private void SetUIStatus()
        {
            SnapshotInfo ss = GetCurrentSelectedSnapshot();
            _btnRestore.Enabled = (ss != null);
            _btnDelete.Enabled = (ss != null);
        }
        #endregion

        #region Helpers
        private SnapshotInfo GetCurrentSelectedSnapshot()
        {
            return _dataBinding.Current as SnapshotInfo;
        }
        #endregion

        #region Events
        /// <summary>
        /// Columns are defined before the data is bound, and the buttons are set only after binding
        /// so they reflect the first current row. Any failure is shown to the user instead of
        /// stopping the form.
        /// </summary>
        private void FormRestoreSnapshot_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = SystemEnv.GetInstance().ApplicationIcon;
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnRestore, _btnDelete, _btnClose });
                UtilUI.AutoResizeLastColumn(_grdSnapshots, MinWidth_ColValue);
                InitGrid();
                UpdateUI();
                SetUIStatus();
                _grdSnapshots.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Keeps the buttons centred in the bottom panel and the last column filling the grid as
        /// the form is resized.
        /// </summary>
        private void FormRestoreSnapshot_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnRestore, _btnDelete, _btnClose });
                UtilUI.AutoResizeLastColumn(_grdSnapshots, MinWidth_ColValue);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Does nothing when no row is current or when the user does not answer Yes to the
        /// confirmation naming the snapshot.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                var ss = GetCurrentSelectedSnapshot();
                if (ss != null)
                {
                    if (UtilMsgBox.ShowConfirmMsg2(string.Format(Properties.Resources.FormRestoreSnapshot_ConfirmDelete, ss.Name)) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The flag is set before the removal is attempted, so it is true even if
                        // RemoveSnapshot throws.
                        _bDataChanged = true;
                        _docControl.RemoveSnapshot(ss.ID);
                        // The whole list is rebuilt and the buttons refreshed, because the removed
                        // row may have been the last one.
                        UpdateUI();
                        SetUIStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: Close returns Cancel and is also the form's CancelButton, so Escape
        /// closes it; Restore returns OK. The grid is read-only with single full-row selection, so
        /// at most one snapshot is current.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRestoreSnapshot));
            this._pnlBottom = new Panel();
            this._pnlNotes = new Panel();
            this._lblNotes = new Label();
            this._btnDelete = new Button();
            this._btnClose = new Button();
            this._btnRestore = new Button();
            this.label1 = new Label();
            this._grdSnapshots = new DataGridView();
            this._pnlTop = new Panel();
            this._pnlMain = new Panel();
            this._pnlBottom.SuspendLayout();
            this._pnlNotes.SuspendLayout();
            ((ISupportInitialize)(this._grdSnapshots)).BeginInit();
            this._pnlTop.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._pnlNotes);
            this._pnlBottom.Controls.Add(this._btnDelete);
            this._pnlBottom.Controls.Add(this._btnClose);
            this._pnlBottom.Controls.Add(this._btnRestore);
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _pnlNotes
            // 
            resources.ApplyResources(this._pnlNotes, "_pnlNotes");
            this._pnlNotes.Controls.Add(this._lblNotes);
            this._pnlNotes.Name = "_pnlNotes";
            // 
            // _lblNotes
            // 
            resources.ApplyResources(this._lblNotes, "_lblNotes");
            this._lblNotes.ForeColor = SystemColors.WindowFrame;
            this._lblNotes.Name = "_lblNotes";
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.UseVisualStyleBackColor = true;
            this._btnDelete.Click += new EventHandler(this._btnDelete_Click);
            // 
            // _btnClose
            // 
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            // 
            // _btnRestore
            // 
            resources.ApplyResources(this._btnRestore, "_btnRestore");
            this._btnRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnRestore.Name = "_btnRestore";
            this._btnRestore.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _grdSnapshots
            // 
            resources.ApplyResources(this._grdSnapshots, "_grdSnapshots");
            this._grdSnapshots.AllowUserToAddRows = false;
            this._grdSnapshots.AllowUserToDeleteRows = false;
            this._grdSnapshots.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._grdSnapshots.MultiSelect = false;
            this._grdSnapshots.Name = "_grdSnapshots";
            this._grdSnapshots.ReadOnly = true;
            this._grdSnapshots.RowHeadersVisible = false;
            this._grdSnapshots.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // _pnlTop
            // 
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Controls.Add(this.label1);
            this._pnlTop.Name = "_pnlTop";
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._grdSnapshots);
            this._pnlMain.Name = "_pnlMain";
            // 
            // FormRestoreSnapshot
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.MinimizeBox = false;
            this.Name = "FormRestoreSnapshot";
            this.Load += new EventHandler(this.FormRestoreSnapshot_Load);
            this.Resize += new EventHandler(this.FormRestoreSnapshot_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlNotes.ResumeLayout(false);
            ((ISupportInitialize)(this._grdSnapshots)).EndInit();
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
