/*
 * Shows bulleted-list settings as a grid of fixed-size preview cells on a scrollable panel, with
 * system items first and custom items after them. SetData merges both input lists into _items and
 * records the system IDs, and GetData hands back only the non-system items plus the default ID.
 * UpdateContentSize derives the column and row counts that GetItemPosition and GetItemIndexAt both
 * depend on, so it has to run before the grid is painted or hit-tested. Each toolbar or mouse
 * action changes _items, _currentIndex or _defaultID, then calls RefreshContent to repaint and
 * SetControlStatus to update which buttons are enabled. Editing and deleting are limited to custom
 * items, and move-up stops at the first custom position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// 配置的项目表符列表界面
    /// </summary>
    internal partial class UCConfigBulletedLists : UserControl
    {
        /// <summary>
        /// Items in display order. After SetData every system item precedes the custom ones, which
        /// the index comparisons against _systemIDs.Count in SetControlStatus and the move-up
        /// handler rely on.
        /// </summary>
        private List<BulletedListSettings> _items;
        /// <summary>
        /// IDs of the system items. Whether an item counts as system is decided by membership in
        /// this list, not by its position.
        /// </summary>
        private List<Guid> _systemIDs;
        /// <summary>
        /// ID of the default item. Cells with this ID are drawn with the default flag, and the
        /// set-default menu item is disabled while the selected item already has it.
        /// </summary>
        private Guid _defaultID = Guid.Empty;
        /// <summary>
        /// Row and column counts set by UpdateContentSize. _cols is kept at 1 or more, so the
        /// division and modulo in GetItemPosition always have a nonzero divisor.
        /// </summary>
        private int _rows;
        private int _cols;
        /// <summary>
        /// Cell size, margins and spacing in pixels. Layout, drawing positions and hit-testing all
        /// use these same values.
        /// </summary>
        private int _cellWidth = 45;
        private int _cellHeight = 45;
        private int _marginLeft = 5;
        private int _marginTop = 5;
        private int _marginRight = 5;
        private int _marginBottom = 5;
        private int _spacing = 8;
        /// <summary>
        /// Selected item index, or -1 when nothing is selected.
        /// </summary>
        private int _currentIndex = -1;
        /// <summary>
        /// Index of the cell under the mouse pointer, -1 when the pointer is over no cell. It is
        /// drawn with the same highlight as the selection.
        /// </summary>
        private int _transientIndex = -1;
        /// <summary>
        /// Renders the preview of a single cell.
        /// </summary>
        private BulletedListSampleDrawer _drawer;

        /// <summary>
        /// 当前对象
        /// </summary>
        private BulletedListSettings CurrentData
        {
            get
            {
                int index = _currentIndex;

                // Returns null for -1 and for any index that has fallen outside the list.
                if (!IsIndexValid(index))
                {
                    return null;
                }

                return _items[index];
            }
        }

        /// <summary>
        /// 获取对象数量
        /// </summary>
        private int ItemCount
        {
            get
            {
                return _items.Count;
            }
        }

        /// <summary>
        /// 类的构造函数
        /// </summary>
        public UCConfigBulletedLists()
        {
            // InitializeComponent has to run first, because InitMembers sets properties on the
            // designer-created _toolStrip and panels.
            InitializeComponent();

            InitMembers();
        }

        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitMembers()
        {
            // Both lists start empty, and SetData appends to them.
            _systemIDs = new List<Guid>();
            _items = new List<BulletedListSettings>();

            _drawer = new BulletedListSampleDrawer();

            // 设置工具栏渲染器
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();

            // 设置控件样式
            _pnlContentContainer.HorizontalScroll.Visible = false;
            // Enables double buffering on the panel the grid is painted on, which is repainted
            // whenever the hovered cell changes.
            UtilUI.SetDoubleBuffer(_pnlContent);
        }

        /// <summary>
        /// 设置界面数据
        /// </summary>
        /// <param name="systemLists">系统用表符列表</param>
        /// <param name="customLists">用户自定义表符列表</param>
        /// <param name="defaultID">默认的表符列表 ID</param>
        public void SetData(List<BulletedListSettings> systemLists, List<BulletedListSettings> customLists, Guid defaultID)
        {
            // Stored as given, even when no item carries this ID; the selection below is then -1.
            _defaultID = defaultID;

            // 设置项目数据
            foreach (BulletedListSettings settings in systemLists)
            {
                // Each system item's ID is recorded so later checks treat it as read-only. Items
                // are appended after whatever _items already holds.
                BulletedListSettings.AddCopyToArray(settings, _items);
                _systemIDs.Add(settings.Id);
            }

            // Custom items go after all system items, which produces the system-first order.
            BulletedListSettings.AddCopyToArray(customLists, _items);

            // The initial selection is the default item, or -1 when no item matches.
            _currentIndex = GetIndexByID(_defaultID);
        }

        /// <summary>
        /// 获取界面数据
        /// </summary>
        /// <param name="customLists">用户自定义表符列表</param>
        /// <param name="defaultID">默认的表符列表 ID</param>
        public void GetData(List<BulletedListSettings> customLists, out Guid defaultID)
        {
            // The default ID is returned even when customLists is null, and in that case nothing
            // else is written.
            defaultID = _defaultID;

            if (customLists == null)
            {
                return;
            }

            // The caller's list is emptied first, so it ends up holding exactly the custom items
            // in their current display order.
            customLists.Clear();

            // 获取用户自定义项目数据
            foreach (var item in _items)
            {
                if (!IsSystemItem(item))
                {
                    BulletedListSettings.AddCopyToArray(item, customLists);
                }
            }
        }

        /// <summary>
        /// 设置控件状态
        /// </summary>
        private void SetControlStatus()
        {
            // Both checks tolerate -1, so the buttons are simply disabled when nothing is
            // selected.
            bool isSystemItem = IsSystemItem(_currentIndex);
            bool isIndexValid = IsIndexValid(_currentIndex);
            int systemItemCount = _systemIDs.Count;

            _btnEdit.Enabled = isIndexValid && (!isSystemItem);
            _btnDelete.Enabled = isIndexValid && (!isSystemItem);
            _btnSetDefault.Enabled = isIndexValid;
            // Move-up needs a custom item directly above. With 3 system items at indices 0–2,
            // index 3 cannot move up and index 4 can.
            _btnMoveUp.Enabled = isIndexValid && (!isSystemItem) && _currentIndex > systemItemCount;
            // Move-down needs a following item. With 3 system items and 6 items in total, indices
            // 3 and 4 qualify and index 5 does not.
            _btnMoveDown.Enabled = isIndexValid && (!isSystemItem) && _currentIndex >= systemItemCount && _currentIndex < ItemCount - 1;

            // The && short-circuits before _items is indexed, so a -1 selection never reaches the
            // indexer.
            _menuItemSetDefault.Enabled = isIndexValid && _items[_currentIndex].Id != _defaultID;
        }

        /// <summary>
        /// 刷新预览内容区域的大小
        /// </summary>
        private void UpdateContentPanelSize()
        {
            // Leaves room for the container's vertical scroll bar.
            _pnlContent.Width = _pnlContentContainer.Width - SystemInformation.VerticalScrollBarWidth;
            // The height follows the item count, so an added or cloned item can be scrolled to.
            UpdateContentSize();
        }

        /// <summary>
        /// 指定指定位置的项目是否是系统项目
        /// </summary>
        /// <param name="index">位置</param>
        /// <returns>true 是</returns>
        private bool IsSystemItem(int index)
        {
            // An out-of-range index counts as neither system nor custom, so both this method and
            // IsCustomItem return false for it.
            if (IsIndexValid(index)) return IsSystemID(_items[index].Id);
            return false;
        }

        /// <summary>
        /// 指定指定位置的项目是否是用户自定义项目
        /// </summary>
        /// <param name="index">位置</param>
        /// <returns>true 是</returns>
        private bool IsCustomItem(int index)
        {
            if (IsIndexValid(index)) return !IsSystemID(_items[index].Id);
            return false;
        }

        /// <summary>
        /// 判断指定的项目是否是系统项目
        /// </summary>
        /// <param name="data">项目</param>
        /// <returns>true 是</returns>
        private bool IsSystemItem(BulletedListSettings data)
        {
            if (data != null) return IsSystemID(data.Id);
            return false;
        }

        /// <summary>
        /// 判断指定的 ID 是否是系统项目的 ID
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>true 是</returns>
        private bool IsSystemID(Guid id)
        {
            // Linear search through the recorded system IDs.
            return _systemIDs.IndexOf(id) >= 0;
        }

        /// <summary>
        /// 尝试选择指定的项目, 项目不存在就选择最后一项
        /// </summary>
        /// <param name="index">要选择的项目索引</param>
        private void TrySelectIndex(int index)
        {
            // Falls back to the last item. With 5 items, deleting index 4 leaves 4 items and moves
            // the selection to 3. An empty list gives -1.
            if (IsIndexValid(index))
            {
                _currentIndex = index;
            }
            else
            {
                _currentIndex = ItemCount - 1;
            }
        }

        /// <summary>
        /// 刷新内容区域的大小
        /// </summary>
        private void UpdateContentSize()
        {
            // Usable width excludes both side margins and a scroll bar's width.
            int controlWidth = this.Width - _marginLeft - _marginRight - SystemInformation.VerticalScrollBarWidth;
            // n cells fit when n*cell + (n-1)*spacing <= width, which gives n =
            // (width+spacing)/(cell+spacing). For example, width 200 gives (200+8)/(45+8) = 3
            // columns.
            _cols = (controlWidth + _spacing) / (_cellWidth + _spacing);

            // A very narrow control would otherwise get 0 columns.
            if (_cols < 1) _cols = 1;

            // Ceiling division: 7 items in 3 columns need (7+2)/3 = 3 rows.
            _rows = (this.ItemCount + _cols - 1) / _cols;

            // The last row has no trailing spacing, so one spacing is subtracted. For 3 rows:
            // 5+5+3*53-8 = 161 pixels.
            int height = _marginTop + _marginBottom + _rows * (_cellHeight + _spacing) - _spacing;

            _pnlContent.Height = height;
        }

        /// <summary>
        /// 检查指定的项目索引是否有效
        /// </summary>
        /// <param name="index">项目索引</param>
        /// <returns>true 有效</returns>
        private bool IsIndexValid(int index)
        {
            if (index < 0) return false;
            return index < _items.Count;
        }

        /// <summary>
        /// 刷新内容
        /// </summary>
        private void RefreshContent()
        {
            // Only marks the panel as invalid; the drawing itself happens in the Paint handler.
            _pnlContent.Invalidate();
        }

        /// <summary>
        /// 绘制预览内容
        /// </summary>
        /// <param name="g">绘图区域</param>
        /// <param name="r">绘制区域</param>
        private void DrawContent(Graphics g, Rectangle r)
        {
            int itemCount = ItemCount;

            bool isCurrentItem = false;
            bool isTransientItem = false;
            bool isSystemItem = false;

            // Every item is drawn on each paint, in index order, each at the cell its index maps
            // to.
            for (int i = 0; i < itemCount; i++)
            {
                isCurrentItem = i == _currentIndex;
                isTransientItem = i == _transientIndex;
                isSystemItem = IsSystemItem(i);
                // The default flag is decided per item by comparing IDs.
                bool isDefaultItem = _items[i].Id == _defaultID;

                int x, y;
                GetItemPosition(i, out x, out y);

                DrawItem(g, x, y, _items[i], isDefaultItem, isSystemItem, isCurrentItem, isTransientItem);
            }
        }

        /// <summary>
        /// 绘制项目
        /// </summary>
        /// <param name="g">绘图区域</param>
        /// <param name="x">X 坐标</param>
        /// <param name="y">Y 坐标</param>
        /// <param name="data">项目</param>
        /// <param name="isDefaultItem">是否是默认的项目</param>
        /// <param name="isSystemItem">是否是系统项目</param>
        /// <param name="isCurrentItem">当前项目</param>
        /// <param name="isTransientItem">临时项目</param>
        private void DrawItem(Graphics g, int x, int y, BulletedListSettings data, bool isDefaultItem, bool isSystemItem = false, bool isCurrentItem = false, bool isTransientItem = false)
        {
            Rectangle cellRect = new Rectangle(x, y, _cellWidth, _cellHeight);

            // Hover and selection share one highlight look and are passed to the drawer as a
            // single flag.
            bool isHighlight = isCurrentItem || isTransientItem;

            _drawer.Draw(g, cellRect, data, isHighlight, isDefaultItem, isSystemItem);
        }

        /// <summary>
        /// 获取指定坐标处的项目索引
        /// </summary>
        /// <param name="x">X 坐标</param>
        /// <param name="y">Y 坐标</param>
        /// <returns>项目索引, -1 表示不是项目内部</returns>
        private int GetItemIndexAt(int x, int y)
        {
            // The hit areas are shifted half a spacing up and left, so each cell owns half of the
            // gap on each side. With spacing 8, left = 1: x = 50 gives 49/53 = column 0, and x =
            // 54 gives 53/53 = column 1.
            int halfSpace = _spacing / 2;
            int left = _marginLeft - halfSpace;
            int top = _marginTop - halfSpace;

            int row = (y - top) / (_cellHeight + _spacing);
            int col = (x - left) / (_cellWidth + _spacing);

            // Points to the right of the last column are rejected, even where the panel is wider
            // than the grid.
            if (row < 0 || col < 0 || col >= _cols) return -1;

            int index = row * _cols + col;
            // Points in the empty part of a partial last row, or below the last row, produce an
            // index past the list and give -1.
            if (!IsIndexValid(index)) return -1;

            return index;
        }

        /// <summary>
        /// 获取指定项目的绘制位置
        /// </summary>
        /// <param name="index">项目索引</param>
        /// <param name="x">绘制项目的 X 坐标</param>
        /// <param name="y">绘制项目的 Y 坐标</param>
        private void GetItemPosition(int index, out int x, out int y)
        {
            // Mirrors GetItemIndexAt. Index 4 with 3 columns is row 1, column 1, which gives x =
            // 5+53 = 58 and y = 58.
            int row = index / _cols;
            int col = index % _cols;

            x = _marginLeft + col * (_cellWidth + _spacing);
            y = _marginTop + row * (_cellHeight + _spacing);
        }

        /// <summary>
        /// 尝试获取指定 ID 对应的项目索引
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>项目索引, -1 表示没有找到</returns>
        private int GetIndexByID(Guid id)
        {
            int itemCount = ItemCount;
            int index = -1;
            // Returns the first match, or -1 when no item has the ID.
            for (int i = 0; i < itemCount; i++)
            {
                if (_items[i].Id == id)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// 检查默认的项目
        /// </summary>
        /// <remarks>
        /// 如果默认的项目不存在, 就利用第一个项目作为默认的项目
        /// </remarks>
        private void CheckDefaultItem()
        {
            // When the default item is gone, for example after a delete, the first item becomes
            // the default; this is a system item whenever any system items were loaded.
            int defaultIndex = GetIndexByID(_defaultID);

            if (!IsIndexValid(defaultIndex))
            {
                _defaultID = _items[0].Id;
            }
        }

        /// <summary>
        /// 编辑当前的表符列表
        /// </summary>
        /// <returns>true 编辑成功</returns>
        /// <remarks>
        /// 只允许编辑用户自定义项目, 系统项目不允许编辑.
        /// </remarks>
        private bool EditCurrentItem()
        {
            BulletedListSettings data = this.CurrentData;

            // Only a selected custom item opens the dialog; no selection or a system item returns
            // false.
            if (data == null || this.IsSystemItem(data)) return false;

            // The dialog starts from the current item, and on OK GetData writes the results back
            // into that same object.
            using (FormEditBulletedList f = new FormEditBulletedList(null, false))
            {
                // The symbol code display format is a setting on SystemEnv. The dialog shows it
                // and writes any change back there.
                SystemEnv systemEnv = SystemEnv.GetInstance();
                f.SetData(data, systemEnv.TextLists.SymbolCharCodeDisplayFormat);

                if (f.ShowDialog() == DialogResult.OK)
                {
                    NumeralSystem symbolCharCodeDisplayFormat = default(NumeralSystem);
                    f.GetData(data, out symbolCharCodeDisplayFormat);

                    systemEnv.TextLists.SymbolCharCodeDisplayFormat = symbolCharCodeDisplayFormat;

                    RefreshContent();
                }
            }

            // Returns true whenever the dialog was shown, whether it was confirmed or cancelled.
            return true;
        }

        /// <summary>
        /// 处理控件加载事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void UCConfigBulletedLists_Load(object sender, EventArgs e)
        {
            try
            {
                // Layout has to be computed before the first paint, because cell positions depend
                // on _cols.
                UpdateContentSize();
                RefreshContent();

                SetControlStatus();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理控件尺寸变化事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void UCConfigBulletedLists_Resize(object sender, EventArgs e)
        {
            try
            {
                // A width change can change the column count, so rows and panel height are
                // recomputed before repainting.
                UpdateContentSize();
                RefreshContent();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理编辑按钮点击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void _btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // A repaint follows only when the editor was shown for a custom item.
                if (EditCurrentItem())
                {
                    RefreshContent();

                    SetControlStatus();
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理新建按钮点击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // 创建一个新的项目
                BulletedListSettings newItem = new BulletedListSettings();

                // 插入项目
                _items.Add(newItem);

                // The new item is appended at the end and the selection stays where it was.
                UpdateContentPanelSize();
                RefreshContent();

                SetControlStatus();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理删除按钮点击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only custom items are removed; a system or missing selection does nothing.
                if (IsIndexValid(_currentIndex) && this.IsCustomItem(_currentIndex))
                {
                    _items.RemoveAt(_currentIndex);

                    // The same index now holds the item that followed the deleted one.
                    // TrySelectIndex keeps it, or moves to the new last item if the deleted item
                    // was last.
                    TrySelectIndex(_currentIndex);

                    // Needed when the deleted item was the default.
                    CheckDefaultItem();

                    UpdateContentPanelSize();
                    RefreshContent();

                    SetControlStatus();
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理复制按钮点击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void _btnClone_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsIndexValid(_currentIndex))
                {
                    // 克隆项目
                    BulletedListSettings data = new BulletedListSettings();
                    // Copies every setting of the selected item, system or custom, into the new
                    // object.
                    data.CopyFrom(_items[_currentIndex]);

                    // 为了让新创建的项目和以前的不相同, 需要特别处理ID属性
                    data.Id = Guid.NewGuid();

                    // 插入项目
                    _items.Add(data);
                    // The clone is appended at the end and becomes the selection.
                    _currentIndex = ItemCount - 1;

                    UpdateContentPanelSize();
                    RefreshContent();

                    SetControlStatus();
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理设置为默认按钮点击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void _btnSetDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsIndexValid(_currentIndex))
                {
                    // Any valid item can become the default, system items included.
                    _defaultID = _items[_currentIndex].Id;

                    RefreshContent();

                    SetControlStatus();
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理上移按钮点击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Indices below this count hold the system items, so move-up stops at the first
                // custom position.
                int systemItemCount = _systemIDs.Count;

                if (IsIndexValid(_currentIndex) && _currentIndex > systemItemCount)
                {
                    // After the swap the selection follows the moved item.
                    UtilArray.SwapItems(_items, _currentIndex, _currentIndex - 1);

                    _currentIndex--;

                    RefreshContent();

                    SetControlStatus();
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理下移按钮点击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 EventArgs</param>
        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the selected item one position later and keeps it selected.
                if (IsIndexValid(_currentIndex) && _currentIndex < ItemCount - 1)
                {
                    UtilArray.SwapItems(_items, _currentIndex, _currentIndex + 1);

                    _currentIndex++;

                    RefreshContent();

                    SetControlStatus();
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理绘制事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 PaintEventArgs</param>
        private void _pnlContent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                this.DrawContent(e.Graphics, e.ClipRectangle);
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理鼠标移动事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 MouseEventArgs</param>
        private void _pnlContent_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Repaints only when the hovered cell changes, not on every mouse move.
                int index = GetItemIndexAt(e.X, e.Y);

                if (index != _transientIndex)
                {
                    _transientIndex = index;
                    RefreshContent();
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理鼠标单击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 MouseEventArgs</param>
        private void _pnlContent_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int index = GetItemIndexAt(e.X, e.Y);
                // Clicks outside every cell leave the selection unchanged.
                if (index >= 0)
                {
                    if (index != _currentIndex)
                    {
                        _currentIndex = index;
                    }

                    RefreshContent();

                    // Runs before the context menu opens, so the set-default item's enabled state
                    // matches the clicked cell.
                    SetControlStatus();

                    // 显示右键菜单
                    if (e.Button == MouseButtons.Right)
                    {
                        _contextMenuStrip.Show(_pnlContent, new Point(e.X, e.Y));
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理鼠标双击事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 MouseEventArgs</param>
        private void _pnlContent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                int index = GetItemIndexAt(e.X, e.Y);
                if (index >= 0)
                {
                    // Edits the current item rather than the double-clicked index. The single
                    // click of the same gesture has already selected that cell.
                    if (EditCurrentItem())
                    {
                        RefreshContent();

                        SetControlStatus();
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// 处理系统表符图标的绘制事件
        /// </summary>
        /// <param name="sender">发生事件的对象</param>
        /// <param name="e">包含事件数据的 PaintEventArgs</param>
        private void _picBoxSystem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle r = e.ClipRectangle;
                // The frame is drawn 3 pixels inside the clip rectangle on each side, in the
                // system item color.
                r.Inflate(-3, -3);
                UtilDrawing.DrawRectangleFrame(e.Graphics, r, Constants.SystemBulletItemColor);
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }
    }
}
