/*
 * Drives a drop-down gallery of line styles drawn as sample lines, plus No style and Edit entries.
 * UpdateMenu copies styles from the collection given to Init into _localStyles and rebuilds one
 * menu item per style after the first separator; the item list and _localStyles match by index.
 * Three LineStyle copies are kept: _currentData is the committed choice, _transientData the
 * preview while hovering, and _originalData the values last passed to SetData. Clicks change
 * _currentData and then realign the preview, while hovering changes only the preview.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Controls
{
    class LineStyleItemsController : ButtonMenuController, IDisposable, ILineStyleEventSubscriber
    {
        /// <summary>
        /// InitMenu creates the fixed items before SetMenuItems, because style items are inserted
        /// after _separator1. With _localStyles still empty here, no style items are added; they
        /// appear only after Init and UpdateMenu.
        /// </summary>
        public LineStyleItemsController(RibbonMenuButton btn, ContextMenuStrip menu):
            base(btn, menu)
        {
            _localStyles = new List<LineStyleGalleryItem>();

            // One font shared by every style item; together with the placeholder text it sizes
            // each item, and only Dispose(true) releases it.
            _fntItem = new Font("Microsoft Sans Serif", 15, FontStyle.Regular);
            _lineStyleMenuItems = new List<ToolStripItem>();
            InitMenu();

            SetMenuItems();
            _menuItemMonitor.Init(_menu);
            _menuItemMonitor.SelectedMenuItemChanged += OnSelectedMenuItem_Changed;
        }

        /// <summary>
        /// Must be called before UpdateMenu, which does nothing while _originalStyles is null, and
        /// before Edit, which passes _dialogFactory on.
        /// </summary>
        public void Init(IDialogFactory dialogFactory, ILineStyleCollection lineStyles)
        {
            _dialogFactory = dialogFactory;
            _originalStyles = lineStyles;
        }

        ~LineStyleItemsController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only managed disposal releases the shared font; from the finalizer (disposing false)
        /// just the flag is set. _disposed makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_fntItem != null)
                    {
                        _fntItem.Dispose();
                        _fntItem = null;
                    }
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Sets all three copies at once, so the Edit hover preview in _originalData stays at these
        /// values through later clicks.
        /// </summary>
        public void SetData(LineStyle data)
        {
            _currentData.CopyFrom(data);
            _transientData.CopyFrom(data);
            _originalData.CopyFrom(data);
        }
	
	    public void GetData(LineStyle data)
        {
            if (null != data)
            {
                data.CopyFrom(_currentData);
            }
        }

        public void GetTransientData(LineStyle data)
        {
            if (null != data)
            {
                data.CopyFrom(_transientData);
            }
        }

        /// <summary>
        /// Refreshes _localStyles and rebuilds the style items to match, keeping the index pairing
        /// that GetLineStyleForMenuItem relies on.
        /// </summary>
        public void UpdateMenu()
        {
            if (_originalStyles != null)
            {
                _originalStyles.CopyTo(_localStyles);
                SetMenuItems();
            }
        }

        /// <summary>
        /// No style clears the committed style, Edit opens the editor on it, and a gallery item
        /// copies its style in; any other item, such as a separator, changes nothing. The preview
        /// is realigned afterwards, and _isDataChanged picks which event is fired.
        /// </summary>
        protected override void OnMenuItem_Clicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripItem item = e.ClickedItem;
                if (item == _menuItemNoStyle)
                {
                    _currentData.Clear();
                    _isDataChanged = true;
                }
                else if (item == _menuItemEdit)
                {
                    if (EditLineStyle())
                    {
                        _isDataChanged = true;
                    }
                }
                else
                {
                    LineStyleGalleryItem data = GetLineStyleForMenuItem(item as ToolStripMenuItem);
                    if (data != null)
                    {
                        _currentData.CopyFrom(data.Data);
                        _isDataChanged = true;
                    }
                }

                SynchronizeData();

                if (_isDataChanged)
                {
                    FireEvent_DataChanged();
                }
                else
                {
                    FireEvent_DataUnchanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Removes and disposes the previous style items first, then creates one per entry of
        /// _localStyles in order, so item i draws _localStyles[i]. The item monitor is given the
        /// new item list afterwards.
        /// </summary>
        protected override void SetMenuItems()
        {
            DisposeLineStyleMenuItems();

            int count = _localStyles.Count;
            for (int i = 0; i < count; i++)
            {
                ToolStripMenuItem item = CreateLineStyleMenuItem();
                item.ToolTipText = _localStyles[i].Name;
                item.Paint += OnMenuItem_Paint;

                _lineStyleMenuItems.Add(item);
            }
            UtilUI.InsertMenuItemsAfter(_menu, _separator1, _lineStyleMenuItems);

            _menuItemMonitor.UpdateMenuItems(_menu.Items);
        }

        protected override void OnSelectedMenuItem_Changed(object sender, EventArgs e)
        {
            try
            {
                bool isDataChanged = false;

                // An index below zero means no selection, giving a null item that no branch
                // matches, so the preview keeps its last value and no event fires.
                int index = _menuItemMonitor.SelecteMenuItemIndex;
                var item = index < 0 ? null : _menu.Items[index];

                if (item == _menuItemNoStyle)
                {
                    _transientData.Clear();
                    isDataChanged = true;
                }
                else if (item == _menuItemEdit)
                {
                    // Hovering Edit previews the values last passed to SetData, not the current
                    // ones.
                    _transientData.CopyFrom(_originalData);
                    isDataChanged = true;
                }
                else
                {
                    LineStyleGalleryItem data = GetLineStyleForMenuItem(item as ToolStripMenuItem);
                    if (data != null)
                    {
                        _transientData.CopyFrom(data.Data);
                        isDataChanged = true;
                    }
                }

                if (isDataChanged)
                {
                    FireEvent_TransientDataChanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        protected override void OnMenuItem_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                LineStyleGalleryItem item = GetLineStyleForMenuItem(sender as ToolStripMenuItem);
                using (new AutoRestoreGraphics(g, Interface.GraphicsQuality.High))
                {
                    if (item != null)
                    {
                        // Draws the sample within the item's own area, pulled in by 5 pixels on
                        // each side; the clip rectangle can be the whole drop-down.
                        Rectangle rect = new Rectangle(Point.Empty, ((ToolStripItem)sender).Size);
                        rect.Inflate(-_contentPaddingX, 0);
                        LineStyleHelper.DrawSampleLineInRect(item.Data, g, rect);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Edit is enabled only when there is a committed style, matching the check in
        /// EditLineStyle. With no styles the two separators would sit next to each other, so the
        /// second one is hidden.
        /// </summary>
        protected override void OnMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                base.OnMenu_Opening(sender, e);

                int count = _localStyles.Count;

                _menuItemEdit.Enabled = _currentData.HasData;
                _separator2.Visible = count > 0;
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        private void InitMenu()
        {
            _menu.Items.Clear();

            _menuItemNoStyle = new ToolStripMenuItem(Properties.Resources.LineStyleItemsController_NoStyles);
            _menu.Items.Add(_menuItemNoStyle);

            _separator1 = new ToolStripSeparator();
            _menu.Items.Add(_separator1);

            _separator2 = new ToolStripSeparator();
            _menu.Items.Add(_separator2);

            _menuItemEdit = new ToolStripMenuItem(Properties.Resources.LineStyleItemsController_Edit);
            _menu.Items.Add(_menuItemEdit);
        }

        /// <summary>
        /// Detaches each style item from the menu and from its paint handler before disposing it,
        /// then empties the list; _localStyles is not touched here.
        /// </summary>
        private void DisposeLineStyleMenuItems()
        {
            foreach (var item in _lineStyleMenuItems)
            {
                _menu.Items.Remove(item);
                item.Paint -= OnMenuItem_Paint;
                item.Dispose();
            }
            _lineStyleMenuItems.Clear();
        }

        private ToolStripMenuItem CreateLineStyleMenuItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Font = _fntItem;
            // A placeholder text that only gives the item its size; the text itself is never
            // shown, because of the image-only display style (Mono draws it all the same, so it
            // is drawn in a transparent colour).
            item.Text = _fakeMenuText;
            item.ForeColor = Color.Transparent;
            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item.Paint += OnMenuItem_Paint;

            return item;
        }

        /// <summary>
        /// Finds the item's position in _lineStyleMenuItems and returns the style at the same
        /// position in _localStyles, so the third style item maps to _localStyles[2]. Null, a
        /// separator or a fixed item gives null.
        /// </summary>
        private LineStyleGalleryItem GetLineStyleForMenuItem(ToolStripMenuItem item)
        {
            LineStyleGalleryItem data = null;
            int count = _lineStyleMenuItems.Count;
            for (int i = 0; i < count; i++)
            {
                if (_lineStyleMenuItems[i] == item)
                {
                    data = _localStyles[i];
                    break;
                }
            }
            return data;
        }

        private void SynchronizeData()
        {
            _transientData.CopyFrom(_currentData);
        }

        /// <summary>
        /// Runs only when there is a committed style; the settings service is given _currentData
        /// and this controller, and its result becomes the return value.
        /// </summary>
        private bool EditLineStyle()
        {
            bool isDataChanged = false;
            if (_currentData.HasData)
            {
                isDataChanged = SystemEnv.GetInstance().ConfigureSettingsService.ConfigLineStyle(_dialogFactory, _currentData, this);
            }
            return isDataChanged;
        }

        /// <summary>
        /// Replaces the preview with the given style and reports it; the committed copy is
        /// unchanged.
        /// </summary>
        public void LineStyleDataChanged(LineStyle data)
        {
            _transientData.CopyFrom(data);
            FireEvent_TransientDataChanged();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region class members

        private IDialogFactory _dialogFactory;
        private ILineStyleCollection _originalStyles;
        private List<LineStyleGalleryItem> _localStyles;

        private ToolStripMenuItem _menuItemNoStyle;
        private ToolStripMenuItem _menuItemEdit;
        private ToolStripSeparator _separator1;
        private ToolStripSeparator _separator2;

        private List<ToolStripItem> _lineStyleMenuItems;
        private LineStyle _currentData = new LineStyle();
        private LineStyle _transientData = new LineStyle();
        private LineStyle _originalData = new LineStyle();
        private Font _fntItem;
        private int _contentPaddingX = 5;
        private string _fakeMenuText = "************";
        private bool _disposed;

        #endregion
    }
}
