/*
 * Drives a ribbon menu button whose drop-down menu chooses the arrow head for one end of a line,
 * chosen by the arrow type given at construction. The work is delegated to a
 * LineArrowHeadMenuItemsController on the same menu; this class re-raises its three events through
 * its own FireEvent methods and copies its current or transient arrow into caller-supplied
 * objects. Init must be called before the menu is used, since it passes the dialog factory,
 * document and arrow collection and then fills the menu.
 */
using System;

using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    internal class LineArrowHeadSingleMenuController : ButtonMenuController, IDisposable
    {
        LineArrowHeadMenuItemsController _arrowMenuController;
        LineArrowHeadType _arrowType;

        #region ctor/dtor
        public LineArrowHeadSingleMenuController(RibbonMenuButton btn, ContextMenuStrip menu, LineArrowHeadType arrowType)
            :base(btn, menu)
        {
            _arrowType = arrowType;
            _arrowMenuController = new LineArrowHeadMenuItemsController(menu, arrowType, false);
            // Each handler below re-raises the event as this controller's own, so owners subscribe
            // here and not to the items controller.
            _arrowMenuController.DataChanged += OnDataChanged;
            _arrowMenuController.DataUnchanged += OnDataUnchanged;
            _arrowMenuController.TransientDataChanged += OnTransientDataChanged;
        }

        public void Init(IDialogFactory dialogFactory, IPicDocument picDoc, IStyleItemCollection arrows)
        {
            _arrowMenuController.Init(dialogFactory, picDoc, arrows);
            // Fills the menu only after the items controller has its data; filling earlier would
            // have no arrows to list.
            SetMenuItems();
        }

        ~LineArrowHeadSingleMenuController()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && _arrowMenuController != null)
                {
                    _arrowMenuController.Dispose();
                    _arrowMenuController = null;
                }

                _disposed = true;
            }
        }
        #endregion ctor/dtor
        #region functions
        /// <summary>
        /// The preview line colour is passed through for drawing the menu items.
        /// </summary>
        public void SetData(LineArrowHead arrow, SimpleColor previewLineColor)
        {
            _arrowMenuController.SetData(arrow, previewLineColor);        
        }

        /// <summary>
        /// Copies into the caller's object rather than returning the inner one, so the caller
        /// cannot change the items controller's state; null is ignored.
        /// </summary>
        public void GetCurrentArrow(LineArrowHead data) //响应用户的交互操作, 结果保存到data里面
        {
            if (data != null)
            {
                data.CopyFrom(_arrowMenuController.CurrentData);
            }
        }

        /// <summary>
        /// The transient arrow is the one under interaction before it is committed, as opposed to
        /// CurrentData.
        /// </summary>
        public void GetTransientArrow(LineArrowHead data) //响应用户的交互操作, 结果保存到data里面
        {
            if (data != null)
            {
                data.CopyFrom(_arrowMenuController.TransientData);
            }
        }

        public void UpdateMenu()
        {
            _arrowMenuController.UpdateMenu();
        }

        /// <summary>
        /// Any call of the base hook for filling the menu is answered by refreshing the items
        /// through the items controller.
        /// </summary>
        protected override void SetMenuItems()
        {
            UpdateMenu();
        }
        #endregion functions
        #region events: 将控件的事件转移到当前类
        void OnTransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                FireEvent_TransientDataChanged();
            }
            catch (Exception err)
            {
                // Exceptions thrown by subscribers are shown here and do not propagate back into
                // the menu controller's event code.
                LogHelper.ShowError(err);
            }
        }
        void OnDataUnchanged(object sender, EventArgs e)
        {
            try
            {
                FireEvent_DataUnchanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }
        void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                FireEvent_DataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }
        #endregion events
        #region IDisposable Members
        bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
