/*
 * Drives a context menu, attached through the ButtonMenuController base, with a start-arrowhead
 * submenu, an end-arrowhead submenu and a no-arrows item. A separate
 * LineArrowHeadMenuItemsController builds each submenu's items. This class raises their
 * DataChanged, DataUnchanged and TransientDataChanged events as its own and records in
 * LastChangedProperty which side the latest change touched. Hovering top-level items and closing a
 * submenu by keyboard adjust the transient (previewed) arrows, while clicks commit them. The
 * submenus hold no arrows until Init supplies the dialog factory, document and arrow collection.
 */
using minoTec.Interface;
using minoTec.Utility;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Controls {
    /// <summary>
    /// Process 2 LineArrowHeadMenuItemsController
    /// </summary>
    public class LineArrowHeadDualMenuController : ButtonMenuController, IDisposable {

        /// <summary>
        /// InitSubMenu creates these items and adds them to the menu in the order start, end,
        /// separator, no arrows.
        /// </summary>
        private ToolStripMenuItem _menuItemStartArrow;
        private ToolStripMenuItem _menuItemEndArrow;
        private ToolStripMenuItem _menuItemNoArrows;
        private ToolStripSeparator _menuItemSeparator;

        /// <summary>
        /// Each sub-controller fills the drop-down of the matching top-level item and holds that
        /// side's current and transient arrowhead.
        /// </summary>
        private LineArrowHeadMenuItemsController _startArrowMenuController;
        private LineArrowHeadMenuItemsController _endArrowMenuController;

        /// <summary>
        /// Set from the sender of the latest change event; Clear resets it to None.
        /// </summary>
        private ShapeElementaryPropertyType _lastChangedProperty;
        public ShapeElementaryPropertyType LastChangedProperty {
            get { return _lastChangedProperty; }
        }

        #region IDisposable members

        private bool _disposed;
        #endregion

        /// <summary>
        /// InitSubMenu must run first, because the sub-controllers are built on the drop-downs of
        /// the items it creates. Both sub-controllers share the same three handlers, which tell the
        /// sides apart by sender.
        /// </summary>
        public LineArrowHeadDualMenuController(RibbonMenuButton btn, ContextMenuStrip menu) :base(btn, menu) {
            this.InitSubMenu();

            _startArrowMenuController = new LineArrowHeadMenuItemsController(_menuItemStartArrow.DropDown, LineArrowHeadType.Start, true);
            _startArrowMenuController.DataChanged += new EventHandler(OnDataChanged);
            _startArrowMenuController.DataUnchanged += new EventHandler(OnDataUnchanged);
            _startArrowMenuController.TransientDataChanged += new EventHandler(OnTransientDataChanged);

            _endArrowMenuController = new LineArrowHeadMenuItemsController(_menuItemEndArrow.DropDown, LineArrowHeadType.End, true);
            _endArrowMenuController.DataChanged += new EventHandler(OnDataChanged);
            _endArrowMenuController.DataUnchanged += new EventHandler(OnDataUnchanged);
            _endArrowMenuController.TransientDataChanged += new EventHandler(OnTransientDataChanged);

            _menuItemMonitor.Init(_menu);
            _menuItemMonitor.SelectedMenuItemChanged += new EventHandler(_menuItemMonitor_SelectedMenuItemChanged);
        } 

        /// <summary>
        /// Both sides receive the same arrow collection. Each sub-controller's Init rebuilds its
        /// submenu, and SetMenuItems then rebuilds both again through UpdateArrowMenu.
        /// </summary>
        public void Init(IDialogFactory dialogFactory, IPicDocument picDoc, IStyleItemCollection arrows) {
            _startArrowMenuController.Init(dialogFactory, picDoc, arrows);
            _endArrowMenuController.Init(dialogFactory, picDoc, arrows);

            this.SetMenuItems();
        }

        #region IDisposable members

        ~LineArrowHeadDualMenuController() {
            Dispose(false);
        }

        /// <summary>
        /// Managed members are released only on the Dispose path, not from the finalizer, and the
        /// flag makes repeated calls return at once.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (_disposed == true)
                return;

            if (disposing == true) {
                if (_startArrowMenuController != null) {
                    _startArrowMenuController.Dispose();
                    _startArrowMenuController = null;
                }

                if (_menuItemEndArrow != null) {
                    _menuItemEndArrow.Dispose();
                    _menuItemEndArrow = null;
                }
            }

            _disposed = true;
        }

        #endregion

        /// <summary>
        /// Both sides get the same preview line colour, and each side's transient arrow is reset to
        /// its new current one.
        /// </summary>
        public void SetData(LineArrowHead startArrow, LineArrowHead endArrow, SimpleColor previewLineColor) {
            _startArrowMenuController.SetData(startArrow, previewLineColor);
            _endArrowMenuController.SetData(endArrow, previewLineColor);
        }

        /// <summary>
        /// Copies into a caller-supplied object instead of returning the controller's own instance,
        /// and ignores a null argument. The three getters below work the same way.
        /// </summary>
        public void GetCurrentStartArrow(LineArrowHead data) {
            if (data != null) {
                data.CopyFrom(_startArrowMenuController.CurrentData as IStyleData);
            }
        }

        public void GetCurrentEndArrow(LineArrowHead data) {
            if (data != null) {
                data.CopyFrom(_endArrowMenuController.CurrentData as IStyleData);
            }
        }

        public void GetTransientStartArrow(LineArrowHead data) {
            if (data != null) {
                data.CopyFrom(_startArrowMenuController.TransientData as IStyleData);
            }
        }

        public void GetTransientEndArrow(LineArrowHead data) {
            if (data != null) {
                data.CopyFrom(_endArrowMenuController.TransientData as IStyleData);
            }
        }

        public void UpdateArrowMenu() {
            _startArrowMenuController.UpdateMenu();
            _endArrowMenuController.UpdateMenu();
        }

        public void Clear() {
            _lastChangedProperty = ShapeElementaryPropertyType.None;
        }

        #region override methods

        protected override void SetMenuItems() {
            this.UpdateArrowMenu();
        }
        #endregion

        #region private methods

        /// <summary>
        /// The menu is emptied before the four items are added, so it holds only what this
        /// controller builds. The image margin is turned off on each item's drop-down.
        /// </summary>
        private void InitSubMenu() {
            _menuItemStartArrow = new ToolStripMenuItem();
            _menuItemStartArrow.Text = Properties.Resources.LineArrowHeadDualMenuController_StartArrowHead;
            _menuItemStartArrow.Image = Properties.Resources.LineArrow_Left;
            _menuItemStartArrow.DropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDown_Closed);
            _menuItemStartArrow.DropDown.Opening += new System.ComponentModel.CancelEventHandler(DropDown_Opening);

            _menuItemEndArrow = new ToolStripMenuItem();
            _menuItemEndArrow.Text = Properties.Resources.LineArrowHeadDualMenuController_EndArrowHead;
            _menuItemEndArrow.Image = Properties.Resources.LineArrow_Right;
            _menuItemEndArrow.DropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDown_Closed);
            _menuItemEndArrow.DropDown.Opening += new System.ComponentModel.CancelEventHandler(DropDown_Opening);

            _menuItemSeparator = new ToolStripSeparator();

            _menuItemNoArrows = new ToolStripMenuItem();
            _menuItemNoArrows.Text = Properties.Resources.LineArrowHeadDualMenuController_NoArrows;
            _menuItemNoArrows.Image = Properties.Resources.NoLineArrows;
            _menuItemNoArrows.Click += new EventHandler(_menuItemNoArrows_Click);

            UtilUI.ClearMenuItems(_menu.Items);
            _menu.Items.AddRange(new ToolStripItem[]{ _menuItemStartArrow, 
                                                    _menuItemEndArrow,
                                                    _menuItemSeparator,
                                                    _menuItemNoArrows });

            UtilUI.SetShowImageMarginForDropDown(_menuItemStartArrow, false);
            UtilUI.SetShowImageMarginForDropDown(_menuItemEndArrow, false);
            UtilUI.SetShowImageMarginForDropDown(_menuItemNoArrows, false);
        }

        /// <summary>
        /// A sub-controller as sender names its own side, the no-arrows item names both sides, and
        /// any other sender gives None.
        /// </summary>
        private void DetermineLastChangedProperty(object sender) {
            if (sender == _startArrowMenuController) {
                _lastChangedProperty = ShapeElementaryPropertyType.StartArrow;
            }
            else if (sender == _endArrowMenuController) {
                _lastChangedProperty = ShapeElementaryPropertyType.EndArrow;
            }
            else if (sender == _menuItemNoArrows) {
                _lastChangedProperty = ShapeElementaryPropertyType.StartEndArrow;
            }
            else {
                _lastChangedProperty = ShapeElementaryPropertyType.None;
            }
        }

        /// <summary>
        /// LastChangedProperty is set before the event is raised, so subscribers that read it in
        /// their handler see this sender's side. OnDataChanged follows the same order, while
        /// OnDataUnchanged leaves the property as it was.
        /// </summary>
        private void OnTransientDataChanged(object sender, EventArgs e) {
            try {
                DetermineLastChangedProperty(sender);
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataUnchanged(object sender, EventArgs e) {
            try {
                FireEvent_DataUnchanged();    
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e) {
            try {
                DetermineLastChangedProperty(sender);
                FireEvent_DataChanged();    
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Closing a submenu from the keyboard drops its preview. That side's transient arrow is
        /// reset to the current one, DataUnchanged is raised and the whole menu closes. Closes for
        /// any other reason change nothing here.
        /// </summary>
        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            try {
                if (e.CloseReason == ToolStripDropDownCloseReason.Keyboard) {
                    if (sender == _menuItemStartArrow.DropDown) {
                        _startArrowMenuController.SynchronizeTransientDataToCurrent();
                        FireEvent_DataUnchanged();
                        _menu.Close();
                    }
                    else if (sender == _menuItemEndArrow.DropDown) {
                        _endArrowMenuController.SynchronizeTransientDataToCurrent();
                        FireEvent_DataUnchanged();
                        _menu.Close();
                    }
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Before a submenu opens, its Edit item is enabled only when that side's current arrow has
        /// data.
        /// </summary>
        private void DropDown_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                if (sender == _menuItemStartArrow.DropDown) {
                    _startArrowMenuController.SetMenuStatus();
                }
                else if (sender == _menuItemEndArrow.DropDown) {
                    _endArrowMenuController.SetMenuStatus();
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Resets both current arrows, then reuses OnDataChanged with the menu item as sender, so
        /// LastChangedProperty becomes StartEndArrow.
        /// </summary>
        private void _menuItemNoArrows_Click(object sender, EventArgs e) {
            try {
                _startArrowMenuController.UnsetArrow();
                _endArrowMenuController.UnsetArrow();

                OnDataChanged(sender, e);
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Highlighting the no-arrows item clears both transient arrows. Highlighting any other
        /// top-level item restores them from the current arrows. In either case both sides count as
        /// changed.
        /// </summary>
        private void _menuItemMonitor_SelectedMenuItemChanged(object sender, EventArgs e) {
            try {
                int index = _menuItemMonitor.SelecteMenuItemIndex;
                if (UtilUI.GetMenuItemByIndex(_menu, index) == _menuItemNoArrows) {
                    _startArrowMenuController.UnsetTransientData();
                    _endArrowMenuController.UnsetTransientData();
                }
                else {
                    _startArrowMenuController.SynchronizeTransientDataToCurrent();
                    _endArrowMenuController.SynchronizeTransientDataToCurrent();
                }

                _lastChangedProperty = ShapeElementaryPropertyType.StartEndArrow;

                this.FireEvent_TransientDataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The finalizer is suppressed because cleanup has already run.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
