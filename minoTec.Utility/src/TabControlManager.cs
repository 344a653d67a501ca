/*
 * Lets a ListBox stand in for a TabControl's tab strip. The constructor shrinks the tab headers to
 * an invisible size and fills the list with each page's Text in page order. It also wires both
 * controls' SelectedIndexChanged events, so a selection made in either control is copied to the
 * other by index. The shared _changedByCode flag marks a change this class is making itself, which
 * makes the other handler return early instead of echoing the change back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace minoTec.Utility
{
    /// <summary>
    /// 管理TabControl的切换。
    /// 显示一个tab控制条，并让用户联动
    /// 在界面上，不显示标签本身，而是通过左侧的list进行切换
    /// </summary>
    public class TabControlManager
    {
        private ListBox _lstBox = null;
        private TabControl _tabControl = null;
        /// <summary>
        /// Set while this class is changing a selection itself; both SelectedIndexChanged handlers
        /// return at once while it is true.
        /// </summary>
        private bool _changedByCode = false;
        /// <summary>
        /// Maps caller-chosen IDs to pages; may be null, in which case SetActivePageByID finds
        /// nothing.
        /// </summary>
        private Dictionary<int, TabPage> _tabPageIDs = null;

        public TabControlManager(TabControl tabControl, ListBox lstBox, Dictionary<int, TabPage> tabPageIDs)
        {
            _tabControl = tabControl;
            _lstBox = lstBox;
            _tabPageIDs = tabPageIDs;

            _tabControl.Appearance = TabAppearance.FlatButtons;
            //不显示
            _tabControl.ItemSize = new Size(0, 1);
            // Fixed size mode makes every tab take ItemSize, so the 0 by 1 size above applies to
            // all headers.
            _tabControl.SizeMode = TabSizeMode.Fixed;

            _lstBox.SelectionMode = SelectionMode.One;

            int count = tabControl.TabPages.Count;

            _lstBox.SuspendLayout();
            _lstBox.Items.Clear();
            // List entry i stands for tab page i, and both sync handlers rely on that; the list is
            // filled only here.
            for (int index=0; index<count; ++index)
            {
                _lstBox.Items.Add(tabControl.TabPages[index].Text);
            }
            _lstBox.ResumeLayout();
            //绑定一下
            _lstBox.SelectedIndexChanged += new EventHandler(_lstBox_SelectedIndexChanged);
            _lstBox.DrawItem += new DrawItemEventHandler(_lstBox_DrawItem);
            _tabControl.SelectedIndexChanged += new EventHandler(_tabControl_SelectedIndexChanged);
        }

        public void SetActivePage(int pageIndex)
        {
            if (pageIndex < 0 || pageIndex >= _tabControl.TabPages.Count) return;
            // Saving the flag and restoring it in finally lets a call made while another change is
            // under way leave the flag true, instead of clearing it early.
            bool checkChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                // Under Mono a TabControl with no handle (its dialog not shown yet, or closed again)
                // only records the index and leaves the page shown before visible over the new one,
                // so that page is hidden here.
                TabPage pageShown = _tabControl.SelectedTab;
                _tabControl.SelectedIndex = pageIndex;
                if (pageShown != null && pageShown != _tabControl.SelectedTab)
                {
                    pageShown.Hide();
                }
                // Set while the flag is still true, so the list handler does not push the index
                // back to the tab control.
                _lstBox.SelectedIndex = pageIndex;
            }
            finally
            {
                _changedByCode = checkChangedByCode;
            }
        }

        public void SetActivePageByID(int pageID)
        {
            int index = GetPageIndexByID(pageID);
            if (index >= 0)
            {
                SetActivePage(index);
            }
        }

        /// <summary>
        /// Finds the page for the ID, then its position in TabPages by reference. If ID 7 maps to
        /// the third page, the result is 2. For an unknown ID the page stays null, nothing in
        /// TabPages equals it, and the result is -1.
        /// </summary>
        private int GetPageIndexByID(int pageID)
        {
            int index = -1;

            TabPage page = null;
            if(_tabPageIDs != null && _tabPageIDs.ContainsKey(pageID))
            {
                page = _tabPageIDs[pageID];
            }

            int n = 0;
            foreach(TabPage tabPage in _tabControl.TabPages)
            {
                if(tabPage == page)
                {
                    index = n;
                    break;
                }
                n++;
            }

            return index;
        }

        private void _lstBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_changedByCode) return;
            try
            {
                int selectedIndex = _lstBox.SelectedIndex;
                if(selectedIndex >= 0)
                {
                    // Set before changing the tab index, so the _tabControl_SelectedIndexChanged
                    // that this assignment raises returns early.
                    _changedByCode = true;
                    _tabControl.SelectedIndex = selectedIndex;
                    _lstBox.Focus();
                    _lstBox.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            // This point is reached only if the flag was false on entry, so resetting it here
            // restores that state even after an exception.
            _changedByCode = false;
        }

        private void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_changedByCode) return;
            try
            {
                int selectedIndex = _tabControl.SelectedIndex;
                if (selectedIndex >= 0)
                {
                    _changedByCode = true;
                    _lstBox.SelectedIndex = selectedIndex;
                    _lstBox.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _lstBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            int marginLeft = 6; //pixels
            try
            {
                Rectangle rcItem = e.Bounds;
                Graphics g = e.Graphics;
                string text = _lstBox.Items[e.Index].ToString();
                // The selected entry is drawn by HighlightItemDrawer. Other entries get the normal
                // background, with text clipped to the row and centred on the row's middle; a row
                // at Y 40 with height 20 centres its text on y 50.
                if (e.Index == _lstBox.SelectedIndex)
                {
                    HighlightItemDrawer.DrawItem(g, rcItem, _lstBox.Font, _lstBox.ForeColor, _lstBox.BackColor, text, marginLeft);
                }
                else
                {
                    e.DrawBackground();
                    int x = rcItem.X + marginLeft;
                    int y = rcItem.Y + rcItem.Height / 2;
                    using (ClipRegionSetter clip = new ClipRegionSetter(g, rcItem))
                    {
                        UtilDrawing.DrawTextCenterAtY(g, text, x, y, _lstBox.ForeColor, _lstBox.Font);
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors go to LogHelper.ShowError instead of leaving the paint event.
                LogHelper.ShowError(ex);
            }
        }


    }
}
