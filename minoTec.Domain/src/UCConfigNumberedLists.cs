/*
 * Shows numbered-list styles as a grid of fixed-size cells on a scrollable panel and lets the user
 * select, add, clone, edit, delete, reorder and choose a default, returning only the custom items.
 * SetData appends the system items first and then the custom ones to _items, recording the system
 * IDs; _currentIndex indexes into _items and drives drawing and button states. UpdateContentSize
 * derives the column count from the control width, and GetItemPosition and GetItemIndexAt use the
 * same cell pitch to map between an index and pixel coordinates. SetData neither lays out nor
 * repaints, so the grid reflects new items only after Load, Resize or a later action. Every event
 * handler passes any exception to LogHelper.ShowError instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// System items sit at the front of _items, and custom items cannot move in front of them,
    /// because the move buttons are disabled there.
    /// </summary>
    internal class UCConfigNumberedLists : UserControl
    {
        /// <summary>
        /// Every item in grid order; an item's position here is its cell position, reading row by
        /// row.
        /// </summary>
        private List<NumberedListSettings> _items;
        /// <summary>
        /// Membership in this list alone decides whether an item counts as system (read-only) or
        /// custom.
        /// </summary>
        private List<Guid> _systemIDs;
        /// <summary>
        /// Stays Guid.Empty until SetData supplies the default item's ID.
        /// </summary>
        private Guid _defaultID = Guid.Empty;

        /// <summary>
        /// _cols starts at 0 and GetItemPosition divides by it, so UpdateContentSize must run
        /// before any item is painted; Load does this first.
        /// </summary>
        private int _rows;
        private int _cols;
        /// <summary>
        /// Cell size, margins and spacing are in pixels and fix the grid pitch at 45 + 8 = 53 in
        /// both directions.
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
        /// Index of the item under the mouse pointer, set by MouseMove; -1 when the pointer is over
        /// no item.
        /// </summary>
        private int _transientIndex = -1;

        /// <summary>
        /// Draws the sample picture of one item inside its cell.
        /// </summary>
        private NumberedListSampleDrawer _drawer;
        /// <summary>
        /// Overlaid on the cell of the default item.
        /// </summary>
        private Bitmap _defaultItemIcon;

        public UCConfigNumberedLists()
        {
            // InitializeComponent must come first because InitMembers configures the tool strip
            // and panels it creates.
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// 初始化成员
        /// </summary>
        private void InitMembers()
        {
            _systemIDs = new List<Guid>();
            _items = new List<NumberedListSettings>();
            _drawer = new NumberedListSampleDrawer();

            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            // Only vertical scrolling is wanted; UpdateContentPanelSize narrows the content panel
            // so it never needs a horizontal scrollbar.
            _pnlContentContainer.HorizontalScroll.Visible = false;

            _defaultItemIcon = Properties.Resources.star_yellow;

            // Double buffering keeps the frequent repaints triggered by mouse movement from
            // flickering.
            UtilUI.SetDoubleBuffer(_pnlContent);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetData(List<NumberedListSettings> systemLists, List<NumberedListSettings> customLists, Guid defaultID)
        {
            _defaultID = defaultID;

            // 拷贝系统列表
            foreach (NumberedListSettings item in systemLists)
            {
                // System items are appended before the custom ones and their IDs are recorded,
                // which puts them in the leading positions.
                NumberedListSettings.AddCopyToArray(item, _items);
                _systemIDs.Add(item.Id);
            }

            // 拷贝自定义列表
            NumberedListSettings.AddCopyToArray(customLists, _items);

            // The default item starts out selected; if defaultID matches no item, this yields -1
            // and nothing is selected.
            _currentIndex = GetIndexByID(_defaultID);
        }

        /// <summary>
        /// 获取待保存的数据
        /// </summary>
        public void GetData(List<NumberedListSettings> customLists, out Guid defaultID)
        {
            // The default ID is returned even when customLists is null.
            defaultID = _defaultID;

            if (customLists == null)
                return;

            // 拷贝自定义编号列表
            customLists.Clear();

            // Walks _items in display order, so customLists receives the custom items in the
            // user's arrangement, skipping system ones.
            foreach (NumberedListSettings item in _items)
            {
                if (IsSystemItem(item))
                    continue;

                NumberedListSettings.AddCopyToArray(item, customLists);
            }
        }

        /// <summary>
        /// 设置控件状态
        /// </summary>
        private void SetControlStatus()
        {
            bool isSystemItem = IsSystemItem(_currentIndex);
            bool isIndexValid = IsIndexValid(_currentIndex);
            int systemCount = _systemIDs.Count;

            // Edit and delete require a selected custom item, while set-default works for any
            // selected item.
            _btnEdit.Enabled = (isIndexValid && !isSystemItem);
            _btnDelete.Enabled = (isIndexValid && !isSystemItem);
            _btnSetDefault.Enabled = isIndexValid;
            // Moving up needs an index above systemCount. Example: with 3 system items at 0..2,
            // the custom item at 3 cannot move up because index 2 is a system slot, but the item
            // at 4 can.
            _btnMoveUp.Enabled = (isIndexValid && !isSystemItem && _currentIndex > systemCount);
            // Moving down needs a selected custom item that is not the last one.
            _btnMoveDown.Enabled = (isIndexValid && !isSystemItem && _currentIndex >= systemCount && _currentIndex < ItemCount - 1);

            // The context-menu entry, unlike the toolbar button, is also disabled when the
            // selected item is already the default.
            _menuItemSetDefault.Enabled = (isIndexValid && _items[_currentIndex].Id != _defaultID);
        }

        /// <summary>
        /// 更新内容面板大小
        /// </summary>
        private void UpdateContentPanelSize()
        {
            // Subtracting the scrollbar width keeps the rightmost cells from lying under the
            // container's vertical scrollbar.
            _pnlContent.Width = _pnlContentContainer.Width - SystemInformation.VerticalScrollBarWidth;
        }

        /// <summary>
        /// 某一编号列表是否为系统预设样式
        /// </summary>
        private bool IsSystemItem(int index)
        {
            // An invalid index, including -1, counts as neither a system nor a custom item, so
            // IsCustomItem is not simply the negation of this method.
            if (IsIndexValid(index))
                return IsSystemID(_items[index].Id);
            return false;
        }

        /// <summary>
        /// 某一编号列表是否为自定义样式
        /// </summary>
        private bool IsCustomItem(int index)
        {
            if (IsIndexValid(index))
                return !IsSystemID(_items[index].Id);
            return false;
        }

        /// <summary>
        /// 某一编号列表是否为系统预设样式
        /// </summary>
        private bool IsSystemItem(NumberedListSettings data)
        {
            if (data == null)
                return false;
            return IsSystemID(data.Id);
        }

        /// <summary>
        /// 指定的编号列表ID是否为系统ID
        /// </summary>
        private bool IsSystemID(Guid id)
        {
            // Linear search; the number of system IDs bounds its cost.
            return _systemIDs.IndexOf(id) >= 0;
        }

        /// <summary>
        /// 调整当前项目的索引位置
        /// </summary>
        /// <param name="index"></param>
        private void TrySelectIndex(int index)
        {
            // After a deletion, the same index points at the item that followed the removed one;
            // if the last item was removed, the selection falls back to the new last item, or -1
            // when the list is empty.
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
        /// 更新内容大小
        /// </summary>
        private void UpdateContentSize()
        {
            // The usable width is this control's width minus the margins and the scrollbar width.
            int w = Width - _marginLeft - _marginRight - SystemInformation.VerticalScrollBarWidth;
            // n cells need n*45 + (n-1)*8 pixels, hence (w + spacing) / pitch. Example: w = 220
            // gives 228 / 53 = 4 columns using 204 pixels.
            _cols = (w + _spacing) / (_cellWidth + _spacing);
            if (_cols < 1)
            {
                _cols = 1;
            }

            // Ceiling division: 10 items in 4 columns gives (10 + 3) / 4 = 3 rows.
            _rows = (ItemCount + _cols - 1) / _cols;

            // The trailing spacing after the last row is removed. Example: 3 rows give 5 + 5 +
            // 3*53 - 8 = 161 pixels; 0 items give 2.
            _pnlContent.Height = _marginTop + _marginBottom + _rows * (_cellHeight + _spacing) - _spacing;
        }

        /// <summary>
        /// 判断指定索引值是否有效
        /// </summary>
        private bool IsIndexValid(int index)
        {
            if (index >= 0 && index < _items.Count)
                return true;
            return false;
        }

        /// <summary>
        /// 刷新内容区
        /// </summary>
        private void RefreshContent()
        {
            // Only queues a repaint; all drawing happens in _pnlContent_Paint.
            _pnlContent.Invalidate();
        }

        /// <summary>
        /// 绘制内容
        /// </summary>
        private void DrawContent(Graphics g, Rectangle r)
        {
            int count = ItemCount;
            bool isCurrentItem = false;
            bool isTransientItem = false;
            bool isSystemItem = false;

            // Every item is drawn on each paint; Windows limits the visible output to the
            // invalidated region.
            for (int index = 0; index < count; index++)
            {
                isCurrentItem = (index == _currentIndex);
                isTransientItem = (index == _transientIndex);
                isSystemItem = IsSystemItem(index);
                
                bool isDefaultItem = (_items[index].Id == _defaultID);

                int x, y;
                GetItemPosition(index, out x, out y);

                DrawItem(g, x, y, _items[index], isDefaultItem, isSystemItem, isCurrentItem, isTransientItem);
            }
        }

        /// <summary>
        /// 绘制项目
        /// </summary>
        private void DrawItem(Graphics g, int x, int y, NumberedListSettings data, bool isDefaultItem, 
            bool isSystemItem = false, bool isCurrentItem = false, bool isTransientItem = false)
        {
            Rectangle fullRect = new Rectangle(x, y, _cellWidth, _cellHeight);

            // The selected cell and the hovered cell receive the same highlight from the drawer.
            bool isStateItem = (isCurrentItem || isTransientItem);

            // 绘制编号列表
            _drawer.Draw(g, fullRect, data, isStateItem);

            // 绘制默认项目图标
            int left = fullRect.Left;

            if (isDefaultItem)
            {
                Size sz = _defaultItemIcon.Size;
                // The star icon is centred horizontally and sits on the bottom edge of the cell.
                Rectangle imgRect = new Rectangle(left + (fullRect.Width - sz.Width) / 2,
                    fullRect.Bottom - sz.Height, sz.Width, sz.Height);

                UtilDrawing.DrawImage(g, _defaultItemIcon, imgRect);
            }

            // 绘制系统项目的边框
            if (isSystemItem)
            {
                // System cells get a coloured frame so they stand out from custom cells.
                UtilDrawing.DrawRectangleFrame(g, fullRect, Constants.SystemBulletItemColor);
            }
        }

        /// <summary>
        /// 根据坐标获取编号列表的索引
        /// </summary>
        private int GetItemIndexAt(int x, int y)
        {
            // Each cell's hit area is widened by half the spacing on every side, so a gap is split
            // between its neighbours. Example: cell 0 spans x 5..49 and cell 1 starts at 58; x =
            // 50..53 maps to column 0 and x = 54..57 to column 1.
            int halfSpacing = _spacing / 2;

            int x1 = _marginLeft - halfSpacing;
            int y1 = _marginTop - halfSpacing;

            // C# integer division truncates toward zero, so y = 0 (y - y1 = -1) still yields row 0
            // instead of a negative row.
            int row = (y - y1) / (_cellHeight + _spacing);
            int col = (x - x1) / (_cellWidth + _spacing);

            // col < _cols rejects points to the right of the last column, and IsIndexValid rejects
            // cells past the last item in the final row.
            if (row >= 0 && col >= 0 && col < _cols)
            {
                int lineIndex = row * _cols + col;

                if (false == IsIndexValid(lineIndex))
                    return -1;

                return lineIndex;
            }

            return -1;
        }

        /// <summary>
        /// 根据索引获取某一项目的坐标
        /// </summary>
        private void GetItemPosition(int index, out int x, out int y)
        {
            // Row-major layout. Example: index 6 with 4 columns gives row 1, column 2, so x = 5 +
            // 2*53 = 111 and y = 5 + 53 = 58.
            int row = index / _cols;
            int col = index % _cols;

            x = _marginLeft + col * (_cellWidth + _spacing);
            y = _marginTop + row * (_cellHeight + _spacing);
        }

        /// <summary>
        /// 根据ID获取编号列表的索引号
        /// </summary>
        private int GetIndexByID(Guid id)
        {
            int count = ItemCount;
            int index = -1;

            // Returns the first item with a matching ID, or -1 when none matches.
            for (int i = 0; i < count; i++)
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
        /// 检测是否需要重设默认项目
        /// </summary>
        private void CheckDefaultItem()
        {
            // Called after a deletion. If the default item is gone, the default passes to
            // _items[0]; this needs at least one item, which remains as long as any system item
            // exists, since system items cannot be deleted.
            int defaultIndex = GetIndexByID(_defaultID);

            // 如果当前默认项目已经不存在，则设置为第一个项目
            if (false == IsIndexValid(defaultIndex))
            {
                _defaultID = _items[0].Id;
            }
        }

        /// <summary>
        /// 编辑当前项目，返回编辑成功或失败
        /// </summary>
        private bool EditCurrentItem()
        {
            // Returns false without showing a dialog when nothing is selected or the selection is
            // a system item.
            NumberedListSettings data = CurrentData;
            if (data == null || IsSystemItem(data))
                return false;

            using (FormEditNumberedList dlg = new FormEditNumberedList(null, false))
            {
                dlg.SetData(data);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The dialog writes back into the same object held in _items, so the edit
                    // appears in the grid and in later GetData output.
                    dlg.GetData(data);
                    RefreshContent();
                    SetControlStatus();
                }
            }

            // Returns true whenever the dialog was shown, even if it was cancelled.
            return true;
        }

        /// <summary>
        /// First layout pass; items supplied through SetData before this point are counted in the
        /// row calculation.
        /// </summary>
        private void UCConfigNumberedLists_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateContentSize();
                RefreshContent();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Column count and panel height depend on the control width, so both are recomputed on
        /// every resize.
        /// </summary>
        private void UCConfigNumberedLists_Resize(object sender, EventArgs e)
        {
            try
            {
                UpdateContentSize();
                RefreshContent();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 当前项目数据
        /// </summary>
        private NumberedListSettings CurrentData
        {
            get
            {
                // Null when nothing is selected.
                int index = _currentIndex;
                if (false == IsIndexValid(index))
                    return null;
                return _items[index];
            }
        }

        /// <summary>
        /// 项目数量
        /// </summary>
        private int ItemCount
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// 点击编辑按钮
        /// </summary>
        private void _btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // A true result only means a custom item was offered for editing, so the grid is
                // refreshed even after a cancelled dialog.
                if (EditCurrentItem())
                {
                    RefreshContent();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击添加按钮
        /// </summary>
        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The new item is appended after all existing items and is not selected.
                NumberedListSettings data = new NumberedListSettings();

                _items.Add(data);

                // The width is updated here, and the height in rows is recomputed by
                // UpdateContentSize.
                UpdateContentPanelSize();
                UpdateContentSize();

                RefreshContent();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击删除按钮
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsIndexValid(_currentIndex) && IsCustomItem(_currentIndex))
                {
                    // Only custom items get here, so the system items and the front-of-list
                    // ordering stay intact.
                    _items.RemoveAt(_currentIndex);

                    // Passing the old index selects the item that moved into the freed position.
                    TrySelectIndex(_currentIndex);

                    CheckDefaultItem();

                    UpdateContentPanelSize();

                    RefreshContent();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击克隆按钮
        /// </summary>
        private void _btnClone_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsIndexValid(_currentIndex))
                {
                    // After the fields are copied, a fresh Guid makes the clone a custom item
                    // distinct from its source, even when the source is a system item or the
                    // default.
                    NumberedListSettings clone = new NumberedListSettings();
                    clone.CopyFrom(_items[_currentIndex]);
                    clone.Id = Guid.NewGuid();

                    _items.Add(clone);

                    // The clone is appended at the end and becomes the selection.
                    _currentIndex = ItemCount - 1;

                    UpdateContentPanelSize();
                    UpdateContentSize();

                    RefreshContent();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击设置为默认按钮
        /// </summary>
        private void _btnSetDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsIndexValid(_currentIndex))
                {
                    // The star moves to the new default on the next paint, and SetControlStatus
                    // disables the context-menu entry for it.
                    _defaultID = _items[_currentIndex].Id;

                    RefreshContent();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击上移按钮
        /// </summary>
        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                int sysItemCount = _systemIDs.Count;

                // 系统预置项目不能上移
                if (IsIndexValid(_currentIndex) && _currentIndex > sysItemCount)
                {
                    // Swaps the selected item with its predecessor; the index check keeps custom
                    // items out of the system region.
                    UtilArray.SwapItems(_items, _currentIndex, _currentIndex - 1);

                    // The selection follows the moved item.
                    _currentIndex--;

                    RefreshContent();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击下移按钮
        /// </summary>
        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the bounds are checked here; the disabled button state from
                // SetControlStatus keeps system items from being moved down.
                if (IsIndexValid(_currentIndex) && _currentIndex < ItemCount - 1)
                {
                    UtilArray.SwapItems(_items, _currentIndex, _currentIndex + 1);

                    // The selection follows the moved item.
                    _currentIndex++;

                    RefreshContent();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击菜单“设为默认”菜单项
        /// </summary>
        private void _menuItemSetDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsIndexValid(_currentIndex))
                {
                    // The menu is only shown after a right-click has selected an item, so this
                    // acts on the clicked item.
                    _defaultID = _items[_currentIndex].Id;

                    RefreshContent();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 内容区重绘
        /// </summary>
        private void _pnlContent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DrawContent(e.Graphics, e.ClipRectangle);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 鼠标移动经过列表
        /// </summary>
        private void _pnlContent_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int transIndex = GetItemIndexAt(e.X, e.Y);

                // The grid is repainted only when the hovered cell changes, not on every mouse
                // movement within one cell.
                if (transIndex != _transientIndex)
                {
                    _transientIndex = transIndex;
                    RefreshContent();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 鼠标单击列表
        /// </summary>
        private void _pnlContent_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int itemIndex = GetItemIndexAt(e.X, e.Y);

                // A click outside every cell keeps the current selection and shows no menu.
                if (itemIndex >= 0)
                {
                    if (itemIndex != _currentIndex)
                    {
                        _currentIndex = itemIndex;
                    }

                    RefreshContent();
                    SetControlStatus();

                    // 右键弹出菜单
                    if (e.Button == MouseButtons.Right)
                    {
                        // The menu opens at the click point in content-panel coordinates, after
                        // the clicked item has been selected.
                        _contextMenuStrip.Show(_pnlContent, new Point(e.X, e.Y));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 鼠标双击列表
        /// </summary>
        private void _pnlContent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The first click of a double-click raises MouseClick, which has already selected
                // this item, so editing the current item edits the clicked one.
                int itemIndex = GetItemIndexAt(e.X, e.Y);

                if (itemIndex >= 0)
                {
                    if (EditCurrentItem())
                    {
                        RefreshContent();
                        SetControlStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 系统项目预览图标绘制
        /// </summary>
        private void _picBoxSystem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle r = e.ClipRectangle;
                // Shrinking by 3 pixels on each side keeps the legend frame inside the picture
                // box.
                r.Inflate(-3, -3);

                UtilDrawing.DrawRectangleFrame(e.Graphics, r, Constants.SystemNumberItemColor);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Holds the context menu, so Dispose releases it together with this control.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and wires their event handlers; sizes, positions and texts
        /// come from the control's resources through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCConfigNumberedLists));
            this._pnlMain = new Panel();
            this._pnlContentContainer = new Panel();
            this._pnlContent = new Panel();
            this._pnlButtons = new Panel();
            this._picBoxSystem = new PictureBox();
            this._picBoxDefault = new PictureBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this._toolStrip = new ToolStrip();
            this._btnEdit = new ToolStripButton();
            this._btnAdd = new ToolStripButton();
            this._btnDelete = new ToolStripButton();
            this._btnClone = new ToolStripButton();
            this._btnSetDefault = new ToolStripButton();
            this._btnMoveUp = new ToolStripButton();
            this._btnMoveDown = new ToolStripButton();
            this._contextMenuStrip = new ContextMenuStrip(this.components);
            this._menuItemSetDefault = new ToolStripMenuItem();
            this._pnlMain.SuspendLayout();
            this._pnlContentContainer.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            ((ISupportInitialize)(this._picBoxSystem)).BeginInit();
            ((ISupportInitialize)(this._picBoxDefault)).BeginInit();
            this._toolStrip.SuspendLayout();
            this._contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._pnlContentContainer);
            this._pnlMain.Controls.Add(this._pnlButtons);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlContentContainer
            // 
            resources.ApplyResources(this._pnlContentContainer, "_pnlContentContainer");
            this._pnlContentContainer.Controls.Add(this._pnlContent);
            this._pnlContentContainer.Name = "_pnlContentContainer";
            // 
            // _pnlContent
            // 
            resources.ApplyResources(this._pnlContent, "_pnlContent");
            this._pnlContent.Name = "_pnlContent";
            this._pnlContent.Paint += new PaintEventHandler(this._pnlContent_Paint);
            this._pnlContent.MouseClick += new MouseEventHandler(this._pnlContent_MouseClick);
            this._pnlContent.MouseDoubleClick += new MouseEventHandler(this._pnlContent_MouseDoubleClick);
            this._pnlContent.MouseMove += new MouseEventHandler(this._pnlContent_MouseMove);
            // 
            // _pnlButtons
            // 
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Controls.Add(this._picBoxSystem);
            this._pnlButtons.Controls.Add(this._picBoxDefault);
            this._pnlButtons.Controls.Add(this.label2);
            this._pnlButtons.Controls.Add(this.label1);
            this._pnlButtons.Controls.Add(this._toolStrip);
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _picBoxSystem
            // 
            resources.ApplyResources(this._picBoxSystem, "_picBoxSystem");
            this._picBoxSystem.Name = "_picBoxSystem";
            this._picBoxSystem.TabStop = false;
            this._picBoxSystem.Paint += new PaintEventHandler(this._picBoxSystem_Paint);
            // 
            // _picBoxDefault
            // 
            resources.ApplyResources(this._picBoxDefault, "_picBoxDefault");
            this._picBoxDefault.Name = "_picBoxDefault";
            this._picBoxDefault.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.BackColor = Color.Transparent;
            this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new ToolStripItem[] {
                this._btnEdit,
                this._btnAdd,
                this._btnDelete,
                this._btnClone,
                this._btnSetDefault,
                this._btnMoveUp,
                this._btnMoveDown});
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnEdit
            // 
            resources.ApplyResources(this._btnEdit, "_btnEdit");
            this._btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnEdit.Image = Properties.Resources.edit;
            this._btnEdit.Name = "_btnEdit";
            this._btnEdit.Click += new EventHandler(this._btnEdit_Click);
            // 
            // _btnAdd
            // 
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = Properties.Resources.add;
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = Properties.Resources.delete;
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new EventHandler(this._btnDelete_Click);
            // 
            // _btnClone
            // 
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnClone.Image = Properties.Resources.copy;
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new EventHandler(this._btnClone_Click);
            // 
            // _btnSetDefault
            // 
            resources.ApplyResources(this._btnSetDefault, "_btnSetDefault");
            this._btnSetDefault.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnSetDefault.Name = "_btnSetDefault";
            this._btnSetDefault.Click += new EventHandler(this._btnSetDefault_Click);
            // 
            // _btnMoveUp
            // 
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = Properties.Resources.arrow_up_green;
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = Properties.Resources.arrow_down_green;
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new EventHandler(this._btnMoveDown_Click);
            // 
            // _contextMenuStrip
            // 
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
            this._contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this._menuItemSetDefault});
            this._contextMenuStrip.Name = "_contextMenuStrip";
            // 
            // _menuItemSetDefault
            // 
            resources.ApplyResources(this._menuItemSetDefault, "_menuItemSetDefault");
            this._menuItemSetDefault.Name = "_menuItemSetDefault";
            this._menuItemSetDefault.Click += new EventHandler(this._menuItemSetDefault_Click);
            // 
            // UCConfigNumberedLists
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Name = "UCConfigNumberedLists";
            this.Load += new EventHandler(this.UCConfigNumberedLists_Load);
            this.Resize += new EventHandler(this.UCConfigNumberedLists_Resize);
            this._pnlMain.ResumeLayout(false);
            this._pnlContentContainer.ResumeLayout(false);
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            ((ISupportInitialize)(this._picBoxSystem)).EndInit();
            ((ISupportInitialize)(this._picBoxDefault)).EndInit();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel _pnlMain;
        private Panel _pnlContentContainer;
        private Panel _pnlButtons;
        private ToolStrip _toolStrip;
        private ToolStripButton _btnEdit;
        private ToolStripButton _btnAdd;
        private ToolStripButton _btnDelete;
        private ToolStripButton _btnClone;
        private ToolStripButton _btnMoveUp;
        private ToolStripButton _btnMoveDown;
        /// <summary>
        /// Sits inside _pnlContentContainer, which scrolls it vertically; UpdateContentSize sets
        /// its height and UpdateContentPanelSize its width.
        /// </summary>
        private Panel _pnlContent;
        private Label label2;
        private Label label1;
        private ToolStripButton _btnSetDefault;
        private ContextMenuStrip _contextMenuStrip;
        private ToolStripMenuItem _menuItemSetDefault;
        private PictureBox _picBoxDefault;
        /// <summary>
        /// Legend sample whose frame is painted by _picBoxSystem_Paint.
        /// </summary>
        private PictureBox _picBoxSystem;
    }
}
