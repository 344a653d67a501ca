/*
 * Makes a set of tool strip items act like radio options. A click on an item makes it the
 * selection, shows CheckImage on it, clears the image on every other item and then raises
 * OnSelectedItemChanged. The SelectedItem setter does the same image update but raises no event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace minoTec.Utility
{
    public class RadioMenuItemGroup
    {
        private List<ToolStripItem> _vItems;
        private ToolStripItem _selectedItem;
        private Image _imgChecked;

        public int Count { get { return _vItems.Count; } }
        public ToolStripItem SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; UpdateCheckButton(); }
        }
        /// <summary>
        /// Setting CheckImage does not redraw anything; items get the new image on the next
        /// selection update.
        /// </summary>
        public Image CheckImage { get { return _imgChecked; } set { _imgChecked = value; } }

        public event EventHandler OnSelectedItemChanged;
        public RadioMenuItemGroup()
        {
            _vItems = new List<ToolStripItem>();
            _selectedItem = null;
            _imgChecked = null;
        }
        public void AddItem(ToolStripItem item)
        {
            // Items are compared by reference, so adding the same item twice does not subscribe
            // its Click handler twice.
            if (SearchItem(item) < 0)
            {
                _vItems.Add(item);
                item.Click += new EventHandler(OnItemClick);
            }
        }

        private int SearchItem(ToolStripItem item)
        {
            int nCount = Count;
            for (int i = 0; i < nCount; i++) if (_vItems[i] == item) return i;

            return -1;
        }

        private void UpdateCheckButton()
        {
            foreach (ToolStripItem item in _vItems)
            {
                if (item == _selectedItem) item.Image = _imgChecked;
                else item.Image = null;
            }
        }

        private void OnItemClick(object sender, EventArgs e)
        {
            // Exceptions from the image update or from event subscribers are caught here and
            // passed to LogHelper.ShowError instead of escaping the click dispatch.
            try
            {
                ToolStripItem item = sender as ToolStripItem;
                // Clicking the item that is already selected does nothing and raises no event.
                if (item != null && item != _selectedItem)
                {
                    _selectedItem = item;
                    UpdateCheckButton();

                    if (OnSelectedItemChanged != null) OnSelectedItemChanged(this, new EventArgs());
                }
            }
            catch (Exception ea) { LogHelper.ShowError(ea); }
        }
    }
}
