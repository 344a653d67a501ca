/*
 * Displays a vertically scrolling grid of 40x40 gradient swatches, each in a 50-pixel cell, and
 * tracks one selected index. SetData hands the item list to a GradientItemsDisplayer that draws
 * each swatch, CalcDemisions derives the columns, rows and content height from the control width,
 * and UpdateUI uses those to show or hide the scroll bar. _curVPosition, taken from the scroll
 * bar, shifts every row's y between content and view coordinates for painting, hit testing and
 * scrolling into view. Clicks and arrow keys change the selection through SetCurrentSelectedItem,
 * while double-click, Enter and Delete only raise request events for the host to act on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Document;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Controls
{
    public partial class UCGradientGallery : UserControl
    {
        /// <summary>
        /// Raised by SetCurrentSelectedItem only when the selected index actually changes,
        /// including when it is cleared to -1.
        /// </summary>
        public event EventHandler CurrentItemChanged;
        /// <summary>
        /// Raised on the Delete key while an item is selected; the control removes nothing itself.
        /// </summary>
        public event EventHandler AskToDeleteCurrentItem;
        /// <summary>
        /// Raised on Enter while an item is selected, and on every double-click regardless of
        /// selection or mouse button.
        /// </summary>
        public event EventHandler AskToEditCurrentItem;
        /// <summary>
        /// The same list instance given to SetData is shared with the displayer; ItemCount reads it
        /// live, but the row layout only follows after CalcDemisions runs again.
        /// </summary>
        private List<GradientGalleryItem> _vItems = new List<GradientGalleryItem>();
        private int _colsPerRow = 1;
        private int _rows;
        /// <summary>
        /// Content height in pixels: rows times the 50-pixel cell height.
        /// </summary>
        private int _totalHeight;
        /// <summary>
        /// Equals the scroll bar Value; adding it turns a view y into a content y.
        /// </summary>
        private int _curVPosition; //跟滚动条走的量
        private const int ItemWidth = 40;
        private const int ItemHeight = 40;
        /// <summary>
        /// DrawItem splits this gap as 5 pixels on each side, so every cell is 50x50.
        /// </summary>
        private const int ItemGap = 10;
        private GradientItemsDisplayer _gradientsDisplayer;

        /// <summary>
        /// 0-based index
        /// </summary>
        private int _curSelecteItemIndex = -1;
        /// <summary>
        /// Setting an out-of-range value clears the selection to -1 rather than throwing.
        /// </summary>
        public int CurrentItemIndex
        {
            set { SetCurrentSelectedItem(value); }
            get { return _curSelecteItemIndex; }
        }

        public int ItemCount
        {
            get
            {
                // Returns 0 when SetData was given null.
                if (_vItems != null)
                    return _vItems.Count;
                else
                    return 0;
            }
        }

        public UCGradientGallery()
        {
            InitializeComponent();
            _vScrollBar.SmallChange = 1;
            _gradientsDisplayer = new GradientItemsDisplayer();

            // The whole surface is repainted on resize, since the column count and every item
            // position depend on the width.
            this.ResizeRedraw = true;
        }

        #region Public API

        /// <summary>
        /// Recomputes the layout for the new list but keeps the current selection index; scroll bar
        /// visibility only changes in UpdateUI.
        /// </summary>
        public void SetData(List<GradientGalleryItem> vItems)
        {
            _vItems = vItems;
            _gradientsDisplayer.SetData(vItems);
            CalcDemisions();
        }

        public void UpdateUI()
        {
            CalcDemisions();
            // The scroll bar appears only when the content is taller than the control. With
            // Maximum at the full content height and LargeChange at one view height, the user can
            // reach Maximum - LargeChange + 1, which brings the last row to the bottom. E.g., 7
            // rows = 350 px in a 234 px view gives positions 0 to 117.
            if (_totalHeight - this.Height > 0)
            {
                 _vScrollBar.Visible = true;
                _vScrollBar.Minimum = 0;
                _vScrollBar.Maximum = _totalHeight;
                _vScrollBar.LargeChange = this.Height;
            }
            else
            {
                // Resetting to 0 before hiding also zeroes _curVPosition through ValueChanged, so
                // the content is not left shifted up.
                _vScrollBar.Value = 0;
                _vScrollBar.Visible = false;
            }
        }

        #endregion

        #region Protected Event

        protected override bool IsInputKey(Keys keyData)
        {
            // Reporting these keys as input keys keeps them from being used for focus navigation,
            // so they reach the KeyDown handler.
            if (keyData == Keys.Left ||
                keyData == Keys.Up ||
                keyData == Keys.Right ||
                keyData == Keys.Down ||
                keyData == Keys.Delete ||
                keyData == Keys.Enter)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }
        #endregion

        #region Private Event
        private void UCGradientGallery_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // SizeChanged can be raised while InitializeComponent sets Size, before a handle
                // exists; the Load handler does the first update.
                if (this.IsHandleCreated)
                    UpdateUI();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void UCGradientGallery_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void UCGradientGallery_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int itemCount = this.ItemCount;
                // Rows are walked top-down: a row whose 50-pixel cell ends at or above the view
                // top is skipped, and the loop stops at the first row that starts below the
                // bottom, so only visible rows are drawn.
                for (int i = 0; i < _rows; ++i)
                {
                    int x, y;
                    GetItemPosition(i, 0, out x, out y);
                    if (y + ItemHeight + ItemGap <= 0)
                        continue;
                    if (y >= this.Height)
                        break;
                    for (int j = 0; j < _colsPerRow; ++j)
                    {
                        int index = FromRowColToIndex(i, j);
                        // Only the last row can be partial, so drawing stops at the item count.
                        if (index >= itemCount)
                            break;

                        DrawItem(e.Graphics, index, x, y);
                        x += ItemWidth + ItemGap;
                    }
                }
            }
            catch (Exception exc)
            {
                // Paint errors are only logged, while the other handlers show theirs.
                LogHelper.LogError(exc);
            }
        }

        private void UCGradientGallery_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A click outside every cell or past the last item gives -1 and leaves the
                    // selection unchanged.
                    int index = GetItemIndex(e.X, e.Y);
                    if (IsIndexValid(index))
                    {
                        SetCurrentSelectedItem(index);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void UCGradientGallery_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                FireEvent_AskToEditCurrentItem();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void UCGradientGallery_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every key is ignored while nothing is selected, so the keyboard cannot start a
                // selection.
                if (_curSelecteItemIndex < 0)
                    return;
                int newIndex = _curSelecteItemIndex; ;

                if (e.KeyCode == Keys.Delete)
                {
                    FireEvent_AskToDeleteCurrentItem();
                    return;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    FireEvent_AskToEditCurrentItem();
                    return;
                }

                bool validKeyCode = false;
                switch (e.KeyCode)
                {
                    // Left and Right step the linear index and so wrap across rows: with 5
                    // columns, Left from index 5 selects index 4 at the end of the row above. Up
                    // and Down move by a whole row; a move past either end fails IsIndexValid and
                    // is ignored.
                    case Keys.Left:
                        newIndex--;
                        validKeyCode = true;
                        break;
                    case Keys.Right:
                        newIndex++;
                        validKeyCode = true;
                        break;
                    case Keys.Up:
                        newIndex -= _colsPerRow;
                        validKeyCode = true;
                        break;
                    case Keys.Down:
                        newIndex += _colsPerRow;
                        validKeyCode = true;
                        break;
                    default:
                        break;
                }
                if (validKeyCode)
                {
                    if (IsIndexValid(newIndex))
                    {
                        SetCurrentSelectedItem(newIndex);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                _curVPosition = _vScrollBar.Value;
                Invalidate();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        #endregion

        #region Private Method
        /// <summary>
        /// Any invalid index, including -1, clears the selection. The item is scrolled into view
        /// and repainted before CurrentItemChanged fires, so handlers see the final state.
        /// </summary>
        private void SetCurrentSelectedItem(int index)
        {
            int oldIndex = _curSelecteItemIndex;
            if (!IsIndexValid(index))
                index = -1;

            _curSelecteItemIndex = index;
            PutItemInView(index);
            Invalidate();

            if (oldIndex != _curSelecteItemIndex)
            {
                FireEvent_CurrentItemChanged();
            }
        }

        private void PutItemInView(int index)
        {
            if (IsIndexValid(index))
            {
                int y,x;
                GetItemPosition(index, out x, out y);
                // y <= 0 means the cell's top is at or above the view top, so the scroll position
                // moves to the row's content y. Otherwise, if the cell's bottom passes the view
                // bottom, it scrolls down by the overflow: at position 0 with height 234, row 4
                // has y 200 and bottom 250, an overflow of 16, so the new position is 16.
                if (y <= 0)
                {
                    int orgY = YFromViewToOrg(y);
                    SetScrollBarPosition(orgY);
                }
                else if (y + ItemHeight + ItemGap > this.Height)
                {
                    int extraY = y + ItemHeight + ItemGap - this.Height;
                    int extraOrgY = YFromViewToOrg(extraY);
                    SetScrollBarPosition(extraOrgY);
                }
            }
        }

        private void DrawItem(Graphics g, int index, int x, int y)
        {
            // Insets the 40x40 swatch by half of the 10-pixel gap so it sits centred in its 50x50
            // cell.
            int addInPixel = 5;
            bool bSelected = (index == _curSelecteItemIndex);
            x += addInPixel;
            y += addInPixel;
            Rectangle rc = new Rectangle(x, y, ItemWidth, ItemHeight);
            _gradientsDisplayer.DrawItem(g, index, rc, bSelected);
        }

        /// <summary>
        /// 计算了 _colsPerRow, _rows, _totalHeight 等属性
        /// </summary>
        private void CalcDemisions()
        {
            // The scroll bar width is subtracted even while it is hidden. E.g., width 297 gives
            // (297 - 17) / 50 = 5 columns, and 12 items then give (12 + 4) / 5 = 3 rows and 150 px
            // of content.
            int itemCount = this.ItemCount;
            _colsPerRow = (Width - _vScrollBar.Width) / (ItemWidth + ItemGap);
            if (_colsPerRow <= 0)
            {
                // Keeping at least one column means the divisions here and in FromIndexToRowCol
                // never divide by zero.
                _colsPerRow = 1;
            }
            _rows = (itemCount + _colsPerRow - 1) / _colsPerRow;
            _totalHeight = _rows * (ItemHeight + ItemGap);
        }

        private int GetItemIndex(int x, int y)
        {
            int itemCount = this.ItemCount;
            // Only y is converted because there is no horizontal scrolling. A click in a cell's
            // gap still counts for that cell, since the division uses the full 50-pixel pitch.
            y = YFromViewToOrg(y);

            int row = y / (ItemHeight + ItemGap);
            int col = x / (ItemWidth + ItemGap);
            if (col < 0 || col >= _colsPerRow)
                return -1;
            if (row < 0 || row >= _rows)
                return -1;
            int index = row * _colsPerRow + col;
            if (index >= itemCount)
                return -1;
            return index;
        }

        /// <summary>
        /// Gives the cell's top-left in view coordinates, before DrawItem's 5-pixel inset, or false
        /// with 0,0 for an invalid index. E.g., with 5 columns index 7 is row 1, column 2, so x =
        /// 100 and y = 50 minus the scroll position.
        /// </summary>
        private bool GetItemPosition(int index, out int x, out int y)
        {
            x = 0;
            y = 0;
            if (!IsIndexValid(index))
                return false;
            int row, col;
            FromIndexToRowCol(index, out row, out col);
            return GetItemPosition(row, col, out x, out y);
        }

        private bool GetItemPosition(int row, int col, out int x, out int y)
        {
            x = 0;
            y = 0;
            if (row < 0 || col< 0)
                return false;
            x = col * (ItemWidth + ItemGap);
            y = row * (ItemHeight + ItemGap);

            y = YFromOrgToView(y);
            return true;
        }


        /// <summary>
        /// Content and view y differ only by the scroll offset, so these two methods undo each
        /// other.
        /// </summary>
        private int YFromViewToOrg(int y)
        {
            return y + _curVPosition;
        }
        private int YFromOrgToView(int y)
        {
            return y - _curVPosition;
        }

        /// <summary>
        /// Row-major order: index = row * columns + col, with FromIndexToRowCol as its inverse for
        /// the same _colsPerRow.
        /// </summary>
        private int FromRowColToIndex(int row, int col)
        {
            return row * _colsPerRow + col;
        }

        private void FromIndexToRowCol(int index, out int row, out int col)
        {
            row = index / _colsPerRow;
            col = index % _colsPerRow;
        }

        private bool IsIndexValid(int index)
        {
            if (index < 0)
                return false;
            return index < this.ItemCount;
        }
        private void SetScrollBarPosition(int value)
        {
            // Clamps the value into 0..Maximum, because setting ScrollBar.Value out of range
            // throws ArgumentOutOfRangeException.
            if (value <= 0)
                value = 0;
            if (value >= _vScrollBar.Maximum)
                value = _vScrollBar.Maximum;
            _vScrollBar.Value = value;
        }

        private void FireEvent_CurrentItemChanged()
        {
            if (CurrentItemChanged != null)
            {
                CurrentItemChanged(this, new EventArgs());
            }
        }

        private void FireEvent_AskToDeleteCurrentItem()
        {
            if (AskToDeleteCurrentItem != null)
            {
                AskToDeleteCurrentItem(this, new EventArgs());
            }
        }

        private void FireEvent_AskToEditCurrentItem()
        {
            if (AskToEditCurrentItem != null)
            {
                AskToEditCurrentItem(this, new EventArgs());
            }
        }

        #endregion
    }
}
