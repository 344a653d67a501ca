/*
 * Shows a list of style items in a two-column grid, with a preview drawn by an injected previewer
 * and an editable name, plus toolbar buttons to add, delete, clone and reorder items. Init binds
 * the caller's BindingList through a BindingSource, so edits, removals and swaps made here change
 * that same list. The selection moves either by the user, which the grid reports through
 * SelectionChanged, or by code through CurrentItemIndex, which sets _changedByCode to mute the
 * grid handler and raises CurrentItemChanged itself. After each toolbar action the selection is
 * reapplied with TrySetCurrentItem and the button states are recomputed by SetControlStatus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;

#pragma warning disable 1591

namespace minoTec.Controls
{
    public partial class UCConfigStyleItems : UserControl
    {
        #region Const

        private const Int32 DefaultItemVerticalPadding = 3;
        private const Int32 DefaultItemHorizontalPadding = 5;//default padding

        private const Int32 ItemMinHeight = 32;
        /// <summary>
        /// Starting value of _rowHeight, and so the row height applied at Load unless ItemHeight is
        /// set earlier.
        /// </summary>
        private const Int32 DefaultItemHeight = 40;
        #endregion

        #region Members

        /// <summary>
        /// Preview column, bound to each item's Data. Its value is never shown as text, because
        /// CellPainting draws the preview and marks the cell handled.
        /// </summary>
        DataGridViewTextBoxColumn _colSample;
        DataGridViewTextBoxColumn _colName;
        BindingSource _bindingSource;

        /// <summary>
        /// The caller's list from Init. It is null until then, so ItemCount reports 0 and every
        /// index is invalid.
        /// </summary>
        BindingList<StyleItem> _items;
        IStyleDataProvider _styleDataProvider;
        IStyleDataPreviewer _styleDataPreviewer;

        /// <summary>
        /// True while code moves the selection, so _gridItems_SelectionChanged skips its work and
        /// the setter raises CurrentItemChanged once instead. It is saved and restored rather than
        /// reset to false, so nested code-driven changes keep it set.
        /// </summary>
        bool _changedByCode;
        bool _showName = true;
        bool _showHeader = true;

        /// <summary>
        /// Inset between a sample cell's bounds and the rectangle handed to the previewer in
        /// _gridItems_CellPainting.
        /// </summary>
        Padding _displayPadding;

        int _rowHeight = DefaultItemHeight;

        #endregion

        #region Constructors
        public UCConfigStyleItems()
        {
            InitializeComponent();
            InitMembers();
            InitGrid();
        }

        void InitMembers()
        {
            _bindingSource = new BindingSource();

            // Left, top, right, bottom: 5 px at the sides and 3 px above and below each preview.
            _displayPadding = new Padding( 5, 3, 5, 3);

            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
        }


        void InitGrid()
        {
            // Without this the binding would add a column for every public property of StyleItem;
            // only the two columns below are wanted.
            _gridItems.AutoGenerateColumns = false;

            //---Sample column
            _colSample = new DataGridViewTextBoxColumn();
            _colSample.HeaderText = Properties.Resources.UCConfigStyleItems_Sample;
            _colSample.DataPropertyName = "Data";
            _colSample.ReadOnly = true;
            // Added first, so it gets column index 0, which the CurrentItemIndex setter uses for
            // CurrentCell.
            _gridItems.Columns.Add(_colSample);

            _colName = new DataGridViewTextBoxColumn();
            _colName.HeaderText = Properties.Resources.UCConfigStyleItems_Name;
            _colName.DataPropertyName = "Name";
            _colName.ReadOnly = false;
            _gridItems.Columns.Add(_colName);
        }
        #endregion

        #region Properties

        #region Public
        public bool ShowName
        {
            get { return _showName; }
            set
            {
                _showName = value;
                _colName.Visible = _showName;
                // Before the handle exists, Load sets the widths; after that they must be
                // recomputed here so the sample column takes over the name column's space or gives
                // half of it back.
                if (this.IsHandleCreated)
                {
                    AdjustColumnWidth();
                }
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

        public Int32 ItemCount
        {
            get
            {
                if (_items != null)
                    return _items.Count;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Reads the grid's current row and returns -1 when there is none. Setting an out-of-range
        /// index does nothing and raises no event. A valid index selects the row, makes its first
        /// cell current (which moves CurrentRow) and then raises CurrentItemChanged, even if the
        /// index was already current.
        /// </summary>
        public Int32 CurrentItemIndex
        {
            get 
            {
                if (_gridItems.CurrentRow != null)
                    return _gridItems.CurrentRow.Index;
                else
                    return -1;
            }
            set 
            {
                if (IsIndexValid(value))
                {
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

                    FireEvent_CurrentItemChanged();
                }
            }
        } 

        /// <summary>
        /// Null when no row is current or the row index is beyond the list.
        /// </summary>
        public StyleItem CurrentItem 
        {
            get 
            {
                StyleItem item = null;
                Int32 index = CurrentItemIndex;
                if (IsIndexValid(index))
                {
                    item = _items[index];
                }

                return item;
            }
        }

        public BindingList<StyleItem> Data
        {
            get { return _items; }
        }

        /// <summary>
        /// Height of item, in pixels
        /// </summary>
        public int ItemHeight 
        {
            get { return _rowHeight; }
            set 
            {
                _rowHeight = value;
                AdjustRowHeight();
            }
        }

        /// <summary>
        /// padding of item
        /// </summary>
        public Padding DisplayPadding
        {
            get { return _displayPadding; }
            set { _displayPadding = value; }
        }

        public Boolean NameColumnReadOnly
        {
            get
            {
                return _colName.ReadOnly;
            }
            set
            {
                _colName.ReadOnly = value;
            }
        }


        #endregion

        #region Public events
        public event EventHandler CurrentItemChanged;
        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Must run before add or clone can work: _btnAdd_Click returns early without a provider,
        /// and DrawItem draws nothing without a previewer. Binding through the BindingSource lets
        /// RemoveCurrentItem delete from the same list.
        /// </summary>
        public void Init(IStyleDataProvider dataProvider, IStyleDataPreviewer dataPreviewer, BindingList<StyleItem> items)
        {
            _styleDataProvider = dataProvider;
            _styleDataPreviewer = dataPreviewer;
            _items = items;

            _bindingSource.DataSource = _items;
            _gridItems.DataSource = _bindingSource;           
        }

        public Boolean IsIndexValid(Int32 index)
        {
            return index >= 0 && index < ItemCount;
        }

        /// <summary>
        /// Clamps the index into 0..ItemCount-1 before selecting, so with 5 items a request for 7
        /// selects 4 and a request for -1 selects 0. With an empty list the clamp yields -1, so
        /// nothing is selected and false is returned.
        /// </summary>
        public bool TrySetCurrentItem(Int32 index)
        {
            bool success = false;
            if (index < 0)
                index = 0;
            if (index >= ItemCount)
                index = ItemCount - 1;
            
            if (IsIndexValid(index))
            {
                CurrentItemIndex = index;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Remove current item
        /// </summary>
        public void RemoveCurrentItem()
        {
            // Removes through the BindingSource at its current position, which deletes the item
            // from _items as well.
            _bindingSource.RemoveCurrent();
        }

        public StyleItem GetItem(int index)
        {
            StyleItem item = null;
            if (IsIndexValid(index))
            {
                item = _items[index];
            }
            return item;
        }

        /// <summary>
        /// Refresh current StyleDataPreview, and so the CurrentItem
        /// </summary>
        public void RefreshCurrentItem()
        {
            Int32 index = CurrentItemIndex;
            if (IsIndexValid(index))
            {
                // Only the sample cell is repainted; its CellPainting redraws the preview from the
                // item's current Data.
                _gridItems.InvalidateCell(_colSample.Index, index);
            }
        }
        #endregion

        #region Private methods

        void FireEvent_CurrentItemChanged()
        {
            if (CurrentItemChanged != null)
            {
                CurrentItemChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Swaps through the BindingList indexer, which raises ListChanged for each position, so
        /// the bound grid redraws both rows. Nothing happens if either index is outside the list.
        /// </summary>
        void SwitchItem(Int32 indexFrom, int indexTo)
        {
            if (IsIndexValid(indexFrom) && IsIndexValid(indexTo))
            {
                StyleItem temp = _items[indexFrom];
                _items[indexFrom] = _items[indexTo];
                _items[indexTo] = temp;
            }
        }

        void DrawItem(Graphics g, Int32 index, Rectangle r)
        {
            StyleItem item = GetItem(index);
            // Without a previewer the cell keeps only the background that CellPainting has already
            // painted.
            if (item == null || _styleDataPreviewer == null)
            {
                return;
            }

            using (new AutoClipRegionSetter(g, r))
            using (new AutoRestoreGraphics(g, GraphicsQuality.High))
            {
                _styleDataPreviewer.Draw(g, r, item.Data);
            }
        }

        void AdjustColumnWidth()
        {
            //adjust width of grid columns, so that name and image columns use entire client space

            //it's necessary to calc current width by minus the vertical scrollbar 
            Int32 scrollBarWidth = SystemInformation.VerticalScrollBarWidth;

            // The scrollbar width is subtracted whether or not a scrollbar is showing. With a 417
            // px grid and a 17 px scrollbar, 400 px are shared at 200 each; at 401 px the cast
            // truncates 200.5 to 200 and the name column gets the remaining 201.
            Int32 clientWidth = _gridItems.Width - scrollBarWidth;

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

        void AdjustRowHeight()
        {
            // DataGridView copies RowTemplate to rows it creates afterwards; rows already in the
            // grid keep their height.
            _gridItems.RowTemplate.Height = _rowHeight;  
        }

        void SetControlStatus()
        {
            StyleItem current = CurrentItem;
            Int32 currentIndex = CurrentItemIndex;

            _btnDelete.Enabled = (current != null);
            _btnClone.Enabled = (current != null);

            // Up needs a row above (index 1 or more) and down needs a row below. With 3 items,
            // index 2 enables only up; with no selection (-1), both are off.
            _btnMoveUp.Enabled = (currentIndex >= 1);
            _btnMoveDown.Enabled = (currentIndex >= 0 && currentIndex < ItemCount - 1);
        }
        #endregion

        #region Event handlers

        void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a provider the click is ignored silently.
                if (_styleDataProvider == null)
                {
                    return;

                }

                IStyleData styleData = _styleDataProvider.CreateNewData();

                StyleItem newItem = new StyleItem(_styleDataProvider.DefaultNewName, styleData);
                // Appending to the bound list adds a grid row; the new last index is then
                // selected.
                _items.Add(newItem);
            
                TrySetCurrentItem(ItemCount - 1);

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Taken before removal so that the item sliding into this position becomes
                // current. Removing the last of 3 items (index 2) clamps to 1, and removing the
                // only item leaves nothing selected.
                Int32 index = CurrentItemIndex;

                RemoveCurrentItem();

                TrySetCurrentItem(index);

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void _btnClone_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentItem != null)
                {
                    StyleItem clone = new StyleItem();
                    clone.CopyFrom(CurrentItem);
                    // The name comes from a resource format string applied to the copied name.
                    clone.Name = string.Format(Properties.Resources.UCConfigStyleItems_ItemCopy, clone.Name);
                    _items.Add(clone);

                    TrySetCurrentItem(ItemCount - 1);

                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 index = CurrentItemIndex;
                if (index >= 1)
                {
                    SwitchItem(index, index - 1);
                }

                // Runs even when no swap happened. At index 0 the request for -1 clamps back to 0,
                // and with no selection (-1) the request for -2 selects the first item if there is
                // one.
                TrySetCurrentItem(index - 1);

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 index = CurrentItemIndex;
                if (index >= 0 && index < ItemCount - 1)
                {
                    SwitchItem(index, index + 1);
                }

                // Follows the moved item down; on the last row the request for ItemCount clamps
                // back to that same row.
                TrySetCurrentItem(index + 1);

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }



        private void _gridItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                // Header cells have row index -1 and fail IsIndexValid; name cells fall through to
                // the default painting.
                if (IsIndexValid(rowIndex) && e.ColumnIndex >= 0 && _gridItems.Columns[e.ColumnIndex] == _colSample)
                {
                    // Passing true lets a selected row keep its highlight behind the preview.
                    e.PaintBackground(e.CellBounds, true);

                    Graphics g = e.Graphics;

                    using (new ClipRegionSetter(g, e.ClipBounds))
                    {
                        Rectangle r = e.CellBounds;


                        UtilGraphic.AdjustRectangleWithPadding(ref r, _displayPadding);

                        DrawItem(g, e.RowIndex, r);
                    }

                    // Marks the cell painted so the grid does not also draw the Data value as
                    // text.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }



        void _gridItems_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Keys key = e.KeyCode;
                if (key == Keys.Delete)
                {
                    // Removes the current row only; unlike _btnDelete_Click, no index is
                    // reselected and SetControlStatus is not called here.
                    RemoveCurrentItem();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only on user-driven changes; code-driven ones are muted by _changedByCode and
        /// announced by the CurrentItemIndex setter.
        /// </summary>
        void _gridItems_SelectionChanged(object sender, EventArgs e)
        {
            // Mono's grid raises SelectionChanged while the form is disposed.
            if (_changedByCode || Disposing || IsDisposed)
            {
                return;
            }

            try
            {
                SetControlStatus();
                FireEvent_CurrentItemChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        void UCConfigStyleItems_Load(object sender, EventArgs e)
        {
            try
            {
                // Done at Load because the widths depend on the grid's laid-out size.
                AdjustRowHeight();
                AdjustColumnWidth();

                SetControlStatus();

                //It seems that following is a workaround to make the second record not selected
                //after move the first record down to second position
                _gridItems.Focus();

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex.ToString());
            }
        }



        void UCConfigStyleItems_Resize(object sender, EventArgs e)
        {
            try
            {
                // Resize can fire before the handle exists; the widths are then set at Load.
                if (this.IsHandleCreated)
                {
                    AdjustColumnWidth();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex.ToString());
            }
        }
        #endregion
    }
}
