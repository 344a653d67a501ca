/*
 * A split ribbon button for choosing numbered-list settings: its drop-down is a ContextMenuStrip
 * holding a UCNumberedLists panel above three owner-painted commands for no numbering, editing and
 * setting the starting value. Two settings objects are kept: _currentData, the committed choice,
 * and _transientData, a preview that hover and panel events change and that SynchronizeData resets
 * to a copy of the committed one. Panel events, menu clicks and dialogs end either in
 * ProcessDataChanged, which raises DataChanged, or in DataUnchanged, while TransientDataChanged
 * reports previews. The menu items are rebuilt on each layout and the menu is resized each time it
 * opens.
 */
using minoTec.Controls.Properties;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ToolStripItem = System.Windows.Forms.ToolStripItem;

namespace minoTec.Controls
{
    public class NumberedListButton : DropDownButton, IDataEventListener
    {
        #region Member Fields

        private NumberedListSettings _currentData = new NumberedListSettings();      // keep user's last choice
        private NumberedListSettings _transientData = new NumberedListSettings();    // keep data just before becoming selected
        private UCNumberedLists _numberedListsControl;
        private ContextMenuStrip _menu;
        /// <summary>
        /// Set by ProcessDataChanged and cleared when the drop-down opens; if it is still false
        /// when the drop-down closes, DataUnchanged is raised.
        /// </summary>
        private bool _isDataChanged;
        /// <summary>
        /// These hover flags let the mouse-move handler react only when the pointer enters an item,
        /// not on every move; MouseLeave clears them.
        /// </summary>
        private bool _isMouseOnNoNumberingsItem;
        private bool _isMouseOnNormalItem;

        private ToolStripMenuItem _itemNoNumbering;
        private ToolStripMenuItem _itemEditNumbering;
        private ToolStripMenuItem _itemSetNumberingValue;
        private ToolStripSeparator _itemSeparator;
        private ToolStripControlHost _itemChooseSymbol;

        #endregion

        #region .ctor

        public NumberedListButton()
        {
            // The panel's commit, cancel and preview events feed the same paths that the menu
            // items use.
            _numberedListsControl = new UCNumberedLists();
            _numberedListsControl.DataChanged += OnDataChanged;
            _numberedListsControl.DataUnchanged += OnDataUnchanged;
            _numberedListsControl.TransientDataChanged += OnTransientDataChanged;

            _menu = new ContextMenuStrip();
            // Auto sizing is off because UpdateMenuSize computes the menu's width and height from
            // the hosted panel.
            _menu.AutoSize = false;
            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;

            InitButton();
        }

        #endregion

        #region Public Methods

        public void SetData(NumberedListSettings data)
        {
            // Copies the caller's settings instead of keeping the object, then resets the preview
            // to match; the CurrentData setter, by contrast, stores the given reference.
            _currentData.CopyFrom(data);
            SynchronizeData();
        }

        #endregion

        #region Protected Methods

        protected override void OnDropDownControlOpening(object sender, CancelEventArgs e)
        {
            try
            {
                // Reset on each opening so the close handler can tell whether anything was
                // committed while this drop-down was open.
                _isDataChanged = false;

                SystemEnv env = SystemEnv.GetInstance();
                // The panel is re-initialized with the global text lists and the committed choice
                // on every opening, and the menu is then resized to the panel's size.
                _numberedListsControl.Init();
                _numberedListsControl.SetList(env.TextLists);
                _numberedListsControl.SetCurrentData(_currentData);

                UpdateMenuSize();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected override void OnDropDownControlClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                base.OnDropDownControlClosed(sender, e);

                if (!_isDataChanged)
                {
                    this.FireEvent_DataUnchanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The panel and the menu are created in the constructor, so they are disposed
                // here; setting them to null makes a later call skip them.
                if (_numberedListsControl != null)
                {
                    _numberedListsControl.Dispose();
                    _numberedListsControl = null;
                }

                if (_menu != null)
                {
                    _menu.Dispose();
                    _menu = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each layout builds new menu items, dropping the items added before.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // Because the items are recreated on each layout pass, the item fields always hold the
            // latest instances, which the menu-item handlers compare against sender.
            this.DropDownControl = _menu;
            this.SetMenuItems();
        }

        protected override void OnBaseClicked(MouseEventArgs e)
        {
            // A left click on the main part applies the default numbered list directly;
            // _currentData is already set, so ProcessDataChanged is told not to read it back from
            // the panel.
            if (e.Button == MouseButtons.Left)
            {
                SystemEnv env = SystemEnv.GetInstance();
                _currentData.CopyFrom(env.TextLists.DefaultNumberedList);
                _numberedListsControl.SetCurrentData(_currentData);

                this.ProcessDataChanged(false);
            }

            base.OnBaseClicked(e);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Public callback, separate from the private OnDataChanged(object, EventArgs) that handles
        /// the panel: a NumberedListSettings is copied into the preview, and anything else is
        /// unboxed as an int and used as the starting number. TransientDataChanged is raised even
        /// when the conversion fails.
        /// </summary>
        public void OnDataChanged(object data)
        {
            try
            {
                NumberedListSettings newData = data as NumberedListSettings;
                if (newData == null)
                {
                    // For example a boxed 5 sets StartingNumber to 5 and leaves the rest of the
                    // preview unchanged; null or a non-int value throws and the preview stays as
                    // it was.
                    _transientData.StartingNumber = (int)data;
                }
                else
                {
                    _transientData.CopyFrom(newData);
                }
            }
            catch (Exception)
            {
                //that data cannot be converted to transient data
            }

            FireEvent_TransientDataChanged();
        }

        #endregion

        #region Private Methods

        private void InitButton()
        {
            this.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this.SplitDistance = 13;
            this.ImageLocation = RibbonMenuButton.EImageLocation.Top;
        }

        private void SetMenuItems()
        {
            // Each call clears the old items and creates new ones, with handlers attached only to
            // the new instances.
            _menu.Items.Clear();

            // The panel is hosted as the first item; the three commands below it share one
            // MouseMove, MouseLeave and Click handler, which tells them apart by sender.
            _itemChooseSymbol = new ToolStripControlHost(_numberedListsControl);
            _itemChooseSymbol.AutoSize = false;
            _itemChooseSymbol.Margin = new Padding(-7, 0, 2, 0);
            _menu.Items.Add(_itemChooseSymbol);

            _itemSeparator = new ToolStripSeparator();
            _menu.Items.Add(_itemSeparator);

            _itemNoNumbering = new ToolStripMenuItem();
            _itemNoNumbering.Visible = true;
            _itemNoNumbering.MouseMove += OnBulletMenuItem_MouseMove;
            _itemNoNumbering.MouseLeave += OnBulletMenuItem_MouseLeave;
            _itemNoNumbering.Click += OnBulletMenuItem_Click;
            this.ConfigMenuItem(_itemNoNumbering);
            _menu.Items.Add(_itemNoNumbering);

            _itemEditNumbering = new ToolStripMenuItem();
            _itemEditNumbering.Visible = true;
            _itemEditNumbering.MouseMove += OnBulletMenuItem_MouseMove;
            _itemEditNumbering.MouseLeave += OnBulletMenuItem_MouseLeave;
            _itemEditNumbering.Click += OnBulletMenuItem_Click;
            this.ConfigMenuItem(_itemEditNumbering);
            _menu.Items.Add(_itemEditNumbering);

            _itemSetNumberingValue = new ToolStripMenuItem();
            _itemSetNumberingValue.Visible = true;
            _itemSetNumberingValue.MouseMove += OnBulletMenuItem_MouseMove;
            _itemSetNumberingValue.MouseLeave += OnBulletMenuItem_MouseLeave;
            _itemSetNumberingValue.Click += OnBulletMenuItem_Click;
            this.ConfigMenuItem(_itemSetNumberingValue);
            _menu.Items.Add(_itemSetNumberingValue);

            this.UpdateMenuSize();
        }

        private void UpdateMenuSize()
        {
            // The hosted control's size sets the host's size, and its width that of every item.
            _itemChooseSymbol.Size = _numberedListsControl.Size;
            this.SetMenuItemWidth(_numberedListsControl.Width);
            _menu.Width = _itemChooseSymbol.Width + _menu.Padding.Left + _menu.Padding.Right;

            // Example: a 200-pixel-high panel, a separator and three 24-pixel items with no
            // padding give 200 + separator height + 72, plus the menu's top and bottom padding.
            int height = 0;
            foreach (ToolStripItem item in _menu.Items)
            {
                height += item.Height + item.Padding.Top + item.Padding.Bottom;
            }
            height += _menu.Padding.Top + _menu.Padding.Bottom;
            _menu.Height = height;
        }

        private void SetMenuItemWidth(int width)
        {
            foreach (ToolStripItem item in _menu.Items)
            {
                item.Width = width;
            }
        }

        private void SynchronizeData()
        {
            // Makes the preview equal to the committed settings; this runs after every commit and
            // before the edit dialog opens.
            _transientData?.CopyFrom(_currentData);
        }

        private void ConfigMenuItem(ToolStripMenuItem item)
        {
            item.AutoSize = false;
            item.Height = 24;
            // This width is replaced by SetMenuItemWidth once SetMenuItems ends with
            // UpdateMenuSize; the fixed 24-pixel height is what UpdateMenuSize adds up.
            item.Width = _numberedListsControl.Width + 3;
            item.Paint += OnMenuItemPaint;
        }

        private void DrawItem(Graphics g, Rectangle r, Image img, string strText, Font ft, Color cr)
        {
            int leftMarign = 5;
            int iTextX;

            // The optional image is drawn vertically centered in r, and the text starts 4 pixels
            // to its right.
            if (img != null)
            {
                iTextX = r.X + leftMarign;
                int iImgY = r.Y + (r.Height - img.Height) / 2;
                g.DrawImage(img, iTextX, iImgY, img.Width, img.Height);
                iTextX += img.Width + 4;
            }
            else
            {
                // Without an image the text is indented as if a 16-pixel image and its 4-pixel gap
                // were there, so it starts at X + 25 and lines up with the edit item's caption
                // when that image is 16 pixels wide.
                iTextX = r.X + leftMarign + 16 + 4;
            }

            UtilDrawing.DrawTextCenterAtY(g, strText, iTextX, r.Y + r.Height / 2, cr, ft);
        }

        private void CollectDataFromUI()
        {
            _numberedListsControl.GetCurrentData(_currentData);
        }

        private void UpdateTransientDataFromUI()
        {
            _numberedListsControl.GetTransientData(_transientData);
        }

        private void ProcessDataChanged(bool collectData = true)
        {
            // Shared commit path: setting this flag stops the close handler from also raising
            // DataUnchanged; collectData is false when _currentData was already written directly.
            _isDataChanged = true;
            if (collectData)
            {
                CollectDataFromUI();
            }

            SynchronizeData();
            this.FireEvent_DataChanged();
        }

        private void ConfigCurrentNumberedList()
        {
            bool changed = false;

            // The preview is reset to the committed settings before the dialog opens. On OK the
            // dialog writes straight into _currentData, so ProcessDataChanged skips reading the
            // panel; Cancel raises DataUnchanged.
            SynchronizeData();
            using (FormEditNumberedList dlg = new FormEditNumberedList(this, true))
            {
                dlg.SetData(_currentData);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    dlg.GetData(_currentData);
                    changed = true;
                }
            }

            if (changed)
            {
                ProcessDataChanged(false);
            }
            else
            {
                FireEvent_DataUnchanged();
            }
        }

        private void ConfigNumberingValue()
        {
            bool isSelectedNumberingValueChanged = false;

            using (FormSetNumberingValue dlg = new FormSetNumberingValue(_currentData.StartingNumber, this))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only a different starting number counts as a change; OK with the same value,
                    // or Cancel, raises DataUnchanged.
                    if (dlg.CurrentStartingNumber != _currentData.StartingNumber)
                    {
                        _currentData.StartingNumber = dlg.CurrentStartingNumber;
                        isSelectedNumberingValueChanged = true;
                        ProcessDataChanged(false);
                    }
                }

                if (!isSelectedNumberingValueChanged)
                {
                    FireEvent_DataUnchanged();
                }
            }
        }

        #endregion

        #region MenuItem Event Handlers

        private void OnBulletMenuItem_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Entering the no-numbering item previews empty settings: the preview is cleared
                // and TransientDataChanged is raised once per entry.
                if (sender == _itemNoNumbering)
                {
                    bool originalMouseOnNoNumberings = _isMouseOnNoNumberingsItem;
                    _isMouseOnNoNumberingsItem = true;
                    if (originalMouseOnNoNumberings != _isMouseOnNoNumberingsItem)
                    {
                        _transientData.Clear();

                        FireEvent_TransientDataChanged();
                    }
                }
                else if (sender == _itemEditNumbering ||
                    sender == _itemSetNumberingValue)
                {
                    // Entering the edit or set-value item raises DataUnchanged once per entry.
                    bool originalMouseOnNormalItems = _isMouseOnNormalItem;
                    _isMouseOnNormalItem = true;
                    if (originalMouseOnNormalItems != _isMouseOnNormalItem)
                    {
                        FireEvent_DataUnchanged();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnBulletMenuItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (sender == _itemNoNumbering)
                {
                    _isMouseOnNoNumberingsItem = false;
                }
                else if (sender == _itemEditNumbering ||
                    sender == _itemSetNumberingValue)
                {
                    _isMouseOnNormalItem = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnBulletMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // data is _currentData itself, not a copy, so Reset and NumeralType.None change
                // the committed settings before they are reported.
                NumberedListSettings data = _currentData;

                if (sender == _itemNoNumbering)
                {
                    data.Reset();
                    data.NumeralType = NumeralType.None;
                    ProcessDataChanged(false);
                }
                else if (sender == _itemEditNumbering)
                {
                    this.ConfigCurrentNumberedList();
                }
                else if (sender == _itemSetNumberingValue)
                {
                    this.ConfigNumberingValue();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnMenuItemPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // Only the three command items get this handler through ConfigMenuItem, and only
                // the edit item has an image.
                Image img = null;
                string strText = string.Empty;

                if (sender == _itemNoNumbering)
                {
                    strText = Resources.NumberedListButton_NoNumbering;
                }
                else if (sender == _itemEditNumbering)
                {
                    img = Resources.edit;
                    strText = Resources.NumberedListButton_Edit;
                }
                else if (sender == _itemSetNumberingValue)
                {
                    strText = Resources.NumberedListButton_SetNumberingValue;
                }

                // Laid out in the item's own rectangle: under Mono the clip rectangle is the whole menu's.
                DrawItem(e.Graphics, new Rectangle(Point.Empty, ((ToolStripItem)sender).Bounds.Size), img, strText, _menu.Font, _menu.ForeColor);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        #endregion

        #region UCNumberedLists' Event Handlers

        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                // A commit from the panel: its selection is read back into _currentData, the
                // preview is synchronized and DataChanged raised before the menu closes.
                this.ProcessDataChanged(true);
                _menu.Close();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void OnDataUnchanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared before the menu closes, so this cancel from the panel counts as
                // unchanged.
                _isDataChanged = false;
                this.FireEvent_DataUnchanged();
                _menu.Close();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // The panel's preview is copied into _transientData before listeners are told.
                this.UpdateTransientDataFromUI();
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        #endregion

        #region Properties

        public override object TransientData
        {
            // Returns the live preview object, not a copy.
            get { return _transientData; }
        }

        public override object CurrentData
        {
            get
            {
                return _currentData;
            }
            set
            {
                // Stores the given reference, or null when value is not a NumberedListSettings,
                // then copies it into the preview.
                _currentData = value as NumberedListSettings;
                this.SynchronizeData();
            }
        }

        #endregion
    }
}
