/*
 * Attaches an existing ContextMenuStrip to a RibbonMenuButton as its context menu and follows the
 * menu's open, click and close events. Opening clears _isDataChanged and calls
 * SelectItemForCurrentData, and closing raises DataUnchanged unless that flag was set in between.
 * The selection, click, paint and item-building hooks are empty virtual methods for subclasses to
 * fill. Subclasses raise the three events through the protected FireEvent_ methods.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using minoTec.Controls.Properties;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class ButtonMenuController
    {
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        protected RibbonMenuButton _btn;
        protected ContextMenuStrip _menu;
        protected SelectedMenuItemMonitor _menuItemMonitor;

        /// <summary>
        /// Subclasses must set this when a click commits a value. Otherwise OnMenu_Closed reports
        /// DataUnchanged after a real change.
        /// </summary>
        protected bool _isDataChanged;

        public ButtonMenuController(RibbonMenuButton btn, ContextMenuStrip menu)
        {
            _btn = btn;
            _btn.ContextMenuStrip = menu;
            _menu = menu;
            // Only the click, opening and closing handlers are attached here.
            // OnSelectedMenuItem_Changed and OnMenuItem_Paint take effect only if a subclass
            // subscribes them.
            _menu.ItemClicked += new ToolStripItemClickedEventHandler(OnMenuItem_Clicked);
            _menu.Opening += new CancelEventHandler(OnMenu_Opening);
            _menu.Closed += new ToolStripDropDownClosedEventHandler(OnMenu_Closed);

            _menuItemMonitor = new SelectedMenuItemMonitor();
        }

        #region menu event functions

        protected virtual void OnMenuItem_Clicked(Object sender, ToolStripItemClickedEventArgs e)
        {

        }

        protected virtual void OnSelectedMenuItem_Changed(Object sender, EventArgs e)
        {

        }

        protected virtual void OnMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                if (!_isDataChanged)
                {
                    FireEvent_DataUnchanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected virtual void OnMenuItem_Paint(Object sender, PaintEventArgs e)
        {

        }

        protected virtual void OnMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                _isDataChanged = false;
                SelectItemForCurrentData();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region shared function

        protected virtual void SelectItemForCurrentData()
        {

        }

        protected virtual void SetMenuItems()
        {

        }


        /// <summary>
        /// Finds an item by reference in a linear scan and returns -1 if the item is not in the
        /// menu. For example, the third item returns 2.
        /// </summary>
        protected int GetItemIndex(ToolStripItem menuItem)
        {
            int n = -1;
            int index = 0;
            foreach (ToolStripItem item in _menu.Items)
            {
                if (menuItem == item)
                {
                    n = index;
                    break;
                }
                index++;
            }
            return n;
        }

        protected Boolean IsItemIndexValid(int index)
        {
            // Valid indexes run from 0 to Count - 1, so GetItemIndex's -1 and any index on an
            // empty menu fail.
            return (index >= 0 &&
                    index < _menu.Items.Count);
        }
        #endregion

        #region event protected raise fcuntions

        protected void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        protected void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        protected void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
