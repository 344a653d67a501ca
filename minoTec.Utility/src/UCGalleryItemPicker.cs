/*
 * Presents the items of an IGalleryItemsDisplayer as a grid for choosing one, using three indexes.
 * They are the baseline set through CurrentSelectedIndex, a transient highlight that follows the
 * mouse and arrow keys, and the committed choice. Init takes item size, a fixed column count and a
 * preferred height from the displayer. PreferedWidth and PreferedHeight let a host size the
 * control before it calls UpdateUI to lay out the grid and scroll bar. Hover and arrows raise
 * TransientDataChanged; a click or Enter commits and raises DataChanged, or AskForClose when the
 * choice equals the baseline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;

namespace minoTec.Utility {
    public partial class UCGalleryItemPicker : UserControl {
        #region Constants===============================================
        private const int DefaultItemWidth = 40;
        private const int DefaultItemHeight = 40;
        private const int DefaultItemGap = 10;
        #endregion

        #region Members=================================================
        private int _itemWidth = DefaultItemWidth;
        private int _itemHeight = DefaultItemHeight;
        private int _itemGap = DefaultItemGap;
        private int _colsPerRow = 1;
        private int _rows = 0;
        private int _totalHeight = 0;
        /// <summary>
        /// -1 means nothing highlighted; hover, arrows and commits set it, and it is the only index
        /// DrawItem marks as selected.
        /// </summary>
        private int _transientSelectedItemIndex = -1;
        /// <summary>
        /// Baseline from the last CurrentSelectedIndex assignment; committing it again counts as no
        /// change.
        /// </summary>
        private int _orgSelectedItemIndex = -1;
        private int _curSelectedItemIndex = -1;
        /// <summary>
        /// Height cap used by PreferedHeight when no row count is preferred; DetermineSize raises
        /// it to the preferred height when that is larger.
        /// </summary>
        private int _maxHeight = 100;
        private int _curVPosition = 0;
        /// <summary>
        /// Non-zero only when the displayer asks for a fixed column count, in which case
        /// CalcDemisions keeps _colsPerRow instead of deriving it from Width.
        /// </summary>
        private int _preferedWidth = 0;
        /// <summary>
        /// Preferred rows in view times the cell stride, or 0 when the displayer requests none.
        /// </summary>
        private int _preferedHeight = 0;
        private bool _showToolTip = true;
        private IGalleryItemsDisplayer _data = null;
        #endregion

        #region Properties==============================================
        public int ItemWidth {
            get { return _itemWidth; }
            set {
                _itemWidth = value;
                if (_itemWidth < 1) _itemWidth = 1;
            }
        }
        public int ItemHeight {
            get { return _itemHeight; }
            set {
                _itemHeight = value;
                if (_itemHeight < 1) _itemHeight = 1;
            }
        }

        /// <summary>
        /// Unlike the item size, a gap of 0 is allowed; only negative values are raised.
        /// </summary>
        public int ItemGap {
            get { return _itemGap; }
            set {
                _itemGap = value;
                if (_itemGap < 0) _itemGap = 0;
            }
        }

        public int ItemCount{
            get {
                if (_data != null) {
                    return _data.Count;
                }
                return 0;
            }
        }

        public int MaxHeight {
            get { return _maxHeight; }
            set { _maxHeight = value;
            if (_maxHeight < 0) _maxHeight = 0;
            }
        }

        /// <summary>
        /// Recomputes the layout as a side effect. Example: 12 items in 5 fixed columns with 40/10
        /// sizes give 3 rows and 150 pixels; with no preferred row count and MaxHeight 100 the
        /// result is 100. Without fixed columns the count comes from the current Width, so the
        /// width should be set first.
        /// </summary>
        public int PreferedHeight {
            get {
                if (ItemCount <= 0) return 0;

                CalcDemisions();
                int height = _preferedHeight;
                if (height <= 0) {
                    height = _totalHeight < _maxHeight ? _totalHeight : _maxHeight;
                }
                return height;
            }
        }

        /// <summary>
        /// 0 unless a column count was preferred; otherwise columns times the stride plus the
        /// scroll bar width, for example 5 × 50 + 17 = 267.
        /// </summary>
        public int PreferedWidth {
            get { return _preferedWidth; }
        }

        public int TransientSelectedIndex {
            get { return _transientSelectedItemIndex; }
        }
        /// <summary>
        /// Assigning resets all three indexes, making the value both the new baseline and the
        /// highlight; no event is raised, and the repaint waits for a window handle.
        /// </summary>
        public int CurrentSelectedIndex {
            get { return _curSelectedItemIndex; }
            set {
                _orgSelectedItemIndex = value;
                _transientSelectedItemIndex = value;
                _curSelectedItemIndex = value;
                if (this.IsHandleCreated) {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Turning the tooltip off also clears any text already set on the control.
        /// </summary>
        public bool SupportToolTip {
            get { return _showToolTip; }
            set {
                _showToolTip = value;
                if (!_showToolTip && !this.DesignMode && this.IsHandleCreated) {
                    _toolTip.SetToolTip(this, "");
                }
            }
        }
        #endregion

        #region Events==================================================
        public event EventHandler DataChanged;
        public event EventHandler TransientDataChanged;
        /// <summary>
        /// Every request sent through this event carries DialogResult.Cancel.
        /// </summary>
        public event AskToCloseEventHandler AskForClose;
        #endregion

        #region Methods=================================================
        public UCGalleryItemPicker() {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers() {
            _vScrollBar.SmallChange = 1;
        }

        /// <summary>
        /// Stores the displayer and derives sizing from it; the layout and scroll bar are refreshed
        /// only by a later UpdateUI.
        /// </summary>
        public void Init(IGalleryItemsDisplayer data) {
            _data = data;
            DetermineSize();
        }

        /// <summary>
        /// The bar appears only when the content is taller than the control; otherwise it is hidden
        /// and reset to the top. No handler here calls this method, so the host decides when layout
        /// runs.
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
                _vScrollBar.Value = 0;
            }
        }

        /// <summary>
        /// Escape is claimed here so KeyDown can ask to close; paging keys and Delete are left to
        /// the base class.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) {
            switch (keyData) {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Enter:
                case Keys.Escape:
                    return true;
            }

            return base.IsInputKey(keyData);
        }
        #endregion

        #region UI events response======================================
        private void _vScrollBar_ValueChanged(object sender, EventArgs e) {
            try {
                _curVPosition = _vScrollBar.Value;
                this.Invalidate();
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Walks only the visible rows, like the list control but without grid lines, and passes
        /// each item its highlight flag.
        /// </summary>
        private void UCItemPicker_Paint(object sender, PaintEventArgs e) {
            try {
                int count = ItemCount;

                for (int row = 0; row < _rows; ++row) {
                    int x, y;
                    GetItemPosition(row, 0, out x, out y);
                    if (y + ItemHeight + ItemGap <= 0) continue;
                    if (y >= this.Height) break;

                    for (int col = 0; col < _colsPerRow; ++col) {
                        int index = FromRowColToIndex(row, col);
                        if (index >= count) break;

                        this.DrawItem(e.Graphics, index, x, y);
                        x += (ItemWidth + ItemGap);
                    }
                }
            } catch (Exception exp) {
                LogHelper.LogError(exp);
            }
        }

        /// <summary>
        /// Every move updates the highlight, including to -1 over empty space. The tooltip changes
        /// only when the hovered index changes, and ShowToolTip sets text only for a valid index
        /// with a non-empty name.
        /// </summary>
        private void UCItemPicker_MouseMove(object sender, MouseEventArgs e) {
            try {
                int index = GetItemIndex(e.X, e.Y);
                int oldIndex = _transientSelectedItemIndex;
                SetTransientSelectedItem(index);

                if (index != oldIndex && _showToolTip) {
                    ShowToolTip(index, e.X, e.Y);
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        private void ShowToolTip(int index, int x, int y) {
            if (_data != null && _data.IsIndexValid(index)) {
                string tip = _data.GetItemName(index);
                if (!string.IsNullOrEmpty(tip)) {
                    _toolTip.SetToolTip(this, tip);
                }
            }
        }

        /// <summary>
        /// Any button and any point commit, so a click outside the items commits -1, which raises
        /// DataChanged unless the baseline was -1 too.
        /// </summary>
        private void UCItemPicker_MouseClick(object sender, MouseEventArgs e) {
            try {
                int index = GetItemIndex(e.X, e.Y);
                SetCurrentSelectedItem(index);
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Keys act only while something is highlighted, so Enter and Escape do nothing when the
        /// highlight is -1. Arrows move the highlight through the linear index and scroll it into
        /// view, and moves the displayer rejects are dropped. Enter commits the highlighted item.
        /// </summary>
        private void UCItemPicker_KeyDown(object sender, KeyEventArgs e) {
            try {
                bool needRedraw = false;
                int newIndex = _transientSelectedItemIndex;
                if (newIndex >= 0) {
                    switch (e.KeyCode) {
                        case Keys.Left:
                            newIndex -= 1;
                            needRedraw = true;
                            break;
                        case Keys.Right:
                            newIndex += 1;
                            needRedraw = true;
                            break;
                        case Keys.Up:
                            newIndex -= _colsPerRow;
                            needRedraw = true;
                            break;
                        case Keys.Down:
                            newIndex += _colsPerRow;
                            needRedraw = true;
                            break;
                        case Keys.Enter:
                            SetCurrentSelectedItem(newIndex);
                            break;
                        case Keys.Escape:
                            FireEvent_AskForClose();
                            break;
                    }
                    if (needRedraw && _data != null && _data.IsIndexValid(newIndex)) {
                        SetTransientSelectedItem(newIndex);
                        PutItemInView(newIndex);
                    }
                }
            } catch (Exception exp) {
                LogHelper.ShowError(exp);
            }
        }
        #endregion

        /// <summary>
        /// The early return limits TransientDataChanged to real changes, since MouseMove calls this
        /// on every mouse move.
        /// </summary>
        private void SetTransientSelectedItem(int index) {
            if (index == _transientSelectedItemIndex) {
                return;
            }
            _transientSelectedItemIndex = index;
            this.Invalidate();
            FireEvent_TransientDataChanged();
        }

        /// <summary>
        /// Commits without repainting. Picking the baseline again raises AskForClose instead of
        /// DataChanged. The baseline itself is kept, so a later commit is still compared with the
        /// original value.
        /// </summary>
        private void SetCurrentSelectedItem(int index) {
            _curSelectedItemIndex = index;
            _transientSelectedItemIndex = index;

            if (_curSelectedItemIndex == _orgSelectedItemIndex) {
                FireEvent_AskForClose();
            } else {
                FireEvent_DataChanged();
            }
        }

        /// <summary>
        /// Highlighting is left to the displayer through the flag, and the item rectangle is inset
        /// by half the gap on each side.
        /// </summary>
        private void DrawItem(Graphics g, int index, int x, int y) {
            int gap = ItemGap / 2;
            bool isSelected = (index == _transientSelectedItemIndex);
            x += gap;
            y += gap;

            Rectangle rtInside = new Rectangle(x, y, ItemWidth, ItemHeight);

            _data.DrawItem(g, index, rtInside, isSelected);
        }

        private void CalcDemisions() {
            // A column count fixed by DetermineSize is kept; otherwise columns are the whole cells
            // fitting beside the scroll bar, with at least one.
            if (_preferedWidth <= 0) {
                _colsPerRow = (this.Width - _vScrollBar.Width) / (ItemWidth + ItemGap);
                if (_colsPerRow <= 0) _colsPerRow = 1;
            }
            _rows = (ItemCount + _colsPerRow - 1) / _colsPerRow;
            _totalHeight = _rows * (ItemHeight + ItemGap);
        }

        /// <summary>
        /// A cell at or above the top edge becomes the first visible row, and one crossing the
        /// bottom edge is scrolled down by exactly its overflow.
        /// </summary>
        private void PutItemInView(int index) {
            if (index >= 0) {
                int x, y;
                GetItemPosition(index, out x, out y);

                if (y <= 0) {
                    int orgY = YFromViewToOrg(y);
                    SetScrollBarPosition(orgY);
                } else if (y + ItemHeight + ItemGap > this.Height) {
                    int clipHeight = y + ItemHeight + ItemGap - this.Height;
                    int orgY = YFromViewToOrg(clipHeight);
                    SetScrollBarPosition(orgY);
                }
            }
        }

        /// <summary>
        /// Returns -1 with no displayer, outside the grid, or on the empty cells of a partial last
        /// row.
        /// </summary>
        private int GetItemIndex(int x, int y) {
            if (_data == null) return -1;

            y = YFromViewToOrg(y);

            int curRow = y / (ItemHeight + ItemGap);
            int curCol = x / (ItemWidth + ItemGap);

            if (curCol < 0 || curCol >= _colsPerRow) return -1;
            if (curRow < 0 || curRow >= _rows) return -1;

            int theIndex = curRow * _colsPerRow + curCol;
            if (theIndex >= ItemCount) return -1;

            return theIndex;
        }

        private bool GetItemPosition(int index, out int x, out int y) {
            x = 0;
            y = 0;

            if (_data == null || !_data.IsIndexValid(index)) return false;

            int row, col;
            FromIndexToRowCol(index, out row, out col);

            return GetItemPosition(row, col, out x, out y);
        }

        private bool GetItemPosition(int row, int col, out int x, out int y) {
            x = 0;
            y = 0;
            if (row < 0 || col < 0) return false; // invalid iIndex position

            x = col * (ItemWidth + ItemGap);
            y = row * (ItemHeight + ItemGap);
            y = YFromOrgToView(y);

            return true;
        }

        private int YFromViewToOrg(int y) {
            return y + _curVPosition;
        }

        private int YFromOrgToView(int y) {
            return y - _curVPosition;
        }

        private int FromRowColToIndex(int row, int col) {
            return row * _colsPerRow + col;
        }

        private void FromIndexToRowCol(int index, out int row, out int col) {
            row = index / _colsPerRow;
            col = index % _colsPerRow;
        }

        /// <summary>
        /// Clamps the value into 0..Maximum before assigning it, which raises ValueChanged when the
        /// value differs.
        /// </summary>
        private void SetScrollBarPosition(int value) {
            if (value <= 0) value = 0;
            if (value >= _vScrollBar.Maximum) value = _vScrollBar.Maximum;
            _vScrollBar.Value = value;
        }

        /// <summary>
        /// Item size is taken only when both sides are positive and goes through the clamping
        /// setters. A preferred column count fixes the columns and the width. Three preferred rows
        /// at 40/10 give a height of 150, and MaxHeight grows to 150 if it was lower.
        /// </summary>
        private void DetermineSize() {
            if (_data != null) {
                Size itemSize = _data.PreferedItemSize;
                if (itemSize.Width > 0 && itemSize.Height > 0) {
                    ItemWidth = itemSize.Width;
                    ItemHeight = itemSize.Height;
                }

                if (_data.PreferedColumnCount > 0) {
                    _colsPerRow = _data.PreferedColumnCount;
                    _preferedWidth = _colsPerRow * (ItemWidth + ItemGap) + _vScrollBar.Width;
                } else {
                    _preferedWidth = 0;
                }
                if (_data.PreferedRowCountInView > 0) {
                    _preferedHeight = _data.PreferedRowCountInView * (ItemHeight + ItemGap);
                } else {
                    _preferedHeight = 0;
                }
                if (_preferedHeight > _maxHeight) {
                    _maxHeight = _preferedHeight;
                }
            }
        }

        private void FireEvent_TransientDataChanged() {
            if (TransientDataChanged != null) {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataChanged() {
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Escape and recommitting the baseline both end up here, always reporting
        /// DialogResult.Cancel.
        /// </summary>
        private void FireEvent_AskForClose() {
            if (AskForClose != null) {
                AskForClose(this, new AskToCloseEventArgs(DialogResult.Cancel));
            }
        }
    }
}
