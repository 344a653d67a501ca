/*
 * A scrollable list control that draws each item of an IListItemsDisplayer in one column and lets
 * the user hover over, arrow-key to and click one of them. Items sit at content y = index ×
 * (ItemHeight + ItemGap). The scroll bar value, copied into _curVPosition, is subtracted from that
 * to get view coordinates, and painting, hit-testing and scroll-into-view all share this mapping
 * through GetItemPosition and GetItemIndex. Hovering or the arrow keys change only the transient
 * index and raise TransientDataChanged. A click or Return commits the choice and raises
 * DataChanged, or AskForClose when the choice equals the index set on entry. _rows stays 0 until
 * UpdateUI or PreferedHeight runs CalcDemisions, so Init must be followed by one of them before
 * anything is painted or hit-tested.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// 这个控件，用于以顺序显示元素，然后可以选中其中一个
    /// </summary>
    public partial class UCListItemPicker : UserControl
    {
        #region const

        /// <summary>
        /// Defaults for the item box size and the spacing between items; each row takes ItemHeight
        /// + ItemGap pixels, which is 30 with these values.
        /// </summary>
        const int DefaultItemWidth = 120;
        const int DefaultItemHeight = 25;
        const int DefaultItemGap = 5;

        #endregion

        int _itemWidth = DefaultItemWidth;
        /// <summary>
        /// 宽度
        /// </summary>
        public int ItemWidth
        {
            get { return _itemWidth; }
            set
            {
                _itemWidth = value;
                if (_itemWidth < 1)
                {
                    _itemWidth = 1;
                }
            }
        }

        /// <summary>
        /// Clamped to at least 1. Together with ItemGap being clamped to at least 0, this keeps the
        /// row stride ItemHeight + ItemGap at 1 or more, and that stride is the divisor in
        /// GetItemIndex.
        /// </summary>
        int _itemHeight = DefaultItemHeight;
        /// <summary>
        /// 高度
        /// </summary>
        public int ItemHeight
        {
            get { return _itemHeight; }
            set
            {
                _itemHeight = value;
                if (_itemHeight < 1)
                {
                    _itemHeight = 1;
                }
            }
        }

        /// <summary>
        /// Half of the gap, by integer division, is placed before each item when it is drawn and
        /// the rest falls after it, so a gap of 5 puts 2 pixels above the item and 3 below.
        /// </summary>
        int _itemGap = DefaultItemGap;
        /// <summary>
        /// item之间的间隔
        /// </summary>
        public int ItemGap
        {
            get { return _itemGap; }
            set
            {
                _itemGap = value;
                if (_itemGap < 0)
                {
                    _itemGap = 0;
                }
            }
        }

        /// <summary>
        /// 共有多少项可供选择
        /// </summary>
        public int ItemCount
        {
            // Zero until Init has supplied data.
            get
            {
                if (_data != null)
                {
                    return _data.Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// Number of rows laid out. Only CalcDemisions sets it, to ItemCount, so it stays 0 (and
        /// Paint draws nothing, GetItemIndex finds nothing) until UpdateUI or PreferedHeight has
        /// run.
        /// </summary>
        int _rows;

        /// <summary>
        /// Full content height in pixels, rows × (ItemHeight + ItemGap); for example 8 items at 25
        /// + 5 give 240.
        /// </summary>
        int _totalHeight;

        /// <summary>
        /// Copy of the scroll bar value, meaning the content y that appears at the top of the view;
        /// the Y conversion helpers add or subtract it.
        /// </summary>
        int _curVPosition;

        /// <summary>
        /// Supplies the item count, index validation, the preferred item width and the drawing of
        /// each item.
        /// </summary>
        IListItemsDisplayer _data;

        #region 数据、状态等

        //暂时选择的项索引
        int _transientSelectedItemIndex = -1;
        /// <summary>
        /// 暂时选择的项索引
        /// </summary>
        public int TransientSelectedIndex
        {
            // The hovered or arrow-key index. It is drawn highlighted and may differ from
            // CurrentSelectedIndex until a click or Return commits it.
            get { return _transientSelectedItemIndex; }
        }

        /// <summary>
        /// 进入之前，就选择了的项索引
        /// </summary>
        int _orgSelectedItemIndex = -1;

        /// <summary>
        /// 当前选择起的项索引
        /// </summary>
        int _curSelectedItemIndex = -1;
        /// <summary>
        /// 当前选择起的Item索引
        /// </summary>
        public int CurrentSelectedIndex
        {
            get { return _curSelectedItemIndex; }
            set
            {
                // Setting from outside puts all three indexes on the same value, which makes it
                // the baseline that SetCurrentSelectedItem compares against: picking it again asks
                // to close instead of raising DataChanged.
                _orgSelectedItemIndex = value;
                _transientSelectedItemIndex = value;
                _curSelectedItemIndex = value;

                // Invalidate is skipped before the window handle exists, so the index can be
                // preset before the control is shown.
                if (IsHandleCreated)
                {
                    Invalidate();
                }
            }
        }

        int _maxHeight = 100;
        /// <summary>
        /// 控件最大高度
        /// </summary>
        public int MaxHeight
        {
            get { return _maxHeight; }
            set
            {
                _maxHeight = value;
                if (_maxHeight < 0)
                {
                    _maxHeight = 0;
                }
            }
        }
        /// <summary>
        /// 控件预设宽度
        /// </summary>
        public int PreferedWidth
        {
            get
            {
                // The preferred item width plus two gaps plus the scroll bar width, e.g. 120 + 10
                // + 17 = 147. It reads _data directly, so Init must have been called first.
                return
                   _data.PreferedItemWidth +
                    ItemGap * 2 +
                    _vScrollBar.Width;
            }
        }

        /// <summary>
        /// 控件预设高度
        /// </summary>
        public int PreferedHeight
        {
            get
            {
                // With no data or no items the preferred height is 0.
                if (ItemCount < 1)
                {
                    return 0;
                }

                // Reading this property recomputes the layout, so it also refreshes _rows and
                // _totalHeight.
                CalcDemisions();

                // The result is capped at MaxHeight: 3 rows of 30 give 90, while 5 rows give 150,
                // which becomes 100 with the default cap.
                if (_totalHeight >= _maxHeight)
                {
                    return _maxHeight;
                }

                return _totalHeight;
            }
        }

        #endregion

        #region 更新显示

        public UCListItemPicker()
        {
            InitializeComponent();

            InitMembers();
        }

        void InitMembers()
        {
            // Scroll values are in pixels, so the scroll bar arrows move the view one pixel at a
            // time.
            _vScrollBar.SmallChange = 1;
        }

        #region API

        public event EventHandler DataChanged;
        public event EventHandler TransientDataChanged;

        /// <summary>
        /// Only stores the data source. The layout is not recomputed here, so UpdateUI has to
        /// follow before items are painted or hit-tested.
        /// </summary>
        public void Init(IListItemsDisplayer data)
        {
            _data = data;
        }

        /// <summary>
        /// Call this after Init and after a resize or data change. It recomputes the layout, then
        /// shows the scroll bar only when the content is taller than the control.
        /// </summary>
        public void UpdateUI()
        {
            CalcDemisions();

            bool isVScrollBarvisible = false;

            //垂直滚动条
            if (_totalHeight - Height > 0)
            {
                isVScrollBarvisible = true;
                //垂直滚动条
                _vScrollBar.Visible = isVScrollBarvisible;
                _vScrollBar.Minimum = 0;
                // The range covers the full content height, with one page equal to the control
                // height. A WinForms scroll bar lets the user reach at most Maximum − LargeChange
                // + 1, so 240 pixels of content in a 182-pixel control can be scrolled to 59.
                _vScrollBar.Maximum = _totalHeight;
                _vScrollBar.LargeChange = Height;
            }
            else
            {
                _vScrollBar.Visible = false;
                // Resetting the value raises ValueChanged when it was non-zero. That clears
                // _curVPosition and repaints, so the content is not left scrolled away.
                _vScrollBar.Value = 0;
            }
        }

        #endregion

        /// <summary>
        /// WinForms otherwise treats the arrow keys, Return and Escape as navigation or dialog
        /// keys; reporting them as input keys lets them reach UCItemPicker_KeyDown.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Return:
                case Keys.Escape:
                    {
                        return true;
                    }
            }

            return base.IsInputKey(keyData);
        }

        private void _vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                _curVPosition = _vScrollBar.Value;

                // Repaint with the new offset; every item position is derived from _curVPosition
                // at paint time.
                Invalidate();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void UCItemPicker_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int itemCount = ItemCount;
                //显示有效范围内的项
                for (int index = 0; index < _rows; index++)
                {
                    //项的位置
                    int x;
                    int y;
                    // Rows whose bottom edge is at or above 0 lie above the view and are skipped.
                    // The first row whose top reaches the control height ends the loop, because
                    // every later row lies lower still.
                    GetItemPosition(
                        index,
                        out x,
                        out y);

                    //如果这一项是看起来在有效范围内的话
                    if (y + ItemHeight + ItemGap > 0)
                    {
                        //如果这一项确实是超出有效范围就退出
                        if (y >= Height)
                        {
                            break;
                        }

                        var outerIndex = index;

                        //绘制这一项
                        DrawItem(
                            e.Graphics,
                            outerIndex,
                            x,
                            y);
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors during painting are only logged, whereas the input handlers report theirs
                // with ShowError.
                LogHelper.LogError(exc);
            }
        }

        /// <summary>
        /// Hovering updates only the transient highlight. A pointer over the empty space below the
        /// last row yields −1, which clears the highlight.
        /// </summary>
        private void UCItemPicker_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //鼠标位置对应到的Item
                int index = GetItemIndex(
                    e.X,
                    e.Y);

                //无论是否有效，都要刷新一下，以免出现残影
                SetTransientSelectedItem(index);
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }
        /// <summary>
        /// A click commits whatever lies under the pointer, including −1 for empty space;
        /// SetCurrentSelectedItem decides which event that raises.
        /// </summary>
        private void UCItemPicker_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                //鼠标点击位置对应的Item
                int index = GetItemIndex(
                    e.X,
                    e.Y);

                //用户"最后"选择的Item
                SetCurrentSelectedItem(index);
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }
        private void UCItemPicker_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                bool isIndexShift = false;

                // Keys navigate from the transient index. While it is −1 (nothing hovered and no
                // preset selection), every key, Escape included, is ignored.
                int index = _transientSelectedItemIndex;

                if (index < 0)
                {
                    return;
                }

                //有可能按键移动导致index无效，但是不报空，这样，
                //至少可以产生绘制效果
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        {
                            index--;

                            isIndexShift = true;

                            break;
                        }
                    case Keys.Down:
                        {
                            index++;

                            isIndexShift = true;

                            break;
                        }
                    // Return commits the highlighted item exactly as a click would.
                    case Keys.Return:
                        {
                            //从键盘操作而言，这种效果等同于使用鼠标双击
                            SetCurrentSelectedItem(index);
                            break;
                        }
                    case Keys.Escape:
                        {
                            //退出，也就是什么都不用作
                            FireEvent_AskForClose();
                            break;
                        }
                }


                // Up and Down take effect only when the data source accepts the new index, so Up
                // on item 0 or Down on the last item leaves the highlight where it is. Otherwise
                // the new item is highlighted and scrolled into view.
                if (isIndexShift && _data != null)
                {
                    if (_data.IsIndexValid(index))
                    {
                        SetTransientSelectedItem(index);
                        PutItemInView(index);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }


        #region 操作值

        #region 组合操作

        /// <summary>
        /// 实际方法
        /// </summary>
        /// <param name="index"></param>
        private void SetTransientSelectedItem(int index)
        {
            // Nothing happens when the index is unchanged, so mouse moves within one item neither
            // repaint nor raise TransientDataChanged again.
            if (index != _transientSelectedItemIndex)
            {
                _transientSelectedItemIndex = index;

                Invalidate();

                FireEvent_TransientDataChanged();
            }
        }

        /// <summary>
        /// 实际方法
        /// </summary>
        /// <param name="index"></param>
        private void SetCurrentSelectedItem(int index)
        {
            // Both indexes are updated before any event is raised, so handlers read the committed
            // value from CurrentSelectedIndex and TransientSelectedIndex.
            _curSelectedItemIndex = index;
            _transientSelectedItemIndex = index;

            // Choosing the entry selection again means nothing changed, so the picker asks to
            // close. This includes clicking empty space when no index was preset, since both are
            // −1. Any other choice raises DataChanged. _orgSelectedItemIndex is not updated here.
            if (_curSelectedItemIndex == _orgSelectedItemIndex)
            {
                FireEvent_AskForClose();
            }
            else
            {
                FireEvent_DataChanged();
            }
        }

        /// <summary>
        /// 绘制一项
        /// </summary>
        /// <param name="g"></param>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void DrawItem(
            Graphics g,
            int index,
            int x,
            int y)
        {
            //为元素之间画上点间隔
            int gapHalf = ItemGap / 2;
            // The highlight follows the transient index, so hovering shows the would-be selection
            // rather than the committed one.
            bool isSelected = (index == _transientSelectedItemIndex);
            x += gapHalf;
            y += gapHalf;

            Rectangle r = new Rectangle(
                x,
                y,
                ItemWidth,
                ItemHeight);

            _data.DrawItem(g, index, r, isSelected);
        }

        #region 计算坐标和尺寸

        void CalcDemisions()
        {
            // Every item gets its own row, because the layout is a single column.
            _rows = ItemCount;

            _totalHeight = _rows * (ItemHeight + ItemGap);
        }

        /// <summary>
        /// 将某一Item显示出来
        /// </summary>
        /// <param name="index"></param>
        void PutItemInView(int index)
        {
            // Negative indexes are ignored.
            if (index >= 0)
            {
                //改项的矩形框于Y方向上的位置
                int x;
                int totalY;
                GetItemPosition(
                    index,
                    out x,
                    out totalY);

                //视图顶部已经到达该项的上方了
                if (totalY <= 0)
                {
                    //需要往上移动
                    int toMoveUp = YFromViewToOrg(totalY);
                    // The item is at or above the top of the view, so the scroll value becomes the
                    // item's content y, which puts its top at the view top. Item 4 has content y
                    // 120; with the view at 150 it sits at −30, and 150 − 30 = 120.
                    SetScrollBarPosition(toMoveUp);
                }
                else if (
                    (totalY + ItemHeight + ItemGap) > Height
                    )
                {
                    //需要往下移动

                    //移动 =  坐标 + 高度 - 屏幕高度
                    int needMove = totalY + ItemHeight + ItemGap - Height;
                    // The item's bottom, gap included, passes the view bottom, so the view scrolls
                    // by the overshoot to line that bottom up with the view bottom. Item 6 at
                    // content y 180, with the view at 0 and Height 182, overshoots by 180 + 30 −
                    // 182 = 28, so the value becomes 28.
                    int toMoveDown = YFromViewToOrg(needMove);
                    SetScrollBarPosition(toMoveDown);
                }
            }
        }

        /// <summary>
        /// 视图坐标，获取物体索引
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        int GetItemIndex(int x, int y)
        {
            // Returns −1 when there is no data, for points above the content and for points below
            // the last row.
            if (_data == null)
            {
                return -1;
            }

            //视图坐标 --> 原始坐标
            y = YFromViewToOrg(y);

            // Integer division maps every y in a row's slot, gap included, to that row: with a
            // stride of 30, y 0–29 is row 0 and y 95 is row 3.
            int index = y / (ItemHeight + ItemGap);

            if (index < 0)
            {
                return -1;
            }
            if (index >= _rows)
            {
                return -1;
            }

            int ret = index;

            if (ret >= ItemCount)
            {
                return -1;
            }

            return ret;
        }

        /// <summary>
        /// 获取物体在视图中的坐标
        /// </summary>
        bool GetItemPosition(
            int index,
            out int x,
            out int y)
        {
            // Both outputs stay 0 when the index is rejected, and the method then returns false.
            x = 0;
            y = 0;
            if (_data == null)
            {
                return false;
            }

            // Validity is decided by the data source, not by _rows.
            if (!_data.IsIndexValid(index))
            {
                return false;
            }

            x = 0;
            // x is always 0 because the items are stacked in a single column.
            y = index * (ItemHeight + ItemGap);


            //转到视图坐标
            y = YFromOrgToView(y);

            return true;
        }


        /// <summary>
        /// 视图坐标到原始坐标
        /// </summary>
        int YFromViewToOrg(int y)
        {
            // View y plus the scroll offset gives content y; YFromOrgToView undoes this.
            return y + _curVPosition;
        }
        /// <summary>
        /// 原始坐标，到视图坐标
        /// </summary>
        int YFromOrgToView(int y)
        {
            return y - _curVPosition;
        }

        /// <summary>
        /// 配置垂直滚动条的位置
        /// </summary>
        void SetScrollBarPosition(int value)
        {
            // 滚动方案：绝对设置值
            if (value <= 0)
            {
                // The target is clamped to 0..Maximum, because a ScrollBar throws
                // ArgumentOutOfRangeException for a Value outside its range.
                value = 0;
            }
            if (value >= _vScrollBar.Maximum)
            {
                value = _vScrollBar.Maximum;
            }
            _vScrollBar.Value = value;
        }

        #endregion

        #endregion

        #region 事件

        void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());          
            }
        }

        void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }


        #endregion

        #endregion

        #endregion

        #region 关闭窗口

        /// <summary>
        /// Raised on Escape and when the committed choice equals the entry selection; the arguments
        /// always carry DialogResult.Cancel.
        /// </summary>
        public event AskToCloseEventHandler AskForClose;

        void FireEvent_AskForClose()
        {
            if (AskForClose != null)
            {
                AskForClose(this, new AskToCloseEventArgs(DialogResult.Cancel));
            }
        }

        #endregion
    }
}
