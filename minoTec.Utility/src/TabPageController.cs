/*
 * Lets pages of a TabControl be hidden and shown again without losing their order. The constructor
 * records every page present at that moment in _vTabPages, which is the fixed master order. Hiding
 * a page removes it from the control. Showing a page reinserts it just before the next page in
 * master order that is still visible, or at the end if there is none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace minoTec.Utility
{
    //由于需要频繁显示和隐藏tab页，因此
    //用这部分代码增强管理
    public class TabPageController
    {
        TabControl _tabControl = null;
        /// <summary>
        /// Every page from construction in its original order; nothing removes entries, so hidden
        /// pages stay listed.
        /// </summary>
        List<TabPage> _vTabPages = null;

        public TabPageController(TabControl control)
        {
            _tabControl = control;
            _vTabPages = new List<TabPage>();
            SynchronizeValueFromControl();
        }

        private void SynchronizeValueFromControl()
        {
            if (_tabControl == null) return;
            foreach(TabPage page in _tabControl.TabPages)
            {
                _vTabPages.Add(page);
            }
        }

        public void SetTabPageVisible(TabPage page, bool visible)
        {
            if (_tabControl == null) return;
            if (page == null) return;
            // Pages not recorded at construction are ignored.
            if (!_vTabPages.Contains(page)) return;
            if (visible)
            {
                AddTabPage(page);
            }
            else
            {
                RemoveTabPage(page);
            }
        }

        public void ClearAllPages()
        {
            List<TabPage> toRemove = new List<TabPage>();
            // The pages are copied out first, because removing from TabPages while enumerating it
            // would change the collection mid-loop.
            foreach(TabPage page in _tabControl.TabPages)
            {
                toRemove.Add(page);
            }

            foreach(TabPage page1 in toRemove)
            {
                RemoveTabPage(page1);
            }
        }

        public bool IsTabPageVisible(TabPage page)
        {
            return _tabControl.TabPages.Contains(page);
        }

        public void SetCurrentPage(TabPage page)
        {
            if(_tabControl.TabPages.Contains(page))
            {
                _tabControl.SelectTab(page);
            }
        }

        private void RemoveTabPage(TabPage page)
        {
            if (!_tabControl.TabPages.Contains(page)) return;
            _tabControl.TabPages.Remove(page);
        }

        /// <summary>
        /// With master order A, B, C and B hidden, the control shows A, C. FindNextVisiblePage(B)
        /// returns C at control index 1, so B is inserted at 1 and A, B, C is restored. If C were
        /// hidden as well, B would be appended.
        /// </summary>
        private void AddTabPage(TabPage page)
        {
            int index = -1;
            if (page == null || _tabControl.TabPages.Contains(page)) return;
            index = _vTabPages.IndexOf(page);
            if (index < 0) return;
            TabPage nextPage = FindNextVisiblePage(page);
            if(nextPage != null)
            {
                index = _tabControl.TabPages.IndexOf(nextPage);
                _tabControl.TabPages.Insert(index, page);
            }
            else
            {
                _tabControl.TabPages.Add(page);
            }
        }

        private TabPage FindNextVisiblePage(TabPage page)
        {
            TabPage nextPage = null;
            int count = _vTabPages.Count;
            int index = _vTabPages.IndexOf(page) + 1;
            for(; index<count; ++index)
            {
                TabPage tabPage = _vTabPages[index];
                if(_tabControl.TabPages.Contains(tabPage))
                {
                    nextPage = tabPage;
                    break;
                }
            }

            return nextPage;
        }
    }
}
