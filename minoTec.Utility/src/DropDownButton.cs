/*
 * A ribbon menu button whose drop-down is a ContextMenuStrip holding a content control supplied by
 * the caller. SetContentControl subscribes to the content's DataChanged and AskForClose, hosts it
 * in a ToolStripControlHost sized to the content plus MenuPadding, and installs the menu as
 * DropDownControl. While the menu is open, each content change raises TransientDataChanged and
 * sets a flag. On close, DataChanged or DataUnchanged follows depending on that flag, which is
 * then cleared. TransientData and CurrentData pass straight through to the content and give null
 * when none is set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class DropDownButton : RibbonMenuButton
    {
        /// <summary>
        /// TransientDataChanged fires for each edit while the menu is open; DataChanged and
        /// DataUnchanged fire once per close.
        /// </summary>
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        ContextMenuStrip _menu;
        ToolStripControlHost _contentHost;
        IDropDownContent _contentControl;
        /// <summary>
        /// Set by content edits while the menu is open, read and cleared in
        /// OnDropDownControlClosed.
        /// </summary>
        Boolean _bDataChanged;

        /// <summary>
        /// Kept in a field because UpdateMenuSize reads it.
        /// </summary>
        Padding _menuPadding;
        public Padding MenuPadding
        {
            get { return _menu.Padding; }
            // Only the padding changes here; the menu size is recomputed only the next time
            // SetMenuItems runs.
            set
            {
                _menuPadding = value;
                _menu.Padding = _menuPadding;
            }
        }

        public DropDownButton()
            : base()
        {
            _menu = new ContextMenuStrip();
            _menu.AutoSize = false;

            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;

            _menuPadding = new Padding(Interface.Constants.DefaultPadding);
            _menu.Padding = _menuPadding;
        }

        /// <summary>
        /// An empty override, so base.OnDropDownControlOpening is not called.
        /// </summary>
        protected override void OnDropDownControlOpening(object sender, CancelEventArgs e)
        {
        }

        protected override void OnDropDownControlClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                // The base close handling runs before the change events are raised.
                base.OnDropDownControlClosed(sender, e);

                if (_bDataChanged)
                {
                    FireEvent_DataChanged();
                }
                else
                {
                    FireEvent_DataUnchanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // Reset outside the try, so the next opening starts clean even if a handler threw.
            _bDataChanged = false;
        }

        public void SetContentControl(IDropDownContent content)
        {
            // A null is ignored and the previous content stays in place.
            if (content != null)
            {
                _contentControl = content;

                _contentControl.DataChanged += OnDataChanged;
                _contentControl.AskForClose += OnAskForClose;

                SetMenuItems();

                // Assigned after the items exist, so the menu is complete when it first opens.
                this.DropDownControl = _menu;
            }
        }

        private void SetMenuItems()
        {
            // Content that is not a Control leaves the menu's current items as they are.
            Control c = _contentControl as Control;
            if (c != null)
            {
                _menu.Items.Clear();
                _contentHost = new ToolStripControlHost(c);
                _menu.Items.Add(_contentHost);

                _contentHost.BackColor = c.BackColor;
                _menu.BackColor = c.BackColor;

                UpdateMenuSize();
            }
        }

        private void UpdateMenuSize()
        {
            // Example: a host of 200 by 120 with padding 4 on each side gives a menu of 208 by
            // 128.
            _menu.Width = _contentHost.Width + _menuPadding.Left + _menuPadding.Right;
            _menu.Height = _contentHost.Height + _menuPadding.Top + _menuPadding.Bottom;
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes that arrive before the handle exists, such as during setup, neither set
                // the flag nor raise an event.
                if (this.IsHandleCreated)
                {
                    _bDataChanged = true;
                    FireEvent_TransientDataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnAskForClose(object sender, AskToCloseEventArgs e)
        {
            try
            {
                // The result carried in the event args is not read; the menu is closed in every
                // case.
                UtilUI.CloseDropDown(_menu);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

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

        /// <summary>
        /// Null until SetContentControl has been given a content control.
        /// </summary>
        public virtual Object TransientData
        {
            get
            {
                Object vData = null;
                if (_contentControl != null)
                {
                    vData = _contentControl.TransientData;
                }

                return vData;
            }
        }

        public virtual Object CurrentData
        {
            get
            {
                Object vData = null;
                if (_contentControl != null)
                {
                    vData = _contentControl.CurrentData;
                }

                return vData;
            }

            set
            {
                if (_contentControl != null)
                {
                    _contentControl.CurrentData = value;
                }
            }
        }
    }
}
