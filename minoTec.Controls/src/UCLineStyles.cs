using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// List of line styles: one row per style with a drawn sample and its (editable) name. It
    /// holds its own copies of the items; SetData loads them and GetData hands them back in the
    /// order shown.
    /// </summary>
    public class UCLineStyles : UserControl
    {
        #region fields

        private const int DefaultItemHeight = 32;

        DataGridView _gridItems;
        DataGridViewTextBoxColumn _colSample;
        DataGridViewTextBoxColumn _colName;
        BindingSource _bindingSource;
        BindingList<LineStyleGalleryItem> _items;

        /// <summary>
        /// Set while the selection is changed from code, so the grid's selection event raises no
        /// CurrentItemChanged of its own.
        /// </summary>
        bool _changedByCode;
        bool _showName = true;
        bool _showHeader = true;
        Padding _displayPadding = new Padding(5, 3, 5, 3);

        #endregion

        public UCLineStyles()
        {
            _items = new BindingList<LineStyleGalleryItem>();
            _bindingSource = new BindingSource();
            InitializeComponent();
            _bindingSource.DataSource = _items;
            // The grid is bound after InitializeComponent, so AutoGenerateColumns is already false
            // and only the two defined columns appear.
            _gridItems.DataSource = _bindingSource;
        }

        #region properties and events

        public event EventHandler CurrentItemChanged;
        public event EventHandler AskToDeleteCurrentItem;
        public event EventHandler AskToEditCurrentItem;

        public bool ShowName
        {
            get { return _showName; }
            set
            {
                _showName = value;
                _colName.Visible = _showName;
                AdjustColumnWidth();
            }
        }

        public bool ShowHeader
        {
            get { return _showHeader; }
            set
            {
                _showHeader = value;
                _gridItems.ColumnHeadersVisible = _showHeader;
            }
        }

        public int ItemCount
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// -1 when no row is current. Setting an index out of range is ignored.
        /// </summary>
        public int CurrentItemIndex
        {
            get
            {
                if (_gridItems.CurrentRow != null)
                    return _gridItems.CurrentRow.Index;
                return -1;
            }
            set
            {
                if (!IsIndexValid(value))
                    return;

                // The previous flag is restored rather than cleared, so a call made while SetData
                // or another code-driven change is running leaves the suppression in place for the
                // caller.
                bool changed = _changedByCode;
                try
                {
                    _changedByCode = true;
                    _gridItems.Rows[value].Selected = true;
                    _gridItems.CurrentCell = _gridItems.Rows[value].Cells[0];
                }
                finally
                {
                    _changedByCode = changed;
                }
                // Raised once here, even if the row was already current, because the grid's own
                // selection events were suppressed while the flag was set.
                FireEvent(CurrentItemChanged);
            }
        }

        public LineStyleGalleryItem CurrentItem
        {
            get
            {
                int index = CurrentItemIndex;
                return IsIndexValid(index) ? _items[index] : null;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Shows copies of the given items; the caller's list and items are not kept.
        /// </summary>
        public void SetData(List<LineStyleGalleryItem> items)
        {
            // Clearing and refilling the bound list moves the grid's selection, so those moves
            // raise no CurrentItemChanged. None is raised afterwards either.
            bool changed = _changedByCode;
            _changedByCode = true;
            try
            {
                _items.Clear();
                if (items != null)
                {
                    foreach (LineStyleGalleryItem item in items)
                    {
                        LineStyleGalleryItem copy = new LineStyleGalleryItem();
                        copy.CopyFrom(item);
                        _items.Add(copy);
                    }
                }
            }
            finally
            {
                _changedByCode = changed;
            }
            _gridItems.Invalidate();
        }

        /// <summary>
        /// Fills the caller's list with copies of the items as shown, in their order.
        /// </summary>
        public void GetData(List<LineStyleGalleryItem> items)
        {
            if (items == null)
                return;
            // A name being typed is committed first.
            _gridItems.EndEdit();
            // The caller's list is emptied even when this list has no items.
            items.Clear();
            foreach (LineStyleGalleryItem item in _items)
            {
                LineStyleGalleryItem copy = new LineStyleGalleryItem();
                copy.CopyFrom(item);
                items.Add(copy);
            }
        }

        public void AddItem(LineStyleGalleryItem item)
        {
            // Unlike SetData, the caller's instance is kept without copying. Null is ignored.
            if (item != null)
                _items.Add(item);
        }

        public bool IsIndexValid(int index)
        {
            return index >= 0 && index < ItemCount;
        }

        /// <summary>
        /// Clamps the index into range (7 of 5 items selects the last); false only when the list
        /// is empty.
        /// </summary>
        public bool TrySetCurrentItem(int index)
        {
            // With an empty list the index ends at 0, which is invalid, so false is returned and
            // nothing is selected.
            if (index >= ItemCount)
                index = ItemCount - 1;
            if (index < 0)
                index = 0;
            if (!IsIndexValid(index))
                return false;
            CurrentItemIndex = index;
            return true;
        }

        public void RemoveCurrentItem()
        {
            int index = CurrentItemIndex;
            // No event is raised here. If the grid moves its selection after the removal, that
            // comes through OnGrid_SelectionChanged.
            if (IsIndexValid(index))
                _items.RemoveAt(index);
        }

        /// <summary>
        /// Swaps the current item with the one above it; the caller selects it again.
        /// </summary>
        public void MoveUp()
        {
            int index = CurrentItemIndex;
            if (index >= 1)
                SwitchItems(index, index - 1);
        }

        /// <summary>
        /// Swaps the current item with the one below it; the caller selects it again.
        /// </summary>
        public void MoveDown()
        {
            int index = CurrentItemIndex;
            if (index >= 0 && index < ItemCount - 1)
                SwitchItems(index, index + 1);
        }

        #endregion

        #region implementation

        private void FireEvent(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void SwitchItems(int index0, int index1)
        {
            // Goes through the list indexer so the bound grid redraws both rows. The current row
            // stays at its index and therefore shows the other item, which is why callers select
            // again.
            LineStyleGalleryItem temp = _items[index0];
            _items[index0] = _items[index1];
            _items[index1] = temp;
        }

        private void AdjustColumnWidth()
        {
            // The scrollbar width is always subtracted, whether or not a scrollbar is shown, so
            // the columns never need horizontal scrolling. For example, 300 - 17 gives 283, and
            // the sample and name columns get 141 and 142.
            int clientWidth = _gridItems.Width - SystemInformation.VerticalScrollBarWidth;
            if (clientWidth <= 0)
                return;
            if (_showName)
            {
                _colSample.Width = (int)(clientWidth * 0.5);
                _colName.Width = clientWidth - _colSample.Width;
            }
            else
            {
                _colSample.Width = clientWidth;
            }
        }

        private void OnGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // The header row (RowIndex -1) and the name column keep the grid's default
                // painting.
                if (!IsIndexValid(e.RowIndex) || e.ColumnIndex != _colSample.Index)
                    return;

                // The background is painted with the selection colour, so a selected row stays
                // highlighted behind the sample.
                e.PaintBackground(e.CellBounds, true);
                Rectangle r = e.CellBounds;
                UtilGraphic.AdjustRectangleWithPadding(ref r, _displayPadding);
                LineStyleGalleryItem item = _items[e.RowIndex];
                if (item != null && item.Data != null)
                {
                    // Clipping to the padded rectangle keeps wide pens out of the neighbouring
                    // cells. Graphics settings are restored on dispose.
                    using (new AutoClipRegionSetter(e.Graphics, r))
                    using (new AutoRestoreGraphics(e.Graphics, GraphicsQuality.High))
                    {
                        LineStyleHelper.DrawSampleLineInRect(item.Data, e.Graphics, r);
                    }
                }
                // The sample replaces the cell's text.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // Painting repeats on every redraw, so failures here are only logged, while the
                // input handlers show them.
                LogHelper.LogError(ex);
            }
        }

        private void OnGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            try
            {
                FireEvent(CurrentItemChanged);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete and Enter do nothing when no row is current.
                if (CurrentItemIndex < 0)
                    return;
                if (e.KeyCode == Keys.Delete)
                {
                    FireEvent(AskToDeleteCurrentItem);
                    // Marked handled so the grid does not also act on the key, for example by
                    // moving to the next row on Enter.
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    FireEvent(AskToEditCurrentItem);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// A double click on a sample asks to edit it; one on a name starts renaming instead.
        /// </summary>
        private void OnGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (IsIndexValid(e.RowIndex) && e.ColumnIndex == _colSample.Index)
                    FireEvent(AskToEditCurrentItem);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnResize_AdjustColumns(object sender, EventArgs e)
        {
            // Before the handle exists, the grid's width is not final.
            if (this.IsHandleCreated)
                AdjustColumnWidth();
        }

        private void InitializeComponent()
        {
            this._gridItems = new DataGridView();
            this._colSample = new DataGridViewTextBoxColumn();
            this._colName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this._gridItems)).BeginInit();
            this.SuspendLayout();

            this._colSample.HeaderText = Properties.Resources.UCLineStyles_ColLine;
            this._colSample.DataPropertyName = "Data";
            this._colSample.ReadOnly = true;
            this._colName.HeaderText = Properties.Resources.UCLineStyles_ColName;
            this._colName.DataPropertyName = "Name";

            this._gridItems.AutoGenerateColumns = false;
            this._gridItems.AllowUserToAddRows = false;
            this._gridItems.AllowUserToDeleteRows = false;
            this._gridItems.AllowUserToResizeRows = false;
            this._gridItems.MultiSelect = false;
            this._gridItems.RowHeadersVisible = false;
            this._gridItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._gridItems.BackgroundColor = SystemColors.Window;
            this._gridItems.RowTemplate.Height = DefaultItemHeight;
            this._gridItems.Columns.AddRange(new DataGridViewColumn[] { this._colSample, this._colName });
            this._gridItems.Dock = DockStyle.Fill;
            this._gridItems.Name = "_gridItems";
            this._gridItems.CellPainting += OnGrid_CellPainting;
            this._gridItems.SelectionChanged += OnGrid_SelectionChanged;
            this._gridItems.KeyDown += OnGrid_KeyDown;
            this._gridItems.CellDoubleClick += OnGrid_CellDoubleClick;
            this._gridItems.Resize += OnResize_AdjustColumns;

            this.Controls.Add(this._gridItems);
            this.Name = "UCLineStyles";
            this.Size = new Size(300, 240);
            ((ISupportInitialize)(this._gridItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
