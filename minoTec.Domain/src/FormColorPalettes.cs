/*
 * Edits a set of color palettes in a dialog. SetData loads the caller's palettes into the private
 * _data, and UpdateBindingSource turns them into ColorPaletteItem rows in the grid's BindingList.
 * The toolbar, the grid and the swatch editor then change those rows. GetData runs
 * UpdateDataFromBindingSource to write the custom rows and the chosen default back into _data,
 * then copies _data out to the caller. Selecting a row loads that palette into _ucSwatches, and
 * the editor's DataChanged event writes its edits back to the row. The _changedByCode flag stops
 * handlers from reacting to selection and checkbox changes that the code makes itself.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Constants = minoTec.Interface.Constants;
namespace minoTec.Domain
{
    internal partial class FormColorPalettes : Form, ISupportLayoutPersist
    {
        #region Private Consts
        /// <summary>
        /// These must match the order of the columns in the designer's Columns.AddRange: the image
        /// column for IsDefault comes first and Name second.
        /// </summary>
        private const int ColIndexIsDefault = 0;
        private const int ColIndexName = 1;
        #endregion

        #region Private Fields
        /// <summary>
        /// Working model. It holds every palette, but UpdateDataFromBindingSource replaces only its
        /// custom palettes and its default id. ShowColorName is written here directly, not through
        /// the grid rows.
        /// </summary>
        private ColorPalettes _data;
        /// <summary>
        /// The rows the grid shows, rebuilt from _data by UpdateBindingSource. Edits made here
        /// reach _data only when UpdateDataFromBindingSource runs.
        /// </summary>
        private BindingList<ColorPaletteItem> _palettes = null;
        /// <summary>
        /// Set while code changes the selection or the checkbox. _gridPalettes_SelectionChanged and
        /// _cboxShowColorName_CheckedChanged skip their work while it is set. Each setter saves and
        /// restores the old value, so nested uses keep the outer setting.
        /// </summary>
        private bool _changedByCode = false;
        private IFileService _sysService;
        private ColorPalettesImporter _palettesImporter;
        private ScreenOperationController _screenOperationController;
        /// <summary>
        /// Linear scan that gives the row of the first custom palette, or -1 if there is none.
        /// SetControlStatus uses it so the top custom row cannot move above the system palettes.
        /// </summary>
        private int FirstCustomPaletteIndex
        {
            get
            {
                int index = -1;
                int i = 0;
                foreach (ColorPaletteItem item in _palettes)
                {
                    if (item.PaletteType == ColorPaletteType.Custom)
                    {
                        index = i;
                        break;
                    }
                    i++;
                }
                return index;
            }
        }
        private bool HasCustomPalettes { get => FirstCustomPaletteIndex >= 0; }
        /// <summary>
        /// Null when no grid row is current or the current row is outside _palettes.
        /// </summary>
        private ColorPaletteItem CurrentPalette
        {
            get
            {
                ColorPaletteItem item = null;
                int index = CurrentIndex;
                if (IsPaletteIndexValid(index))
                {
                    item = _palettes[index];
                }
                return item;
            }
        }
        private int CurrentIndex
        {
            get
            {
                if (_gridPalettes.CurrentRow != null)
                    return _gridPalettes.CurrentRow.Index;
                else
                    return -1;
            }
            // Invalid indexes are ignored. Selecting the row and setting CurrentCell both raise
            // SelectionChanged, and the flag keeps that handler from reloading the swatches.
            // Callers such as TrySetCurrentItem load the swatches themselves.
            set
            {
                if (IsPaletteIndexValid(value))
                {
                    bool temp = _changedByCode;
                    try
                    {
                        _changedByCode = true;
                        _gridPalettes.Rows[value].Selected = true;
                        _gridPalettes.CurrentCell = _gridPalettes.Rows[value].Cells[0];
                    }
                    finally
                    {
                        _changedByCode = temp;
                    }
                }
            }
        }
        private int PaletteCount { get => _palettes.Count; }
        /// <summary>
        /// First row whose type is Basic, or -1. Reset uses it as the default to fall back to.
        /// </summary>
        private int BasicPaletteIndex
        {
            get
            {
                int i = 0;
                int index = -1;
                foreach (ColorPaletteItem item in _palettes)
                {
                    if (item.PaletteType == ColorPaletteType.Basic)
                    {
                        index = i;
                        break;
                    }
                    i++;
                }
                return index;
            }
        }
        /// <summary>
        /// First row marked IsDefault, or -1 when no row is marked.
        /// </summary>
        private int DefaultPaletteIndex
        {
            get
            {
                int i = 0;
                int index = -1;
                foreach (ColorPaletteItem item in _palettes)
                {
                    if (item.IsDefault)
                    {
                        index = i;
                        break;
                    }
                    i++;
                }
                return index;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The services are stored before InitMembers runs, because InitMembers hands _sysService
        /// to the importer and _screenOperationController to the swatch editor. Both must run after
        /// InitializeComponent has created the controls.
        /// </summary>
        public FormColorPalettes(IFileService sysService, ScreenOperationController screenOperationController)
        {
            _sysService = sysService;
            this._screenOperationController = screenOperationController;
            InitializeComponent();
            InitMembers();
        }
        private void InitMembers()
        {
            _palettes = new BindingList<ColorPaletteItem>();
            _data = new ColorPalettes();
            _palettesImporter = new ColorPalettesImporter(_sysService);

            _ucSwatches.Init(_screenOperationController);

            _pnlColor.BackColor = Constants.PredefinedItemBGColor;
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            // Without this, image cells with a null value show the column's placeholder image.
            // With it, rows that are not the default show an empty cell.
            _gridPalettes.Columns[ColIndexIsDefault].DefaultCellStyle.NullValue = null;

            UpdateDataBindings();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Fills the form's _data from data, then builds new grid rows from it. Any edits still in
        /// the old rows are dropped.
        /// </summary>
        public void SetData(ColorPalettes data)
        {
            _data.CopyFrom(data);
            UpdateBindingSource();
            UpdateDataBindings();
            SetControlStatus();
        }
        /// <summary>
        /// The grid is synced into _data first, so renames, reordering and default changes are
        /// kept. If data is null, nothing is copied out, but _data is still updated.
        /// </summary>
        public void GetData(ColorPalettes data)
        {
            UpdateDataFromBindingSource();
            data?.CopyFrom(_data);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Makes new ColorPaletteItem objects, so references to earlier rows go stale. A row's
        /// IsDefault is true when its Id equals _data.DefaultPaletteID.
        /// </summary>
        private void UpdateBindingSource()
        {
            _palettes.Clear();
            foreach (MyColorPalette item in _data)
            {
                ColorPaletteItem newItem = new ColorPaletteItem();
                newItem.CopyFrom(item);
                newItem.IsDefault = _data.DefaultPaletteID.Equals(item.Id);
                _palettes.Add(newItem);
            }
        }
        /// <summary>
        /// Only custom rows are written back, in grid order. System palettes already in _data are
        /// left as they are. If several rows are marked IsDefault, the last one wins; if none is,
        /// DefaultPaletteID keeps its old value.
        /// </summary>
        private void UpdateDataFromBindingSource()
        {
            _data.ClearCustomPalettes();
            foreach (ColorPaletteItem item in _palettes)
            {
                if (item.PaletteType == ColorPaletteType.Custom)
                {
                    MyColorPalette newItem = new MyColorPalette();
                    newItem.CopyFrom((MyColorPalette)item);
                    _data.AddPalette(newItem);
                }
                if (item.IsDefault)
                {
                    _data.DefaultPaletteID = item.Id;
                }
            }
        }
        private void UpdateDataBindings()
        {
            _gridPalettes.SuspendLayout();
            try
            {
                _bsColorPalettes.DataSource = _palettes;
                _gridPalettes.DataSource = _bsColorPalettes;
            }
            finally
            {
                _gridPalettes.ResumeLayout();
            }
        }
        /// <summary>
        /// Delete is enabled only for a custom palette. Clone works on any current row. Export
        /// needs at least one custom palette. Add is never disabled here. Example: rows [Basic,
        /// Custom A, Custom B] give FirstCustomPaletteIndex 1. A at 1 can move down but not up; B
        /// at 2 can move up but not down.
        /// </summary>
        private void SetControlStatus()
        {
            bool isCustom = false, hasCurrentPalette = false, canMoveUp = false, canMoveDown = false;
            bool hasCustomPalettes = HasCustomPalettes;
            int index = CurrentIndex;
            ColorPaletteItem item = IsPaletteIndexValid(index) ? _palettes[index] : null;
            if (item != null)
            {
                bool isCustomPalette = item.PaletteType == ColorPaletteType.Custom;
                isCustom = isCustomPalette;
                canMoveUp = isCustomPalette && index > FirstCustomPaletteIndex;
                canMoveDown = isCustomPalette && index < PaletteCount - 1;
                hasCurrentPalette = true;
            }
            _btnDelete.Enabled = isCustom;
            _btnMoveUp.Enabled = canMoveUp;
            _btnMoveDown.Enabled = canMoveDown;
            _btnClone.Enabled = hasCurrentPalette;
            _btnExport.Enabled = hasCustomPalettes;
        }
        /// <summary>
        /// The flag stops _cboxShowColorName_CheckedChanged from writing back into _data the value
        /// that was just read from it.
        /// </summary>
        private void UpdateUI()
        {
            bool temp = _changedByCode;
            _changedByCode = true;
            try
            {
                _cboxShowColorName.Checked = _data.ShowColorName;
            }
            finally
            {
                _changedByCode = temp;
            }
        }
        private bool IsPaletteIndexValid(int row)
        {
            return (row >= 0) && row < _palettes.Count;
        }
        /// <summary>
        /// Leaves exactly one row marked as default. Only the IsDefault column is repainted, since
        /// CellFormatting builds that column's image from the flag.
        /// </summary>
        private void SetDefaultPalette(int index)
        {
            if (IsPaletteIndexValid(index))
            {
                int i = 0;
                for (int count = _palettes.Count; i < count; i++)
                {
                    _palettes[i].IsDefault = i == index;
                }
                _gridPalettes.InvalidateColumn(ColIndexIsDefault);
            }
        }
        /// <summary>
        /// The index is clamped into range before it is used. With 3 rows, 5 becomes 2 and -1
        /// becomes 0. With 0 rows, -1 becomes 0 and then -1, so the method returns false and the
        /// swatch editor keeps its data.
        /// </summary>
        public bool TrySetCurrentItem(int index)
        {
            bool result = false;
            if (index < 0)
            {
                index = 0;
            }
            if (index >= PaletteCount)
            {
                index = PaletteCount - 1;
            }
            if (IsPaletteIndexValid(index))
            {
                CurrentIndex = index;
                _ucSwatches.SetData(CurrentPalette);
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Selects the default palette. If no row is default, -1 is clamped to the first row.
        /// </summary>
        public bool TrySetCurrentItem()
        {
            int index = DefaultPaletteIndex;
            return TrySetCurrentItem(index);
        }
        /// <summary>
        /// Marks the first row as default when removing rows has left no default. A list that is
        /// already empty stays as it is.
        /// </summary>
        private void CheckDefaultPalette()
        {
            bool hasDefault = false;
            foreach (ColorPaletteItem item in _palettes)
            {
                if (item.IsDefault)
                {
                    hasDefault = true;
                    break;
                }
            }
            if (!hasDefault && PaletteCount > 0)
            {
                _palettes[0].IsDefault = true;
            }
        }
        #endregion

        /// <summary>
        /// Bindings are applied again, and the default palette is selected once the form is shown,
        /// after SetData. Then the checkbox and the toolbar are synced to that state.
        /// </summary>
        private void FormColorPalettes_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
                UpdateDataBindings();
                TrySetCurrentItem();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void FormColorPalettes_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #region _gridPalettes event handlers
        /// <summary>
        /// Handles only IsDefault cells. The whole row's background is set from the system or
        /// non-system flag, and the cell shows the check image only for the default palette. The
        /// bound value is never displayed.
        /// </summary>
        private void _gridPalettes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                int col = e.ColumnIndex;
                int row = e.RowIndex;
                if (IsPaletteIndexValid(row) && col == ColIndexIsDefault)
                {
                    if (_palettes[row].IsSystemPalette)
                        _gridPalettes.Rows[row].DefaultCellStyle.BackColor = Constants.PredefinedItemBGColor;
                    else
                        _gridPalettes.Rows[row].DefaultCellStyle.BackColor = Constants.DefaultItemBGColor;

                    if (_palettes[row].IsDefault)
                    {
                        e.Value = Properties.Resources.check;
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// The column is read-only, so a click on its cell is the only way to change the default
        /// palette.
        /// </summary>
        private void _gridPalettes_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                int col = e.ColumnIndex;
                int row = e.RowIndex;
                if (IsPaletteIndexValid(row) && col == ColIndexIsDefault)
                {
                    SetDefaultPalette(row);
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Shows a hand cursor over IsDefault cells of real rows, as a hint that they can be
        /// clicked. Headers and empty space get the default cursor.
        /// </summary>
        private void _gridPalettes_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Point p = _gridPalettes.PointToClient(Cursor.Position);
                DataGridView.HitTestInfo info = _gridPalettes.HitTest(p.X, p.Y);
                int col = info.ColumnIndex;
                int row = info.RowIndex;
                if (info.Type == DataGridViewHitTestType.Cell && col == ColIndexIsDefault && IsPaletteIndexValid(row))
                {
                    _gridPalettes.Cursor = Cursors.Hand;
                }
                else
                {
                    _gridPalettes.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _gridPalettes_MouseLeave(object sender, EventArgs e)
        {
            _gridPalettes.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Runs only for selection the user changes. Selection changed by code is handled by
        /// TrySetCurrentItem.
        /// </summary>
        private void _gridPalettes_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    _ucSwatches.SetData(CurrentPalette);
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Cancels every edit except renaming a custom palette. The Name cells of system palettes
        /// can be selected but never edited.
        /// </summary>
        private void _gridPalettes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                int col = e.ColumnIndex;
                int row = e.RowIndex;
                if (!((col == ColIndexName && IsPaletteIndexValid(row)) && (_palettes[row].PaletteType == ColorPaletteType.Custom)))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region toolstrip event handlers
        /// <summary>
        /// The new palette starts with one swatch group from the swatch editor and a default name.
        /// It is appended and selected, which loads it into the editor.
        /// </summary>
        private void _btnAdd_Click(object sender, EventArgs e)
        {
           try
            {
                var palette = new ColorPaletteItem();

                var group = UCConfigColorSwatches.CreateNewSwatchGroup();
                palette.AddSwatchGroup(group);

                palette.Name = Properties.Resources.FormColorPalettes_NewPalette;
                _palettes.Add(palette);
                TrySetCurrentItem(_palettes.Count - 1);
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// After removal the same index is selected again, so the next row moves into focus.
        /// Example: with 4 rows, deleting row 3 calls TrySetCurrentItem(3), which clamps to 2.
        /// CheckDefaultPalette runs first, in case the default palette was the one removed.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int index = CurrentIndex;
                if (IsPaletteIndexValid(index) && _palettes[index].PaletteType == ColorPaletteType.Custom)
                {
                    _palettes.RemoveAt(index);
                    CheckDefaultPalette();
                    TrySetCurrentItem(index);
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// The swap happens only when both rows are custom, so custom palettes never move above
        /// system ones. The selection follows the moved palette.
        /// </summary>
        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = CurrentIndex;
                int preIndex = index - 1;
                if (IsPaletteIndexValid(index) && IsPaletteIndexValid(preIndex)
                    && _palettes[index].PaletteType == ColorPaletteType.Custom
                    && _palettes[preIndex].PaletteType == ColorPaletteType.Custom)
                {
                    ColorPaletteItem temp = _palettes[index];
                    _palettes[index] = _palettes[preIndex];
                    _palettes[preIndex] = temp;
                    TrySetCurrentItem(preIndex);
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = CurrentIndex;
                int nextIndex = index + 1;
                if (IsPaletteIndexValid(index) && IsPaletteIndexValid(nextIndex)
                    && _palettes[index].PaletteType == ColorPaletteType.Custom
                    && _palettes[nextIndex].PaletteType == ColorPaletteType.Custom)
                {
                    ColorPaletteItem temp = _palettes[index];
                    _palettes[index] = _palettes[nextIndex];
                    _palettes[nextIndex] = temp;
                    TrySetCurrentItem(nextIndex);
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Any palette can be cloned, including system ones. The copy is always custom, gets a new
        /// Guid so it does not clash with the source Id, and is named from a format resource with
        /// the source name.
        /// </summary>
        private void _btnClone_Click(object sender, EventArgs e)
        {
            try
            {
                ColorPaletteItem curPalette = CurrentPalette;
                if (curPalette != null)
                {
                    var newPalette = new ColorPaletteItem();
                    newPalette.CopyFrom((MyColorPalette)curPalette);
                    newPalette.PaletteType = ColorPaletteType.Custom;
                    newPalette.Id = Guid.NewGuid();
                    newPalette.Name = string.Format(Properties.Resources.FormColorPalettes_NewPaletteName, curPalette.Name);
                    _palettes.Add(newPalette);
                    TrySetCurrentItem(PaletteCount - 1);
                    UpdateUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Import merges into _data, and the grid is then rebuilt from _data. Grid edits
                // are synced through UpdateDataFromBindingSource first, so the rebuild keeps them.
                if (_palettesImporter.ImportPalettes())
                {
                    UpdateDataFromBindingSource();
                    _palettesImporter.MergePalettes(_data);
                    UpdateBindingSource();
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
        /// Syncs the grid into _data first, so the dialog receives the current custom palettes,
        /// including edits not yet saved. The dialog is disposed when it closes.
        /// </summary>
        private void _btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormExportColorPalettes dlg = new FormExportColorPalettes(_sysService))
                {
                    UpdateDataFromBindingSource();
                    List<MyColorPalette> customPalettes = _data.GetCustomPalettes();
                    dlg.SetData(customPalettes);
                    dlg.ShowDialog();
                }
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Removes every custom row. The loop runs backwards so RemoveAt does not shift rows it has
        /// not visited yet: with [Basic, C1, System, C2], it removes 3 and then 1. If there is no
        /// Basic row, index is -1: SetDefaultPalette does nothing, the first row set by
        /// CheckDefaultPalette stays default, and the selection clamps to row 0.
        /// </summary>
        private void _btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                int index = BasicPaletteIndex;
                for (int i = PaletteCount - 1; i >= 0; i--)
                {
                    if (_palettes[i].PaletteType == ColorPaletteType.Custom)
                    {
                        _palettes.RemoveAt(i);
                    }
                }
                CheckDefaultPalette();
                SetDefaultPalette(index);
                TrySetCurrentItem(index);
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Writes straight into _data, because ShowColorName is not part of the grid rows that
        /// UpdateDataFromBindingSource syncs.
        /// </summary>
        private void _cboxShowColorName_CheckedChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            try
            {
                _data.ShowColorName = _cboxShowColorName.Checked;
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Copies the swatch editor's edits into the palette of the current row. These edits reach
        /// _data only through UpdateDataFromBindingSource.
        /// </summary>
        private void _ucSwatches_DataChanged(object sender, EventArgs e)
        {
            try
            {
                _ucSwatches.getData(CurrentPalette);
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
