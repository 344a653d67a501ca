/*
 * Shows the items of an IGalleryItemsDisplayer as a scrolling grid of fixed-size cells. The user
 * selects an item with the mouse or the arrow keys, and the control raises events on a selection
 * change, on a double click and on Delete. UpdateUI derives the column count, row count and
 * content height from the width and item size, then sets up the scroll bar. Painting, hit testing
 * and key moves all read those cached values, so UpdateUI must run after Init or after a size
 * change; Load and SizeChanged also call it. Positions are kept in content coordinates and shifted
 * by _curVPosition for the client area.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using minoTec.Interface;

namespace minoTec.Utility {
    public partial class UCGalleryItemList : UserControl {
        #region Constants===============================================
        /// <summary>
        /// A cell takes the item size plus one gap in each direction, so with these defaults the
        /// stride is 90 pixels both ways.
        /// </summary>
        private const int DefaultItemWidth = 80;
        private const int DefaultItemHeight = 80;
        private const int DefaultItemGap = 10;
        #endregion

        #region Members=================================================
        private int _itemWidth = DefaultItemWidth;
        private int _itemHeight = DefaultItemHeight;
        private int _itemGap = DefaultItemGap;
        /// <summary>
        /// _colsPerRow, _rows and _totalHeight are caches filled only by CalcDemisions; _colsPerRow
        /// starts at 1 and never drops below 1, so the divisions in FromIndexToRowCol never see
        /// zero.
        /// </summary>
        private int _colsPerRow = 1;
        private int _rows = 0;
        private int _totalHeight = 0;
        /// <summary>
        /// -1 means no selection; otherwise an index that was valid when SetCurrentSelectedItem
        /// stored it.
        /// </summary>
        private int _curSelecteItemIndex = -1;
        /// <summary>
        /// Scroll offset in pixels between content and client coordinates; only
        /// _vScrollBar_ValueChanged writes it, copying the scroll bar value.
        /// </summary>
        private int _curVPosition = 0;
        private IGalleryItemsDisplayer _data = null;
        /// <summary>
        /// Fixed colour with no setter, used only when HasGridLines is true.
        /// </summary>
        private Color _gridLineColor = Color.LightGray;
        private bool _hasGridLines = false;
        #endregion

        #region Properties==============================================
        /// <summary>
        /// Setting goes through SetCurrentSelectedItem, so an out-of-range value clears the
        /// selection, and a valid one is scrolled into view.
        /// </summary>
        public int CurrentItemIndex {
            get { return _curSelecteItemIndex; }
            set {
                SetCurrentSelectedItem(value);
            }
        }

        /// <summary>
        /// Zero until Init supplies a displayer, which makes every index invalid and the grid
        /// empty.
        /// </summary>
        public int ItemCount {
            get {
                if (_data != null) {
                    return _data.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// The setter only stores the value, raised to 1 if not positive; the layout changes at the
        /// next UpdateUI.
        /// </summary>
        public int ItemWidth {
            get { return _itemWidth; }
            set {
                _itemWidth = value;
                if (_itemWidth <= 0) _itemWidth = 1;
            }
        }
        public int ItemHeight {
            get { return _itemHeight; }
            set {
                _itemHeight = value;
                if (_itemHeight <= 0) _itemHeight = 1;
            }
        }

        /// <summary>
        /// A gap of zero or less becomes 1, so the cell stride is always larger than the item size.
        /// </summary>
        public int ItemGap {
            get { return _itemGap; }
            set {
                _itemGap = value;
                if (_itemGap <= 0) _itemGap = 1;
            }
        }

        public bool HasGridLines {
            get { return _hasGridLines; }
            set {
                _hasGridLines = value;
            }
        }
        #endregion

        #region Events==================================================
        /// <summary>
        /// All three events pass plain EventArgs, so listeners read CurrentItemIndex to learn which
        /// item is meant.
        /// </summary>
        public event EventHandler CurrentItemChanged;
        public event EventHandler AskToDeleteCurrentItem;
        public event EventHandler ItemChoosen;
        #endregion

        #region Methods=================================================
        /// <summary>
        /// ResizeRedraw repaints the whole client area on a resize. SmallChange 1 makes the scroll
        /// bar arrows move one pixel, and the wheel handler is attached here in code.
        /// </summary>
        public UCGalleryItemList() {
            InitializeComponent();
            _vScrollBar.SmallChange = 1;
            this.ResizeRedraw = true;
            this.MouseWheel += new MouseEventHandler(UCGalleryItemList_MouseWheel);
        }

        /// <summary>
        /// Only stores the displayer; nothing is recalculated, so UpdateUI must follow before the
        /// new items appear.
        /// </summary>
        public void Init(IGalleryItemsDisplayer displayer) {
            _data = displayer;
        }

        /// <summary>
        /// Example: width 330 minus a 17-pixel bar with the 80/10 defaults gives 313 / 90 = 3
        /// columns. Ten items give (10 + 2) / 3 = 4 rows and a content height of 360. That exceeds
        /// a 273-pixel control, so the bar shows with Maximum 360 and LargeChange 273. When
        /// everything fits, the bar is hidden and the view returns to the top.
        /// </summary>
        public void UpdateUI() {
            CalcDemisions();
            if (_totalHeight - this.Height > 0) {
                _vScrollBar.Visible = true;
                _vScrollBar.Minimum = 0;
                _vScrollBar.Maximum = _totalHeight;
                _vScrollBar.LargeChange = this.Height;
            } else {
                _vScrollBar.Visible = false;
                SetScrollBarPosition(0);
            }
        }

        /// <summary>
        /// Returning true lets these keys reach KeyDown instead of being taken for focus navigation
        /// between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) {
            switch (keyData) {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Enter:
                case Keys.Delete:
                    return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Invalid indexes collapse to -1. Every call scrolls the item into view and repaints, but
        /// CurrentItemChanged fires only when the stored index differs, so reselecting the same
        /// item is silent.
        /// </summary>
        private void SetCurrentSelectedItem(int index) {
            int oldIndex = _curSelecteItemIndex;
            if (!IsIndexValid(index)) {
                index = -1;
            }
            _curSelecteItemIndex = index;
            PutItemInView(index);

            this.Invalidate();
            if (oldIndex != _curSelecteItemIndex) {
                // current item changed
                FireEvent_CurrentItemChanged();
            }
        }

        /// <summary>
        /// Works in client coordinates with two cases. A cell whose top is at or above the top edge
        /// becomes the first visible row. A cell whose bottom passes the bottom edge is scrolled
        /// down by exactly the overflow. A cell already fully inside leaves the scroll position
        /// alone.
        /// </summary>
        private void PutItemInView(int index) {
            if (IsIndexValid(index)) {
                int x, y;
                GetItemPosition(index, out x, out y);

                if (y <= 0) {
                    int orgY = YFromViewToOrg(y);
                    SetScrollBarPosition(orgY);
                } else if (y + _itemHeight + _itemGap > this.Height) {
                    // Example: offset 0, height 273, and a cell at y 270 give 270 + 90 - 273 = 87,
                    // so the offset becomes 87 and the cell's bottom lands on the bottom edge.
                    int clipHeight = y + _itemHeight + _itemGap - this.Height;
                    int orgY = YFromViewToOrg(clipHeight);
                    SetScrollBarPosition(orgY);
                }
            }
        }

        /// <summary>
        /// The highlight covers the whole cell, gap included, and is drawn first so the displayer
        /// paints over it. The item itself gets a rectangle inset by half the gap, so with gap 10 a
        /// cell at (90, 0) draws its item at (95, 5).
        /// </summary>
        private void DrawItem(Graphics g, int index, int x, int y) {
            int gap = _itemGap / 2;
            bool isSelected = (index == _curSelecteItemIndex);

            Rectangle rtInside = new Rectangle(x + gap, y + gap, _itemWidth, ItemHeight);
            Rectangle rtOutside = new Rectangle(x, y, _itemWidth + _itemGap, _itemHeight + _itemGap);

            if (isSelected) {
                HighlightBoxDrawer.DrawHighlightRect(g, rtOutside);
            }

            _data.DrawItem(g, index, rtInside);
        }

        private void CalcDemisions() {
            int count = ItemCount;
            // Columns are the whole cells that fit beside the scroll bar, counted even when the
            // bar is hidden; a control narrower than one cell still gets one column.
            _colsPerRow = (this.Width - _vScrollBar.Width) / (_itemWidth + _itemGap);
            if (_colsPerRow <= 0) _colsPerRow = 1;
            // Ceiling division, so a partial last row still counts as a row.
            _rows = (count + _colsPerRow - 1) / _colsPerRow;
            _totalHeight = _rows * (_itemHeight + _itemGap);
        }

        private int GetItemIndex(int x, int y) {
            int count = ItemCount;

            // Hit testing works in content coordinates, so the client y is shifted by the scroll
            // offset first. Example: offset 87 and a click at (100, 10) give content y 97, which
            // is row 1, column 1, and index 4 with three columns.
            y = YFromViewToOrg(y);

            int curRow = y / (_itemHeight + _itemGap);
            int curCol = x / (_itemWidth + _itemGap);

            if (curCol < 0 || curCol >= _colsPerRow) return -1;
            if (curRow < 0 || curRow >= _rows) return -1;

            int theIndex = curRow * _colsPerRow + curCol;
            // Cells past the last item in a partial final row are empty and give -1.
            if (theIndex >= count) return -1;

            return theIndex;
        }

        /// <summary>
        /// Yields the client coordinates of the cell's top-left corner, or false with (0, 0) for an
        /// index outside 0..ItemCount-1.
        /// </summary>
        private bool GetItemPosition(int index, out int x, out int y) {
            x = 0;
            y = 0;

            if (!IsIndexValid(index)) return false;

            int row, col;
            FromIndexToRowCol(index, out row, out col);

            return GetItemPosition(row, col, out x, out y);
        }

        /// <summary>
        /// Only negative rows or columns are rejected; x is never shifted because the control
        /// scrolls only vertically.
        /// </summary>
        private bool GetItemPosition(int row, int col, out int x, out int y) {
            x = 0;
            y = 0;
            if (row < 0 || col < 0) return false; // invalid iIndex position

            x = col * (_itemWidth + _itemGap);
            y = row * (_itemHeight + _itemGap);
            y = YFromOrgToView(y);

            return true;
        }

        /// <summary>
        /// Client y plus _curVPosition gives content y, and YFromOrgToView subtracts it again; with
        /// offset 87, content y 270 appears at client y 183.
        /// </summary>
        private int YFromViewToOrg(int y) {
            return y + _curVPosition;
        }

        private int YFromOrgToView(int y) {
            return y - _curVPosition;
        }

        private int FromRowColToIndex(int row, int col) {
            return row * _colsPerRow + col;
        }

        /// <summary>
        /// Example with three columns: index 7 becomes row 2, column 1, and FromRowColToIndex turns
        /// that back into 7.
        /// </summary>
        private void FromIndexToRowCol(int index, out int row, out int col) {
            row = index / _colsPerRow;
            col = index % _colsPerRow;
        }

        private bool IsIndexValid(int index) {
            if (index < 0) return false;
            return index < ItemCount;
        }

        /// <summary>
        /// Passes the value through UtilValueRange.ClampInt with 0 and the bar's Maximum before
        /// assigning it. A changed Value raises ValueChanged, which updates _curVPosition and
        /// repaints.
        /// </summary>
        private void SetScrollBarPosition(int value) {
            UtilValueRange.ClampInt(ref value, 0, _vScrollBar.Maximum);
            _vScrollBar.Value = value;
        }

        /// <summary>
        /// Nothing scrolls when the content fits; otherwise UtilUI.Scroll moves the bar in the
        /// given direction, with the control height passed along.
        /// </summary>
        private void ScrollContent(VerticalScrollDirection direction) {
            if (_totalHeight > this.Height) {
                UtilUI.Scroll(_vScrollBar, direction, this.Height);
            }
        }

        private void DrawGridLines(Graphics g) {
            // With one row or none, vertical lines are drawn only for as many columns as there are
            // items, so they stop after the last item; with several rows every column gets one.
            int columns = _rows > 1 ? _colsPerRow : this.ItemCount;
            int bottomY = _rows * (_itemHeight + _itemGap);
            bottomY = YFromOrgToView(bottomY);
            int rightX = columns * (_itemWidth + _itemGap);

            // Oridinary verical lines
            int topY = 0;
            // Vertical lines sit on the right edge of each column and run from the top to the
            // content bottom or the control bottom, whichever comes first.
            int lowY = Math.Min(bottomY, this.Height);
            for (int i = 0; i < columns; ++i) {
                int x = (i + 1) * (_itemWidth + _itemGap);
                int xx = x;
                UtilDrawing.DrawLine(g, x, topY, xx, lowY, _gridLineColor, 1);
            }

            // Oridinary horizontal lines
            int leftX = 0;
            int rightXX = rightX;
            // One top line per row; rows lying wholly above the view are skipped, and the loop
            // ends at the first row starting below it.
            for (int row = 0; row < _rows; ++row) {
                int y, x;
                GetItemPosition(row, 0, out x, out y);
                if (y + _itemHeight + _itemGap > 0) {
                    if (y >= this.Height) {
                        break;
                    }
                    UtilDrawing.DrawLine(g, leftX, y, rightXX, y, _gridLineColor, 1);
                }
            }

            // Bottom line
            if (bottomY < this.Height) {
                // Closes the last row, drawn only when that edge is inside the control.
                UtilDrawing.DrawLine(g, leftX, bottomY, rightXX, bottomY, _gridLineColor, 1);
            }
        }
        #endregion


        #region UI events response======================================
        private void FireEvent_CurrentItemChanged() {
            if (CurrentItemChanged != null) {
                CurrentItemChanged(this, new EventArgs());
            }
        }

        private void FireEvent_ItemChoosen() {
            if (ItemChoosen != null) {
                ItemChoosen(this, new EventArgs());
            }
        }

        private void FireEvent_AskToDeleteCurrentItem() {
            if (AskToDeleteCurrentItem != null) {
                AskToDeleteCurrentItem(this, new EventArgs());
            }
        }

        /// <summary>
        /// Skipped in the designer; errors are shown through LogHelper.ShowError rather than
        /// propagated.
        /// </summary>
        private void UCGalleryItemList_Load(object sender, EventArgs e) {
            try {
                if (!this.DesignMode) {
                    UpdateUI();
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        private void UCGalleryItemList_SizeChanged(object sender, EventArgs e) {
            try {
                // SizeChanged can fire before the window handle exists, so layout waits for the
                // handle, and Load covers the first pass.
                if (!this.DesignMode && this.IsHandleCreated) {
                    UpdateUI();
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Grid lines go first so items paint over them. A row whose cells end at or above the
        /// client top is skipped, and the first row starting at or below the client bottom ends the
        /// loop. Errors here are only logged with LogError, not shown.
        /// </summary>
        private void UCGalleryItemList_Paint(object sender, PaintEventArgs e) {
            try {
                int count = this.ItemCount;
                Graphics g = e.Graphics;
                UtilDrawing.SetHighQualityForGraphics(g);

                if (_hasGridLines) {
                    DrawGridLines(g);
                }

                for (int row = 0; row < _rows; ++row) {
                    int x, y;
                    GetItemPosition(row, 0, out x, out y);
                    if (y + _itemHeight + _itemGap <= 0) continue;
                    if (y >= this.Height) break;

                    for (int col = 0; col < _colsPerRow; ++col) {
                        int index = FromRowColToIndex(row, col);
                        // Stops at the end of a partial last row.
                        if (index >= count) break;

                        this.DrawItem(g, index, x, y);
                        x += (_itemWidth + _itemGap);
                    }
                }
            } catch (Exception exp) {
                LogHelper.LogError(exp);
            }
        }

        /// <summary>
        /// Only the left button selects, and only over an item; clicks beyond the columns or past
        /// the last item keep the current selection.
        /// </summary>
        private void UCGalleryItemList_MouseClick(object sender, MouseEventArgs e) {
            try {
                if (e.Button == MouseButtons.Left) {
                    int index = GetItemIndex(e.X, e.Y);
                    if (IsIndexValid(index)) {
                        SetCurrentSelectedItem(index);
                    }
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Raises ItemChoosen for a left double click on an item without changing the selection
        /// here.
        /// </summary>
        private void UCGalleryItemList_MouseDoubleClick(object sender, MouseEventArgs e) {
            try {
                if (e.Button == MouseButtons.Left) {
                    int index = GetItemIndex(e.X, e.Y);
                    if (IsIndexValid(index)) {
                        FireEvent_ItemChoosen();
                    }
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Shows a hand cursor over an item and the default elsewhere; while disabled the cursor is
        /// left as it is.
        /// </summary>
        private void UCGalleryItemList_MouseMove(object sender, MouseEventArgs e) {
            try {
                if (this.Enabled) {
                    Cursor theCursor = Cursors.Default;
                    int index = GetItemIndex(e.X, e.Y);
                    if (IsIndexValid(index)) {
                        theCursor = Cursors.Hand;
                    }

                    this.Cursor = theCursor;
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Every key needs a selection first, including Delete and paging. Left and Right step
        /// through the linear index, so they wrap between rows: index 3 with Left gives 2 with
        /// three columns. Up and Down step a whole row, and a step outside 0..ItemCount-1 is
        /// ignored.
        /// </summary>
        private void UCGalleryItemList_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (_curSelecteItemIndex < 0) return;

                if (e.KeyCode == Keys.Delete) {
                    FireEvent_AskToDeleteCurrentItem();
                    return;
                }
                if (e.KeyCode == Keys.PageUp) {
                    ScrollContent(VerticalScrollDirection.Up);
                    return;
                }
                if (e.KeyCode == Keys.PageDown) {
                    ScrollContent(VerticalScrollDirection.Down);
                    return;
                }

                bool needSelect = false;
                int newIndex = _curSelecteItemIndex;
                switch (e.KeyCode) {
                    case Keys.Left:
                        newIndex -= 1;
                        needSelect = true;
                        break;
                    case Keys.Right:
                        newIndex += 1;
                        needSelect = true;
                        break;
                    case Keys.Up:
                        newIndex -= _colsPerRow;
                        needSelect = true;
                        break;
                    case Keys.Down:
                        newIndex += _colsPerRow;
                        needSelect = true;
                        break;
                }
                if (needSelect && IsIndexValid(newIndex)) {
                    SetCurrentSelectedItem(newIndex);
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        private void _vScrollBar_ValueChanged(object sender, EventArgs e) {
            try {
                _curVPosition = _vScrollBar.Value;
                this.Invalidate();
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// A negative wheel delta, with the wheel turned toward the user, scrolls down.
        /// </summary>
        private void UCGalleryItemList_MouseWheel(object sender, MouseEventArgs e) {
            try {
                VerticalScrollDirection direction = e.Delta < 0 ? VerticalScrollDirection.Down : VerticalScrollDirection.Up;
                ScrollContent(direction);
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }
        #endregion
    }
}
