/*
 * Turns a RibbonMenuButton's drop-down into a ContextMenuStrip that hosts one control and is sized
 * by hand. A subclass passes its control to SetupHost and raises the TransientDataChanged,
 * DataChanged and DataUnchanged events through the protected FireEvent_ methods.
 */
using System;
using System.Windows.Forms;

using minoTec.Controls.Properties;
using minoTec.Utility;

namespace minoTec.Controls
{
    class ButtonDropDownController
    {
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        protected RibbonMenuButton _btn;
        protected ContextMenuStrip _menu;
        protected ToolStripControlHost _itemHost;

        protected bool _isDataChanged;

        protected int _menuSpacingH = 4;
        protected int _menuSpachingV = 5;

        public ButtonDropDownController(RibbonMenuButton btn)
        {
            _btn = btn;
            _menu = new ContextMenuStrip();
            _menu.AutoSize = false;
            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;
            // The menu is attached to the button at construction, before any control has been
            // hosted.
            _btn.DropDownControl = _menu;
        }

        protected void SetupHost(Control control)
        {
            // Removes every existing item, so each call leaves exactly one hosted control in the
            // menu.
            _menu.Items.Clear();
            _itemHost = new ToolStripControlHost(control);
            _itemHost.Margin = new Padding(-7, 0, 2, 0);
            _menu.Items.Add(_itemHost);

            UpdateMenuSize();
        }

        protected void UpdateMenuSize()
        {
            // The menu is the host's size plus fixed spacing. For example, a 200x150 host gives a
            // 204x155 menu.
            _menu.Width = _itemHost.Width + _menuSpacingH;
            _menu.Height = _itemHost.Height + _menuSpachingV;
        }

        #region event protected raise fcuntions

        protected void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                // The sender is this controller and not the button. With no subscribers, nothing
                // is raised.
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
