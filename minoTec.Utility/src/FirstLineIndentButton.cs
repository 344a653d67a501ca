/*
 * A ribbon button whose drop-down holds a FirstLineIndentControl that the button creates itself.
 * The constructor builds the menu, hosts the control in it, sizes it, installs it as
 * DropDownControl and then subscribes to the control's events. SetData and GetData forward to the
 * control. Each user edit raises DataChanged at once, without waiting for the menu to close, and
 * an AskForClose request from the control closes the menu.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class FirstLineIndentButton : RibbonMenuButton
    {
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        FirstLineIndentControl _control;
        ContextMenuStrip _menu;
        /// <summary>
        /// The wrapper that puts _control into the menu; its size drives UpdateMenuSize.
        /// </summary>
        ToolStripControlHost _controlHost;

        public FirstLineIndentButton()
            : base()
        {
            _control = new FirstLineIndentControl();
            _menu = new ContextMenuStrip();
            _menu.AutoSize = false;

            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;

            _menu.Padding = new Padding(Interface.Constants.DefaultPadding);

            SetMenuItems();

            // The menu is fully built before it is installed, so it is ready when first opened.
            this.DropDownControl = _menu;

            _control.DataChanged += OnDataChanged;
            _control.AskForClose += OnAskForClose;
        }

        private void SetMenuItems()
        {
            _menu.Items.Clear();

            _controlHost = new ToolStripControlHost(_control);
            // The negative left margin shifts the host 7 pixels left into the menu's padding.
            _controlHost.Margin = new Padding(-7, 0, 2, 0);
            _menu.Items.Add(_controlHost);

            _controlHost.BackColor = _control.BackColor;
            _menu.BackColor = _control.BackColor;

            UpdateMenuSize();
        }

        private void UpdateMenuSize()
        {
            // Adds 20 pixels of slack on each axis: a host 200 wide with padding 3 on both sides
            // gives a width of 226.
            _menu.Width = _controlHost.Width + _menu.Padding.Left + _menu.Padding.Right + 20;
            _menu.Height = _controlHost.Height + _menu.Padding.Top + _menu.Padding.Bottom + 20;
        }

        /// <summary>
        /// Forwards the value to the control, which copies it rather than keeping the reference.
        /// </summary>
        public void SetData(FirstLineIndent data)
        {
            _control.SetData(data);
        }

        /// <summary>
        /// Fills the caller's object from the control's internal copy.
        /// </summary>
        public void GetData(FirstLineIndent data)
        {
            _control.GetData(data);
        }

        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raised on every edit rather than on close, unlike the pattern in DropDownButton.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                FireEvent_DataChanged();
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
                UtilUI.CloseDropDown(_menu);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
