/*
 * Lets a drop-down button insert placeholder tokens such as <%ImageName%> into a text box. The
 * constructor stores the button, text box and tooltip, then InitMembers fills the button's
 * drop-down menu and subscribes to events. Clicking a menu item pastes that item's token into the
 * text box. The button's Enabled state follows the text box's Enabled state from then on. Errors
 * raised in either handler are passed to LogHelper.ShowError rather than thrown.
 */
namespace minoTec.Controls
{
    using minoTec.Controls.Properties;
    using minoTec.Utility;
    using System;
    using System.Windows.Forms;

    public class VariableButtonController
    {
        private TextBox _txtBox;
        private RibbonMenuButton _btn;
        private ToolTip _tooltip;

        /// <summary>
        /// btn and txtBox must not be null, because InitMembers dereferences both. tooltip may be
        /// null, and the tooltip is then skipped.
        /// </summary>
        public VariableButtonController(
            RibbonMenuButton btn,
            TextBox txtBox,
            ToolTip tooltip)
        {
            _btn = btn;
            _txtBox = txtBox;
            _tooltip = tooltip;

            this.InitMembers();
        }

        private void InitMembers()
        {
            ContextMenuStrip contextMenu = _btn.DropDownControl;
            if (null != contextMenu)
            {
                // Each item's Tag holds the literal token a click inserts. The visible text comes
                // from resources.
                ToolStripMenuItem[] items = new ToolStripMenuItem[]
                {
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableImageName) { Tag = "<%ImageName%>" },
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableImageSize) { Tag = "<%ImageSize%>" },
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableUserName) { Tag = "<%UserName%>" },
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableDomainName) { Tag = "<%DomainName%>" },
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableMachineName) { Tag = "<%MachineName%>" },
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableCurrentDate) { Tag = "<%CurrentDate%>" },
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableCurrentTime) { Tag = "<%CurrentTime%>" },
                    new ToolStripMenuItem(Resources.VariableButtonController_VariableCurrentDateTime) { Tag = "<%CurrentDateTime%>" },
                };
                foreach (ToolStripMenuItem item in items)
                {
                    item.Click += new EventHandler(this.OnMenuItemClick);
                }

                // Clearing first replaces any items the drop-down already held, rather than
                // appending to them.
                contextMenu.Items.Clear();
                contextMenu.Items.AddRange(items);
            }

            if (null != _tooltip)
            {
                _tooltip.SetToolTip(_btn, Resources.VariableButtonController_Tooltip);
            }

            _txtBox.EnabledChanged += new EventHandler(this.OnTextBox_EnabledChanged);
        }

        private void OnMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // Clicks are ignored while the text box is disabled. Paste replaces the current
                // selection, or inserts at the caret when nothing is selected.
                if (_txtBox.Enabled && (null != item))
                {
                    _txtBox.Paste(item.Tag as string);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnTextBox_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs only when the text box's Enabled changes, so the button is not synced
                // at construction.
                _btn.Enabled = _txtBox.Enabled;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
