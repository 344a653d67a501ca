/*
 * Keeps toolbar buttons in step with the command state of the domain controller. AddItem registers
 * each button under a command id and stores that id in the button's Tag; a click reads the id back
 * and asks the controller to run that command. When the controller raises
 * AskToUpdateControlStatus, every registered button takes its enabled flag and tooltip from the
 * matching command, and the zoom box is enabled only while an image is open. Errors from clicks
 * and status updates are shown through LogHelper instead of propagating.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Domain
{
    class ToolbarButtonsController
    {
        private Dictionary<UICommandID, ToolStripButton> _vItems;

        private IDomainController _domainController;
        private ZoomBoxControl _zoomControl;
        private IPicBox _picBox;

        public ToolbarButtonsController(IDomainController domainController, ToolStripComboBox toolComboZoom, IPicBox picBox)
        {
            _vItems = new Dictionary<UICommandID, ToolStripButton>();
            _domainController = domainController;
            _picBox = picBox;
            _zoomControl = new ZoomBoxControl(toolComboZoom, _picBox);
            _domainController.AskToUpdateControlStatus += new EventHandler(_domainController_AskToUpdateControlStatus);
        }
        /// <summary>
        /// Registering an id again replaces the stored button, but each call attaches another Click
        /// handler, so adding the same button twice makes one click run the command twice.
        /// </summary>
        public void AddItem(UICommandID id, ToolStripButton btnItem)
        {
            if (btnItem != null)
            {
                if (_vItems.ContainsKey(id))
                {
                    _vItems[id] = btnItem;
                }
                else
                {
                    _vItems.Add(id, btnItem);
                }
                btnItem.Click += new EventHandler(OnButtonClick);
                btnItem.Tag = id;
            }
        }
        public void UpdateCommandStatus()
        {
            // Commands with no registered button are skipped, and buttons with no matching command
            // keep their current state.
            foreach (var item in _domainController.GetCommands())
            {
                UICommandID id = item.Key;
                CommandDef cmd = item.Value;
                if (_vItems.ContainsKey(id))
                {
                    ToolStripButton btn = _vItems[id];
                    SetButtonItemStatus(btn, cmd);
                }
            }
        }
        private void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                UICommandID id = (UICommandID)((sender as ToolStripButton).Tag);
                _domainController.DoAction(id);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void _domainController_AskToUpdateControlStatus(object sender, EventArgs e)
        {
            try
            {
                UpdateCommandStatus();
                SetZoomBoxStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void SetButtonItemStatus(ToolStripButton btn, CommandDef cmd)
        {
            if (btn != null && cmd != null)
            {
                btn.Enabled = cmd.IsEnabled;
                btn.ToolTipText = cmd.Tooltip;
            }
        }
        private void SetZoomBoxStatus()
        {
            bool b = _picBox.HasImageOpened;
            _zoomControl.Enabled = b;
        }
    }
}
