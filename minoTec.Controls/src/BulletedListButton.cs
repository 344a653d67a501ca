/*
 * A ribbon split button for choosing a bulleted-list style, whose drop-down is a hand-sized
 * ContextMenuStrip holding a hosted UCBulletedLists picker, a separator, a "No Bullets" item and
 * an "Edit" item. The button keeps two settings objects: _currentData holds the committed choice
 * and _transientData holds a hover preview. Opening the drop-down loads the system text lists and
 * the current choice into the picker. Picker commits, the "No Bullets" item, the edit dialog and a
 * click on the main button part all end in ProcessDataChanged, which raises DataChanged. Hover
 * previews raise TransientDataChanged, and a drop-down that closes with nothing committed raises
 * DataUnchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

using minoTec.Utility;
using minoTec.Interface;

using minoTec.Controls.Properties;


namespace minoTec.Controls
{
    public class BulletedListButton : DropDownButton, IDataEventListener
    {
        /// <summary>
        /// The committed settings, returned by CurrentData and GetData. The picker, the "No
        /// Bullets" item, the edit dialog and the main-button click all write into this object in
        /// place with CopyFrom or Reset.
        /// </summary>
        private BulletedListSettings _currentData = new BulletedListSettings();
        /// <summary>
        /// The preview settings. Hovering over a picker entry or "No Bullets" overwrites them, and
        /// SynchronizeData copies _currentData back over them after every commit, which discards
        /// any preview.
        /// </summary>
        private BulletedListSettings _transientData = new BulletedListSettings();

        private UCBulletedLists _bulletedListsControl;
        private ContextMenuStrip _menu;

        /// <summary>
        /// Cleared when the drop-down opens and set by ProcessDataChanged. OnDropDownControlClosed
        /// reads it to decide whether the opening ended without a commit.
        /// </summary>
        private bool _isDataChanged;
        /// <summary>
        /// The two hover flags let MouseMove, which fires on every pointer move, act only on the
        /// first move after the pointer enters an item. MouseLeave resets them.
        /// </summary>
        private bool _isMouseOnNoBulletsItem;
        private bool _isMouseOnEditItem;

        private ToolStripMenuItem _itemNoBullet;
        private ToolStripMenuItem _itemEditBullet;
        private ToolStripSeparator _itemSeparator;
        private ToolStripControlHost _itemChooseSymbol;

        #region  override

        public override object TransientData
        {
            get { return _transientData; }
        }

        public override object CurrentData
        {
            get { return _currentData; }
            // Unlike SetData, the setter keeps the given object itself, so later commits write
            // into the caller's instance. A value of another type becomes null here, and OnLayout
            // later replaces that null with a new settings object.
            set
            {
                _currentData = value as BulletedListSettings;
                SynchronizeData();
            }
        }

        /// <summary>
        /// The settings objects are created with the fields, so SetData or CurrentData may be used
        /// before the first layout.
        /// </summary>
        public BulletedListButton()
        {
            _bulletedListsControl = new UCBulletedLists();
            // The picker's three events map onto commit (OnDataChanged), cancel (OnDataUnchanged)
            // and preview (OnTransientDataChanged).
            _bulletedListsControl.DataChanged += new EventHandler(OnDataChanged);
            _bulletedListsControl.DataUnchanged += new EventHandler(OnDataUnchanged);
            _bulletedListsControl.TransientDataChanged += new EventHandler(OnTransientDataChanged);

            _menu = new ContextMenuStrip();
            // With AutoSize off, the menu gets its size only from UpdateMenuSize.
            _menu.AutoSize = false;
            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;

            InitButton();
        }

        /// <summary>
        /// Copies into the existing object, so references already handed out stay valid. The
        /// preview is reset to match, and no event is raised.
        /// </summary>
        public void SetData(BulletedListSettings data)
        {
            _currentData.CopyFrom(data);
            SynchronizeData();
        }
        /// <summary>
        /// A null target is ignored. The caller gets a copy, so changing it does not touch the
        /// button's state.
        /// </summary>
        public void GetData(BulletedListSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(_currentData);
            }
        }
        public void GetTransientData(BulletedListSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(_transientData);
            }
        }

        #endregion

        #region overrided

        protected override void OnDropDownControlOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A new opening starts uncommitted, so closing without a pick will raise
                // DataUnchanged.
                _isDataChanged = false;

                SystemEnv sysEnv = SystemEnv.GetInstance();

                // The picker is re-initialised, then given the system's list set, then told which
                // entry is current. UpdateMenuSize runs last because the picker's size may have
                // changed.
                _bulletedListsControl.Init();
                _bulletedListsControl.SetList(sysEnv.TextLists);
                _bulletedListsControl.SetCurrentData(_currentData);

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
                // The base handler runs first. DataUnchanged is raised only if no commit happened
                // since the drop-down opened.
                base.OnDropDownControlClosed(sender, e);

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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_bulletedListsControl != null)
                {
                    _bulletedListsControl.Dispose();
                    _bulletedListsControl = null;
                }
                if (_menu != null)
                {
                    _menu.Dispose();
                    _menu = null;
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // OnLayout runs whenever the control lays out, so the settings objects are only
            // created when missing, and the menu items are rebuilt.
            DropDownControl = _menu;

            // CurrentData can store null when given an object of another type. These checks
            // restore usable objects before the menu is rebuilt.
            if (_currentData == null)
                _currentData = new BulletedListSettings();
            if (_transientData == null)
                _transientData = new BulletedListSettings();
            SetMenuItems();
        }

        protected override void OnBaseClicked(MouseEventArgs e)
        {
            // A left click on the main part of the button applies the system's default bulleted
            // list without opening the menu.
            if (e.Button == MouseButtons.Left)
            {
                SystemEnv sysEnv = SystemEnv.GetInstance();
                // The default is copied into _currentData and pushed into the picker.
                // ProcessDataChanged then runs with collectData false, because collecting from the
                // picker would overwrite the value that was just set.
                _currentData.CopyFrom(sysEnv.TextLists.DefaultBulletedList);

                _bulletedListsControl.SetCurrentData(_currentData);
                ProcessDataChanged(false);
            }
            base.OnBaseClicked(e);
        }

        /// <summary>
        /// A public entry for outside data that only updates the preview and never the committed
        /// settings. An argument of another type is ignored, any exception from the copy is
        /// swallowed, and TransientDataChanged is raised in every case.
        /// </summary>
        public void OnDataChanged(object data)
        {
            try
            {
                BulletedListSettings bulletedListParam = data as BulletedListSettings;
                if (bulletedListParam != null)
                {
                    _transientData.CopyFrom(bulletedListParam);
                }
            }
            catch (Exception)
            {

            }
            FireEvent_TransientDataChanged();
        }

        #endregion

        #region internal

        private void InitButton()
        {
            this.SplitButton = ESplitbutton.Yes;
            this.SplitDistance = 13;
            this.ImageLocation = EImageLocation.Top;
        }

        private void SetMenuItems()
        {
            _menu.Items.Clear();
            // The picker is the first item. Its host has AutoSize off so that UpdateMenuSize can
            // give it the picker's exact size.
            _itemChooseSymbol = new ToolStripControlHost(_bulletedListsControl);
            _itemChooseSymbol.AutoSize = false;
            _itemChooseSymbol.Margin = new Padding(-7, 0, 2, 0);
            _menu.Items.Add(_itemChooseSymbol);

            _itemSeparator = new ToolStripSeparator();
            _menu.Items.Add(_itemSeparator);

            _itemNoBullet = new ToolStripMenuItem();
            _itemNoBullet.Visible = true;
            // Both text items share one set of mouse, click and paint handlers, which tell them
            // apart by comparing sender with _itemNoBullet and _itemEditBullet.
            _itemNoBullet.MouseMove += new MouseEventHandler(OnBulletMenuItem_MouseMove);
            _itemNoBullet.MouseLeave += new EventHandler(OnBulletMenuItem_MouseLeave);
            _itemNoBullet.Click += new EventHandler(OnBulletMenuItem_Click);
            ConfigMenuItem(_itemNoBullet);
            _menu.Items.Add(_itemNoBullet);

            _itemEditBullet = new ToolStripMenuItem();
            _itemEditBullet.Visible = true;
            _itemEditBullet.MouseMove += new MouseEventHandler(OnBulletMenuItem_MouseMove);
            _itemEditBullet.MouseLeave += new EventHandler(OnBulletMenuItem_MouseLeave);
            _itemEditBullet.Click += new EventHandler(OnBulletMenuItem_Click);
            ConfigMenuItem(_itemEditBullet);
            _menu.Items.Add(_itemEditBullet);

            // The items are recreated on each call, so the handlers' sender comparisons only match
            // the latest instances stored in the fields.
            UpdateMenuSize();
        }

        private void UpdateMenuSize()
        {
            // The hosted control's size sets the host's size, and its width that of every item
            // and of the menu itself.
            _itemChooseSymbol.Size = _bulletedListsControl.Size;
            SetMenuItemWidth(_bulletedListsControl.Width);

            // The menu width is the host width plus the menu's left and right padding.
            _menu.Width = _itemChooseSymbol.Width + _menu.Padding.Left + _menu.Padding.Right;

            int childrenLogicalHeight = 0;
            foreach (ToolStripItem item in _menu.Items)
            {
                // The height is the sum of each item's height and vertical padding, plus the
                // menu's own. For example, items of height 200, 6, 24 and 24 with no item padding
                // and a menu padding of 2 top and 2 bottom give 256.
                childrenLogicalHeight = childrenLogicalHeight + item.Height + item.Padding.Top + item.Padding.Bottom;
            }

            childrenLogicalHeight = childrenLogicalHeight
                + _menu.Padding.Top + _menu.Padding.Bottom;

            _menu.Height = childrenLogicalHeight;
        }

        /// <summary>
        /// This sets every item, separator included, to one width, which replaces the width that
        /// ConfigMenuItem gave them.
        /// </summary>
        private void SetMenuItemWidth(int width)
        {
            foreach (ToolStripItem item in _menu.Items)
            {
                item.Width = width;
            }
        }

        /// <summary>
        /// Discards any preview by resetting it to the committed value. The null check covers the
        /// window before OnLayout recreates a missing object.
        /// </summary>
        private void SynchronizeData()
        {
            if (_transientData != null)
            {
                _transientData.CopyFrom(_currentData);
            }
        }

        private void ConfigMenuItem(ToolStripMenuItem item)
        {
            // Items have a fixed height of 24 and are painted by OnMenuItemPaint. The width set
            // here is provisional, because UpdateMenuSize overrides it.
            item.AutoSize = false;
            item.Height = 24;
            item.Width = _bulletedListsControl.Width + 3;
            item.Paint += new PaintEventHandler(OnMenuItemPaint);
        }

        /// <summary>
        /// The image is drawn 5 pixels in and centred vertically, and the text starts 4 pixels
        /// after it. Without an image, the text still starts as if a 16-pixel image were there, so
        /// labels line up. With r.X = 0 and a 16-wide image the text starts at 25, and with no
        /// image it starts at 0 + 5 + 16 + 4 = 25.
        /// </summary>
        private void DrawItem(Graphics g, Rectangle r, Image img, string strText, Font ft, Color cr)
        {
            int nHSpacing = 5;

            int nTextLeft;
            if (img != null)
            {
                int x = r.X + nHSpacing;
                int y = r.Y + (r.Height - img.Height) / 2;
                g.DrawImage(img, x, y, img.Width, img.Height);

                nTextLeft = x + img.Width + 4;
            }
            else
            {
                nTextLeft = r.X + nHSpacing + 16 + 4;
            }

            // The text is centred vertically on the middle of the item rectangle.
            UtilDrawing.DrawTextCenterAtY(g, strText, nTextLeft, r.Y + r.Height / 2, cr, ft);
        }

        private void CollectDataFromUI()
        {
            _bulletedListsControl.GetCurrentData(_currentData);
        }

        private void UpdateTransientDataFromUI()
        {
            _bulletedListsControl.GetTransientData(_transientData);
        }

        /// <summary>
        /// The flag is set first so that any close that follows will not raise DataUnchanged.
        /// collectData is false when the caller has already written _currentData itself, so the
        /// picker's state does not overwrite it. The preview is then reset to the committed value
        /// before DataChanged fires.
        /// </summary>
        private void ProcessDataChanged(bool collectData = true)
        {
            _isDataChanged = true;

            if (collectData)
            {
                CollectDataFromUI();
            }
            SynchronizeData();

            FireEvent_DataChanged();
        }

        private void ConfigCurrentBulletedList()
        {
            bool isDataSetChanged = false;
            // A modal edit dialog is opened on the current settings and on the system's char-code
            // display format.
            using (FormEditBulletedList frmBulleted = new FormEditBulletedList(this, true))
            {
                SystemEnv sysEnv = SystemEnv.GetInstance();
                frmBulleted.SetData(_currentData, sysEnv.TextLists.SymbolCharCodeDisplayFormat);
                if (frmBulleted.ShowDialog(this) == DialogResult.OK)
                {
                    NumeralSystem charcodeDisplayFormat;
                    // On OK, the edited settings go into _currentData and the chosen display
                    // format is stored back into the system text lists.
                    frmBulleted.GetData(_currentData, out charcodeDisplayFormat);
                    sysEnv.TextLists.SymbolCharCodeDisplayFormat = charcodeDisplayFormat;
                    isDataSetChanged = true;
                }
            }

            // The change is processed only after the dialog has been disposed. A cancelled dialog
            // raises DataUnchanged.
            if (isDataSetChanged)
            {
                ProcessDataChanged(false);
            }
            else
            {
                FireEvent_DataUnchanged();
            }
        }

        private void OnBulletMenuItem_MouseMove(Object sender, MouseEventArgs e)
        {
            try
            {
                if (sender == _itemNoBullet)
                {
                    bool bOldValue = _isMouseOnNoBulletsItem;
                    _isMouseOnNoBulletsItem = true;
                    // Hovering over "No Bullets" previews it by clearing the preview settings.
                    // Hovering over "Edit" raises DataUnchanged, which ends the preview that is
                    // showing.
                    if (bOldValue != _isMouseOnNoBulletsItem)
                    {
                        _transientData.Clear();
                        FireEvent_TransientDataChanged();
                    }
                }
                else if (sender == _itemEditBullet)
                {
                    bool bOldValue = _isMouseOnEditItem;
                    _isMouseOnEditItem = true;
                    if (bOldValue != _isMouseOnEditItem)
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

        private void OnBulletMenuItem_MouseLeave(Object sender, EventArgs e)
        {
            try
            {
                if (sender == _itemNoBullet)
                {
                    _isMouseOnNoBulletsItem = false;
                }
                else if (sender == _itemEditBullet)
                {
                    _isMouseOnEditItem = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnBulletMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                // data is the same object as _currentData, so Reset and the BulletType change
                // alter the committed settings directly. ProcessDataChanged is therefore called
                // with collectData false.
                BulletedListSettings data = _currentData;
                
                if (sender == _itemNoBullet)
                {
                    data.Reset();
                    data.BulletType = BulletType.None;
                    // The "No Bullets" pick sets _isDataChanged, so closing the menu afterwards
                    // does not raise DataUnchanged.
                    ProcessDataChanged(false);
                }
                else if (sender == _itemEditBullet)
                {
                    ConfigCurrentBulletedList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnMenuItemPaint(Object sender, PaintEventArgs e)
        {
            try
            {
                Image img = null;
                string strText = string.Empty;

                if (sender == _itemNoBullet)
                {
                    strText = Resources.BulletedListButton_NoBullets;
                }
                else if (sender == _itemEditBullet)
                {
                    img = Resources.edit;
                    strText = Resources.BulletedListButton_Edit;
                }

                // Laid out in the item's own rectangle: the clip rectangle can be a partial area,
                // and under Mono it is the whole menu's.
                DrawItem(e.Graphics, new Rectangle(Point.Empty, ((ToolStripItem)sender).Bounds.Size), img, strText, _menu.Font, _menu.ForeColor);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                // A commit in the picker is read back from the picker, and then the menu is
                // closed. Because _isDataChanged is already set, the close does not raise
                // DataUnchanged.
                ProcessDataChanged(true);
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
                // Clears the flag even if an earlier commit in this opening had set it, then
                // raises DataUnchanged and closes the menu.
                _isDataChanged = false;
                FireEvent_DataUnchanged();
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
                // Copies the picker's hovered settings into _transientData before raising
                // TransientDataChanged, so listeners read the new preview.
                UpdateTransientDataFromUI();
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
        #endregion
    }
}
