using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Controls
{
    /// <summary>
    /// Watches which item of a drop-down menu is highlighted (by mouse or keyboard) and raises
    /// SelectedMenuItemChanged each time that changes, so menu controllers can preview the
    /// highlighted choice before it is clicked.
    /// </summary>
    public class SelectedMenuItemMonitor
    {
        #region fields

        private ToolStrip _menu;
        /// <summary>
        /// The items whose indices SelecteMenuItemIndex reports; all items of the menu until
        /// UpdateMenuItems names others.
        /// </summary>
        private List<ToolStripItem> _items = new List<ToolStripItem>();
        private bool _useMenuItems = true;
        private ToolStripItem _currentItem;

        #endregion

        #region events and properties

        public event EventHandler SelectedMenuItemChanged;

        /// <summary>
        /// The highlighted item, or null when none is.
        /// </summary>
        public ToolStripItem CurrentItem
        {
            get { return _currentItem; }
        }

        /// <summary>
        /// Index of the highlighted item among the monitored items, or -1 when none of them is
        /// highlighted.
        /// </summary>
        public int SelecteMenuItemIndex
        {
            get
            {
                if (_currentItem == null)
                    return -1;
                return GetMonitoredItems().IndexOf(_currentItem);
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Starts watching the menu; items added to it later are watched too.
        /// </summary>
        public void Init(ToolStrip menu)
        {
            if (_menu != null)
            {
                _menu.ItemAdded -= OnMenu_ItemAdded;
                _menu.ItemRemoved -= OnMenu_ItemRemoved;
                foreach (ToolStripItem item in _menu.Items)
                    UnhookItem(item);
                DetachDropDown(_menu as ToolStripDropDown);
            }

            _menu = menu;
            _currentItem = null;
            if (_menu == null)
                return;

            _menu.ItemAdded += OnMenu_ItemAdded;
            _menu.ItemRemoved += OnMenu_ItemRemoved;
            foreach (ToolStripItem item in _menu.Items)
                HookItem(item);
            AttachDropDown(_menu as ToolStripDropDown);
        }

        /// <summary>
        /// Names the items whose positions SelecteMenuItemIndex counts (e.g. only the style items
        /// of a menu that also holds commands). Passing the menu's own Items collection counts all
        /// its items again.
        /// </summary>
        public void UpdateMenuItems(IEnumerable items)
        {
            _items.Clear();
            _useMenuItems = (_menu != null && items == _menu.Items) || items == null;
            if (!_useMenuItems)
            {
                foreach (object o in items)
                {
                    ToolStripItem item = o as ToolStripItem;
                    if (item != null)
                    {
                        _items.Add(item);
                        // Items not (yet) in the menu are hooked here; hooking is idempotent.
                        HookItem(item);
                    }
                }
            }
        }

        #endregion

        #region implementation

        private List<ToolStripItem> GetMonitoredItems()
        {
            if (!_useMenuItems)
                return _items;

            List<ToolStripItem> items = new List<ToolStripItem>();
            if (_menu != null)
            {
                foreach (ToolStripItem item in _menu.Items)
                    items.Add(item);
            }
            return items;
        }

        private void HookItem(ToolStripItem item)
        {
            UnhookItem(item);
            item.MouseEnter += OnItem_MouseEnter;
            item.MouseLeave += OnItem_MouseLeave;
        }

        private void UnhookItem(ToolStripItem item)
        {
            item.MouseEnter -= OnItem_MouseEnter;
            item.MouseLeave -= OnItem_MouseLeave;
        }

        private void AttachDropDown(ToolStripDropDown dropDown)
        {
            if (dropDown == null)
                return;
            dropDown.KeyUp += OnMenu_KeyUp;
            dropDown.Closed += OnMenu_Closed;
        }

        private void DetachDropDown(ToolStripDropDown dropDown)
        {
            if (dropDown == null)
                return;
            dropDown.KeyUp -= OnMenu_KeyUp;
            dropDown.Closed -= OnMenu_Closed;
        }

        private void SetCurrentItem(ToolStripItem item)
        {
            if (item == _currentItem)
                return;
            _currentItem = item;
            if (SelectedMenuItemChanged != null)
                SelectedMenuItemChanged(this, EventArgs.Empty);
        }

        private void OnMenu_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            HookItem(e.Item);
        }

        private void OnMenu_ItemRemoved(object sender, ToolStripItemEventArgs e)
        {
            UnhookItem(e.Item);
            if (e.Item == _currentItem)
                SetCurrentItem(null);
        }

        private void OnItem_MouseEnter(object sender, EventArgs e)
        {
            SetCurrentItem(sender as ToolStripItem);
        }

        private void OnItem_MouseLeave(object sender, EventArgs e)
        {
            if (sender == _currentItem)
                SetCurrentItem(null);
        }

        /// <summary>
        /// Arrow keys move the highlight without mouse events, so the selected item is read after
        /// each key.
        /// </summary>
        private void OnMenu_KeyUp(object sender, KeyEventArgs e)
        {
            ToolStripItem selected = null;
            foreach (ToolStripItem item in _menu.Items)
            {
                if (item.Selected)
                {
                    selected = item;
                    break;
                }
            }
            SetCurrentItem(selected);
        }

        private void OnMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // A closed menu has nothing highlighted; the next opening starts from no selection.
            _currentItem = null;
        }

        #endregion
    }
}
