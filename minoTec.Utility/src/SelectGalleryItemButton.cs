using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Button that picks one item of a gallery: its drop-down menu hosts a UCGalleryItemPicker
    /// showing the items of an IGalleryItemsDisplayer, followed by the items a subclass adds in
    /// AddNormalMenuItems.
    /// </summary>
    public class SelectGalleryItemButton : RibbonMenuButton
    {
        /// <summary>
        /// Caps the picker's height so a long gallery scrolls inside the menu.
        /// </summary>
        const int ContentMaxHeight = 300;

        ContextMenuStrip _menu;
        ToolStripControlHost _host;
        UCGalleryItemPicker _ucPicker;
        IGalleryItemsDisplayer _data;

        /// <summary>
        /// Set while the menu is closed by this class after it has already raised its event.
        /// </summary>
        bool _closedByCode = false;

        /// <summary>
        /// Index of the chosen item, -1 when none.
        /// </summary>
        int _indexCurrentItem = -1;

        /// <summary>
        /// Index of the item being previewed, -1 when none.
        /// </summary>
        int _indexTransientItem = -1;

        int _contentBottomPadding = 0;

        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        public SelectGalleryItemButton()
        {
            _menu = new ContextMenuStrip();
            _menu.AutoSize = false;
            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;

            _ucPicker = new UCGalleryItemPicker();
            _ucPicker.MaxHeight = ContentMaxHeight;
            _ucPicker.DataChanged += new EventHandler(_ucPicker_DataChanged);
            _ucPicker.TransientDataChanged += new EventHandler(_ucPicker_TransientDataChanged);
            _ucPicker.AskForClose += new AskToCloseEventHandler(_ucPicker_AskForClose);
            _host = new ToolStripControlHost(_ucPicker);
            // The picker is placed at the host's top: under Mono the menu lays the host out while
            // the picker still has its old height, and a centred picker then stays that far off.
            _host.ControlAlign = ContentAlignment.TopCenter;
            // The host is added once: under Mono a hosted control that is cleared from the menu and
            // added again loses its Parent for good, and the drop-down opens blank.
            _menu.Items.Add(_host);

            this.DropDownControl = _menu;
        }

        #region Properties

        /// <summary>
        /// Whether the picker shows each item's name as a tool tip.
        /// </summary>
        public bool ShowItemToolTip
        {
            get { return _ucPicker.SupportToolTip; }
            set { _ucPicker.SupportToolTip = value; }
        }

        /// <summary>
        /// Pixels left free under the gallery in the menu.
        /// </summary>
        [DefaultValue(0)]
        public int ContentBottomPadding
        {
            get { return _contentBottomPadding; }
            set { _contentBottomPadding = Math.Max(0, value); }
        }

        public int CurrentSelectedItemIndex
        {
            get { return _indexCurrentItem; }
        }

        public int TransientSelectedItemIndex
        {
            get { return _indexTransientItem; }
        }

        #endregion

        #region Data

        /// <summary>
        /// Sets the gallery the menu shows.
        /// </summary>
        public void Init(IGalleryItemsDisplayer data)
        {
            _data = data;
            _ucPicker.Init(_data);
        }

        /// <summary>
        /// Rebuilds the menu from the gallery: the picker sized to its content, then the items
        /// AddNormalMenuItems adds.
        /// </summary>
        public void UpdateContent()
        {
            // Only the items AddNormalMenuItems added go; the picker's host stays first.
            while (_menu.Items.Count > 1)
                _menu.Items.RemoveAt(1);
            // A displayer that leaves the width to the picker keeps the picker's own width.
            int width = _ucPicker.PreferedWidth > 0 ? _ucPicker.PreferedWidth : _ucPicker.Width;
            int height = _ucPicker.PreferedHeight;
            // The size is pinned through Minimum/MaximumSize, as a host that sizes the picker to
            // its preferred size (a drop-down menu under Mono) would otherwise change it.
            Size size = new Size(width, height);
            _ucPicker.MaximumSize = Size.Empty;
            _ucPicker.MinimumSize = size;
            _ucPicker.MaximumSize = size;
            _ucPicker.Size = size;
            _host.AutoSize = false;
            _host.Size = size;
            _host.Margin = new Padding(0, 0, 0, _contentBottomPadding);

            AddNormalMenuItems(_menu, width);

            _menu.BackColor = _ucPicker.BackColor;
            UpdateMenuSize();
        }

        /// <summary>
        /// Adds the menu items shown under the gallery; none here.
        /// </summary>
        protected virtual void AddNormalMenuItems(ContextMenuStrip menu, int preferedItemWidth)
        {
        }

        /// <summary>
        /// Index of the chosen item, -1 when none.
        /// </summary>
        public int GetData()
        {
            return _indexCurrentItem;
        }

        public void SetData(int index)
        {
            _indexCurrentItem = index;
            _ucPicker.CurrentSelectedIndex = index;
        }

        /// <summary>
        /// The menu is as wide as its widest item and as high as its items together, plus its
        /// padding.
        /// </summary>
        private void UpdateMenuSize()
        {
            int width = 0;
            int height = 0;
            foreach (ToolStripItem item in _menu.Items)
            {
                width = Math.Max(width, item.Width + item.Margin.Horizontal);
                height += item.Height + item.Margin.Vertical;
            }
            _menu.Width = width + _menu.Padding.Left + _menu.Padding.Right;
            _menu.Height = height + _menu.Padding.Top + _menu.Padding.Bottom;
        }

        #endregion

        #region Drop-down

        protected override void OnDropDownControlOpening(object sender, CancelEventArgs e)
        {
            try
            {
                // An empty gallery has nothing to pick, so the menu stays closed.
                if (_data == null || _data.Count <= 0)
                {
                    e.Cancel = true;
                    return;
                }

                _closedByCode = false;
                _indexTransientItem = -1;
                _ucPicker.CurrentSelectedIndex = _indexCurrentItem;
                _ucPicker.UpdateUI();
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

                // A close by this class has raised its event already.
                if (!_closedByCode)
                {
                    FireEvent_DataUnchanged();
                }
                _closedByCode = false;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Events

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

        void _ucPicker_TransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                _indexTransientItem = _ucPicker.TransientSelectedIndex;
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// A pick commits at once and closes the menu.
        /// </summary>
        void _ucPicker_DataChanged(object sender, EventArgs e)
        {
            try
            {
                _indexCurrentItem = _ucPicker.CurrentSelectedIndex;
                _indexTransientItem = _indexCurrentItem;

                _closedByCode = true;
                UtilUI.CloseDropDown(_menu);
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Only an OK result commits the picker's selection.
        /// </summary>
        void _ucPicker_AskForClose(object sender, AskToCloseEventArgs e)
        {
            try
            {
                int indexOldData = _indexCurrentItem;
                if (e.DialogResult == DialogResult.OK)
                {
                    _indexCurrentItem = _ucPicker.CurrentSelectedIndex;
                    _indexTransientItem = _indexCurrentItem;
                }

                _closedByCode = true;
                UtilUI.CloseDropDown(_menu);

                if (_indexCurrentItem == indexOldData)
                {
                    FireEvent_DataUnchanged();
                }
                else
                {
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _menu != null)
            {
                _menu.Dispose();
                _menu = null;
            }
            base.Dispose(disposing);
        }
    }
}
