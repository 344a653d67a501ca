/*
 * A WinForms user control that edits a colour palette made of named groups of swatches, shown as
 * an owner-drawn grid of square cells. SetData copies a palette into the private working copy
 * `_data`, edits from the toolbar and text boxes change that copy and raise DataChanged, and
 * getData copies it back out. A cell controller built over `_data` converts between grid (row,
 * column) and (group, swatch) indices and derives the grid's row and column counts from its width.
 * The current group and swatch indices are the shared selection state; after an edit, handlers
 * generally run UpdateGridLayout, SelectCurrentSwatchOnGrid, UpdateUI and SetControlStatus in that
 * order. The `_changedByCode` flag keeps the SelectionChanged and TextChanged handlers from
 * treating these programmatic updates as user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain {
    internal partial class UCConfigColorSwatches : UserControl {
        /// <summary>
        /// Pixel size of each swatch cell, used both for the cell controller's layout and for the
        /// grid's column widths and row heights, so the two stay in step.
        /// </summary>
        private const int CellSize = 36;
        /// <summary>
        /// Pixel height given to the rows that the cell controller reports as spacing between
        /// groups.
        /// </summary>
        private const int GroupSpacing = 10;

        private CustomColorController _customCrController;
        /// <summary>
        /// Working copy of the palette; the cell controller holds this same object, so it is only
        /// ever filled with CopyFrom and never replaced.
        /// </summary>
        private MyColorPalette _data;
        private ColorSwatchesCellController _cellController;
        /// <summary>
        /// Current selection; -1 in both indices means nothing is selected, and the swatch index
        /// counts within the current group's Colors.
        /// </summary>
        private int _currentGroupIndex = -1;
        private int _currentSwatchIndex = -1;
        /// <summary>
        /// True for any palette type other than Custom; it disables the text boxes, the pick button
        /// and the whole toolbar.
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// Set to true while code itself changes grid selection or text box contents. Each setter
        /// saves the old value and restores it in finally, so nested calls keep the outer state.
        /// </summary>
        private bool _changedByCode;
        /// <summary>
        /// Set through Init; the pick-colour handler calls it, so Init has to run before that
        /// button is clicked.
        /// </summary>
        private ScreenOperationController _screenOperationController;
        /// <summary>
        /// Lookup is left to the palette; handlers treat a null result as no swatch selected.
        /// </summary>
        private ColorSwatch CurrentColorSwatch {
            get { return _data.GetColorSwatch(_currentGroupIndex, _currentSwatchIndex); }
        }
        private ColorSwatchGroup CurrentColorGroup {
            get {
                // Returns null rather than indexing with -1 or a stale index.
                if (!_data.IsGroupIndexValid(_currentGroupIndex)) {
                    return null;
                }
                return _data.SwatchGroups[_currentGroupIndex];
            }
        }
        /// <summary>
        /// Raised after each user edit with empty arguments; listeners read the result through
        /// getData.
        /// </summary>
        public event EventHandler DataChanged;

        public UCConfigColorSwatches() {
            this.InitializeComponent();
            this.InitMembers();
        }

        /// <summary>
        /// The cell controller is given `_data` itself, which is why `_data` is only ever copied
        /// into later.
        /// </summary>
        private void InitMembers() {
            _data = new MyColorPalette();
            _customCrController = new CustomColorController(this);
            _cellController = new ColorSwatchesCellController(_data);
            _cellController.CellWidth = CellSize;
            _cellController.CellHeight = CellSize;
            _cellController.GroupSpacing = GroupSpacing;
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            // DoubleBuffered is not public on DataGridView, so it is set through reflection to cut
            // flicker from the custom cell painting.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                                              BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null,
                                              _gridSwatches, new object[] { true });
        }

        public void Init(ScreenOperationController screenOperationController) {
            _screenOperationController = screenOperationController;
        }

        /// <summary>
        /// Copies the caller's palette in and resets the selection to the first swatch of the first
        /// group.
        /// </summary>
        public void SetData(MyColorPalette data) {
            _data.CopyFrom(data);
            _readOnly = (_data.PaletteType != ColorPaletteType.Custom);
            this.MakeDefaultSelection();
            // Before the handle exists the grid has no usable width; the Load handler then
            // performs the same refresh.
            if (this.IsHandleCreated) {
                this.UpdateGridLayout();
                this.SelectCurrentSwatchOnGrid();
                this.UpdateUI();
                this._gridSwatches.Refresh();
                this.SetControlStatus();
            }
        }

        /// <summary>
        /// A null target is ignored.
        /// </summary>
        public void getData(MyColorPalette data) {
            if (data != null) {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// Recomputes rows and columns for the current grid width, then applies them to the grid.
        /// </summary>
        private void UpdateGridLayout() {
            _cellController.UpdateLayout(_gridSwatches.Width);
            this.AdjustGridLayout();
        }

        /// <summary>
        /// Changing the row and column counts can move the grid selection and raise
        /// SelectionChanged, so the flag is held for the whole rebuild.
        /// </summary>
        private void AdjustGridLayout() {
            bool lastChangedByCode = _changedByCode;
            _changedByCode = true;
            _gridSwatches.SuspendLayout();
            try {
                _gridSwatches.ColumnCount = _cellController.Cols;
                _gridSwatches.RowCount = _cellController.Rows;
                foreach (DataGridViewColumn col in _gridSwatches.Columns) {
                    col.Width = CellSize;
                }
                for (int r = 0; r < _gridSwatches.Rows.Count; r++) {
                    DataGridViewRow row = _gridSwatches.Rows[r];
                    // Spacer rows between groups get the smaller height; every other row is a full
                    // cell tall.
                    if (_cellController.IsGroupSpacing(r)) {
                        row.Height = GroupSpacing;
                    }
                    else {
                        row.Height = CellSize;
                    }
                }
            }
            finally {
                _gridSwatches.ResumeLayout();
                _changedByCode = lastChangedByCode;
            }
        }

        /// <summary>
        /// Fills the text boxes from the current swatch; the flag stops their TextChanged handlers
        /// from writing the same text back into the data.
        /// </summary>
        private void UpdateUI() {
            bool lastChangedByCode = _changedByCode;
            _changedByCode = true;
            try {
                if (_data.IsValidSwatch(_currentGroupIndex, _currentSwatchIndex)) {
                    ColorSwatchGroup group = _data.SwatchGroups[_currentGroupIndex];
                    ColorSwatch swatch = group.Colors[_currentSwatchIndex];
                    _txtGroupName.Text = group.Name;
                    _txtSwatchName.Text = swatch.Name;
                    // The RGB text layout comes from a resource format string filled with R, G and
                    // B.
                    _lblRGBValue.Text = String.Format(Properties.Resources.UCConfigColorSwatches_RGB, swatch.R, swatch.G, swatch.B);
                }
                else {
                    _txtGroupName.Text = String.Empty;
                    _txtSwatchName.Text = String.Empty;
                    _lblRGBValue.Text = String.Empty;
                }
            }
            finally {
                _changedByCode = lastChangedByCode;
            }
        }

        /// <summary>
        /// Enables controls from the read-only state and the selection. Delete group needs more
        /// than one group, so the palette keeps at least one group; with a single group it stays
        /// disabled.
        /// </summary>
        private void SetControlStatus() {
            bool swatchIndexValid = _data.IsValidSwatch(_currentGroupIndex, _currentSwatchIndex);
            bool groupIndexValid = _data.IsGroupIndexValid(_currentGroupIndex);
            bool lastChangedByCode = _changedByCode;
            _changedByCode = true;
            try {
                _txtSwatchName.Enabled = !_readOnly;
                _txtGroupName.Enabled = !_readOnly;
                _toolStrip.Enabled = !_readOnly;
                _btnDelete.Enabled = swatchIndexValid;
                _btnPickColor.Enabled = !_readOnly;
                _btnSetColor.Enabled = swatchIndexValid;
                _btnClone.Enabled = swatchIndexValid;
                _btnDeleteGroup.Enabled = groupIndexValid && _data.GroupCount > 1;
                _btnCloneGroup.Enabled = groupIndexValid;
            }
            finally {
                _changedByCode = lastChangedByCode;
            }
        }

        /// <summary>
        /// Picks swatch 0 of group 0 whenever a group exists, even if that group is empty; later
        /// IsValidSwatch checks cover that case.
        /// </summary>
        private void MakeDefaultSelection() {
            if (_data.GroupCount > 0) {
                _currentGroupIndex = 0;
                _currentSwatchIndex = 0;
            }
            else {
                _currentGroupIndex = -1;
                _currentSwatchIndex = -1;
            }
        }

        /// <summary>
        /// Selecting a cell raises SelectionChanged, so the flag is set while the grid is told
        /// which cell is current.
        /// </summary>
        private void SelectCurrentSwatchOnGrid() {
            bool lastChangedByCode = _changedByCode;
            _changedByCode = true;
            try {
                int row, col;
                /* Find associated cell */
                _cellController.CalcSwatchCell(_currentGroupIndex, _currentSwatchIndex, out row, out col);
                // The controller may give a position outside the grid, for example for an invalid
                // selection; then no cell is selected.
                if (row >= 0 && row < _gridSwatches.Rows.Count && col >= 0 && col < _gridSwatches.Columns.Count) {
                    _gridSwatches.Rows[row].Cells[col].Selected = true;
                }
            }
            finally {
                _changedByCode = lastChangedByCode;
            }
        }

        /// <summary>
        /// Returns false and changes nothing when there is no current group or the swatch is null.
        /// The layout is rebuilt before selecting, since the new swatch may need a new row; for
        /// example a group of five gets Count 6 and index 5 is selected.
        /// </summary>
        private bool AddSwatchToCurrentGroup(ColorSwatch swatch) {
            bool added = false;
            ColorSwatchGroup group = this.CurrentColorGroup;
            if (group != null && swatch != null) {
                group.AddSwatch(swatch);
                this.UpdateGridLayout();
                /* Select the new swatch */
                _currentSwatchIndex = group.Count - 1;
                this.SelectCurrentSwatchOnGrid();
                added = true;
            }
            return added;
        }

        /// <summary>
        /// Moves the frame one pixel in and shrinks it by three so the 3-pixel frame stays inside
        /// the cell: a 36x36 cell at (0,0) becomes (1,1,33,33).
        /// </summary>
        private void DrawHighLightedCellBorder(Graphics g, Rectangle r) {
            ++r.X;
            ++r.Y;
            r.Width -= 3;
            r.Height -= 3;
            UtilDrawing.DrawRectangleFrame(g, r, Constants.DefaultSelectionRectFrameColor, 3);
        }

        /// <summary>
        /// Grows the rectangle one pixel up and left so neighbouring frames overlap into one line:
        /// a cell at (36,0,36,36) becomes (35,-1,37,37).
        /// </summary>
        private void DrawCellBorder(Graphics g, Rectangle r) {
            --r.X;
            --r.Y;
            ++r.Width;
            ++r.Height;
            UtilDrawing.DrawRectangleFrame(g, r, _gridSwatches.GridColor);
        }

        /// <summary>
        /// True only when the cell maps to an existing swatch, not to a spacer or an empty cell.
        /// </summary>
        private bool IsValidCell(int rowIndex, int colIndex) {
            int groupIndex, swatchIndex;
            _cellController.FindColorIndex(rowIndex, colIndex, out groupIndex, out swatchIndex);
            return _data.IsValidSwatch(groupIndex, swatchIndex);
        }

        /// <summary>
        /// Refuses an invalid selection and the last swatch of the only group, so a delete can
        /// never leave the palette with no swatch.
        /// </summary>
        private bool CanDeleteCurrentSwatch() {
            if (!_data.IsValidSwatch(_currentGroupIndex, _currentSwatchIndex)) {
                return false;
            }
            if (_data.GroupCount == 1 && _data.SwatchGroups[0].Count <= 1) {
                return false;
            }
            return true;
        }

        private void FireEvent_DataChanged() {
            if (this.DataChanged != null) {
                this.DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only rebuilds the grid when the width changes the row or column count, so small resizes
        /// keep the existing rows.
        /// </summary>
        private void _gridSwatches_Resize(object sender, EventArgs e) {
            try {
                int lastRow = _cellController.Rows;
                int lastCols = _cellController.Cols;
                _cellController.UpdateLayout(_gridSwatches.Width);
                if (lastRow != _cellController.Rows || lastCols != _cellController.Cols) {
                    this.AdjustGridLayout();
                    this.SelectCurrentSwatchOnGrid();
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Paints every cell itself. Header rows (index below 0) are left to default painting.
        /// Swatch cells are filled with their colour, other cells with the grid background. Setting
        /// Handled stops the default cell painting, including its selection colours.
        /// </summary>
        private void _gridSwatches_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            try {
                int rowIndex = e.RowIndex;
                int colIndex = e.ColumnIndex;
                Rectangle cellRect = e.CellBounds;
                Graphics g = e.Graphics;
                if (rowIndex < 0) {
                    return;
                }
                int grpIdx, cIdx;
                _cellController.FindColorIndex(rowIndex, colIndex, out grpIdx, out cIdx);
                bool isColorCell = _data.IsValidSwatch(grpIdx, cIdx);
                bool cellDrawn = false;
                if (isColorCell) {
                    SimpleColor c = _data.SwatchGroups[grpIdx].Colors[cIdx].GetColor();
                    UtilDrawing.FillRectangle(g, cellRect, SimpleColor.ToDotNetColor(c));
                    cellDrawn = true;
                }
                else {
                    UtilDrawing.FillRectangle(g, cellRect, _gridSwatches.BackgroundColor);
                }
                // cellDrawn matches isColorCell, so spacer and empty cells get no border at all.
                if (cellDrawn) {
                    // The selected swatch gets the thick inset frame; other swatches get the thin
                    // grid-coloured frame.
                    if (isColorCell && _gridSwatches.Rows[rowIndex].Cells[colIndex].Selected) {
                        this.DrawHighLightedCellBorder(g, cellRect);
                    }
                    else {
                        this.DrawCellBorder(g, cellRect);
                    }
                }
                e.Handled = true;
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _gridSwatches_MouseLeave(object sender, EventArgs e) {
            try {
                _gridSwatches.Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shows a hand cursor only over cells that hold a swatch.
        /// </summary>
        private void _gridSwatches_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            try {
                if (this.IsValidCell(e.RowIndex, e.ColumnIndex)) {
                    _gridSwatches.Cursor = Cursors.Hand;
                }
                else {
                    _gridSwatches.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Reacts only to user selection. Clicking a spacer or empty cell puts the selection back
        /// on the current swatch cell; that call sets the flag, so it does not re-enter this
        /// handler.
        /// </summary>
        private void _gridSwatches_SelectionChanged(object sender, EventArgs e) {
            if (_changedByCode) {
                return;
            }
            try {
                if (_gridSwatches.SelectedCells != null && _gridSwatches.SelectedCells.Count > 0) {
                    DataGridViewCell selectedCell = _gridSwatches.SelectedCells[0];
                    int rowIndex = selectedCell.RowIndex;
                    int colIndex = selectedCell.ColumnIndex;
                    int groupIndex;
                    int swatchIndex;
                    _cellController.FindColorIndex(rowIndex, colIndex, out groupIndex, out swatchIndex);
                    if (_data.IsValidSwatch(groupIndex, swatchIndex)) {
                        _currentGroupIndex = groupIndex;
                        _currentSwatchIndex = swatchIndex;
                    }
                    else {
                        this.SelectCurrentSwatchOnGrid();
                    }
                    // The selection frame is drawn in CellPainting, so both the old and the new
                    // cell must be repainted.
                    _gridSwatches.Invalidate();
                    this.UpdateUI();
                }
                this.SetControlStatus();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Repeats SetData's refresh for data set before the handle existed; it also resets the
        /// selection to the first swatch.
        /// </summary>
        private void UCConfigColorSwatches_Load(object sender, EventArgs e) {
            try {
                this.MakeDefaultSelection();
                this.UpdateGridLayout();
                this.SelectCurrentSwatchOnGrid();
                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Appends a white, unnamed swatch to the current group and selects it; with no current
        /// group nothing is added, yet DataChanged is still raised.
        /// </summary>
        private void _btnAdd_Click(object sender, EventArgs e) {
            try {
                ColorSwatch swatch = UCConfigColorSwatches.CreateDefaultColorSwatch();
                this.AddSwatchToCurrentGroup(swatch);
                this.UpdateUI();
                this.SetControlStatus();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDelete_Click(object sender, EventArgs e) {
            try {
                if (!this.CanDeleteCurrentSwatch()) {
                    return;
                }
                ColorSwatchGroup group = this.CurrentColorGroup;
                if (group == null) {
                    return;
                }
                // When this removes a group's last swatch, the group is removed as well.
                group.Colors.RemoveAt(_currentSwatchIndex);
                if (group.Count <= 0) {
                    /* Delete group as well. */
                    _data.SwatchGroups.RemoveAt(_currentGroupIndex);
                    // Clamps to the new last group: with three groups, deleting the only swatch of
                    // group 2 leaves two groups and selects group 1, swatch 0.
                    if (_currentGroupIndex >= _data.GroupCount) {
                        _currentGroupIndex = _data.GroupCount - 1;
                    }
                    _currentSwatchIndex = 0;
                }
                else {
                    // Deleting the last of four swatches (index 3) moves the selection to index 2.
                    if (_currentSwatchIndex >= group.Colors.Count) {
                        _currentSwatchIndex = group.Colors.Count - 1;
                    }
                }
                this.UpdateGridLayout();
                this.SelectCurrentSwatchOnGrid();
                _gridSwatches.Invalidate();
                this.UpdateUI();
                this.SetControlStatus();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// A null list from the screen picker ends without change. Each returned colour is appended
        /// as a new swatch and the last one is selected; an empty list just reselects the group's
        /// last swatch.
        /// </summary>
        private void _btnPickColor_Click(object sender, EventArgs e) {
            try {
                List<Color> colors = _screenOperationController.SimplePickColorOnScreen();
                if (colors == null) {
                    return;
                }
                ColorSwatchGroup group = this.CurrentColorGroup;
                if (group == null) {
                    return;
                }
                foreach (Color c in colors) {
                    ColorSwatch swatch = new ColorSwatch();
                    swatch.SetColor(c);
                    group.AddSwatch(swatch);
                }
                this.UpdateGridLayout();
                _currentSwatchIndex = group.Count - 1;
                this.SelectCurrentSwatchOnGrid();
                this.UpdateUI();
                this.SetControlStatus();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnSetColor_Click(object sender, EventArgs e) {
            try {
                ColorSwatch swatch = this.CurrentColorSwatch;
                if (swatch == null) {
                    return;
                }
                // Opens the chooser at the swatch's current RGB value, and the swatch changes only
                // when the chooser reports success.
                Color color = Color.FromArgb(swatch.R, swatch.G, swatch.B);
                if (_customCrController.ChooseCustomColor(color)) {
                    color = _customCrController.RecentColor;
                    swatch.SetColor(color.R, color.G, color.B);
                    // Only the colour changes and the layout stays the same, so a repaint is
                    // enough.
                    _gridSwatches.Invalidate();
                    this.UpdateUI();
                    this.SetControlStatus();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnClone_Click(object sender, EventArgs e) {
            try {
                ColorSwatch current = this.CurrentColorSwatch;
                if (current == null) {
                    return;
                }
                // The copy is appended at the end of the group, not beside the original.
                ColorSwatch swatch = new ColorSwatch(current);
                this.AddSwatchToCurrentGroup(swatch);
                this.UpdateUI();
                this.SetControlStatus();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnNewGroup_Click(object sender, EventArgs e) {
            try {
                // The new group already holds one white swatch, so selecting swatch 0 of it is
                // valid.
                ColorSwatchGroup group = UCConfigColorSwatches.CreateNewSwatchGroup();
                _data.AddSwatchGroup(group);
                _currentGroupIndex = _data.GroupCount - 1;
                _currentSwatchIndex = 0;
                this.UpdateGridLayout();
                this.SelectCurrentSwatchOnGrid();
                this.UpdateUI();
                this.SetControlStatus();
                this.FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDeleteGroup_Click(object sender, EventArgs e) {
            try {
                // Same condition as the menu item's enabled state, so at least one group remains.
                if (this.CurrentColorGroup != null && _data.GroupCount > 1) {
                    _data.SwatchGroups.RemoveAt(_currentGroupIndex);
                    if (_currentGroupIndex >= _data.GroupCount) {
                        _currentGroupIndex = _data.GroupCount - 1;
                    }
                    _currentSwatchIndex = 0;
                    this.UpdateGridLayout();
                    this.SelectCurrentSwatchOnGrid();
                    this.UpdateUI();
                    this.SetControlStatus();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnCloneGroup_Click(object sender, EventArgs e) {
            try {
                ColorSwatchGroup group = this.CurrentColorGroup;
                if (group != null) {
                    // The copy is added as the last group and becomes the selection.
                    ColorSwatchGroup groupClone = new ColorSwatchGroup();
                    groupClone.CopyFrom(group);
                    _data.AddSwatchGroup(groupClone);
                    _currentGroupIndex = _data.GroupCount - 1;
                    _currentSwatchIndex = 0;
                    this.UpdateGridLayout();
                    this.SelectCurrentSwatchOnGrid();
                    this.UpdateUI();
                    this.SetControlStatus();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _txtGroupName_TextChanged(object sender, EventArgs e) {
            try {
                if (!_changedByCode) {
                    ColorSwatchGroup group = this.CurrentColorGroup;
                    if (group != null) {
                        // The stored name is trimmed, while the text box keeps the untyped-over
                        // spaces until the next UpdateUI.
                        group.Name = _txtGroupName.Text.Trim();
                        this.SetControlStatus();
                        this.FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _txtSwatchName_TextChanged(object sender, EventArgs e) {
            try {
                if (!_changedByCode) {
                    ColorSwatch swatch = CurrentColorSwatch;
                    if (swatch != null) {
                        // Trimmed like the group name; an empty box stores an empty name.
                        swatch.Name = _txtSwatchName.Text.Trim();
                        this.SetControlStatus();
                        this.FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Builds a group holding one default swatch, so the group is not empty.
        /// </summary>
        public static ColorSwatchGroup CreateNewSwatchGroup() {
            ColorSwatchGroup group = new ColorSwatchGroup();
            ColorSwatch swatch = UCConfigColorSwatches.CreateDefaultColorSwatch();
            group.AddSwatch(swatch);
            return group;
        }

        public static ColorSwatch CreateDefaultColorSwatch() {
            // White (255, 255, 255) with an empty name.
            return new ColorSwatch("", 255, 255, 255);
        }
    }
}
