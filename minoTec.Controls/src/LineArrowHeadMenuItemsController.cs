/*
 * Fills one ToolStripDropDown with arrowhead choices, a separator and an Edit item. It tracks the
 * arrowhead committed for one end of a line plus a transient one used for previews. The choices
 * are a blank entry followed by copies of an external style collection, each shown as an
 * image-only item painted by LineArrowHeadPreviewer, and item positions match collection positions
 * one to one. Hovering copies a choice into the transient arrow, clicking copies it into the
 * current one, and the Edit dialog can change either, with TransientDataChanged, DataChanged or
 * DataUnchanged raised accordingly.
 */
using minoTec.Interface;
using minoTec.Utility;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Controls {
    using Properties;

    internal class LineArrowHeadMenuItemsController : IDisposable, IDataEventListener {
        #region private members

        /// <summary>
        /// Tells the previewer and the edit dialog which end of the line this menu serves.
        /// </summary>
        private LineArrowHeadType _arrowType = LineArrowHeadType.Unknown;
        private ToolStripMenuItem _menuItemEditArrow;
        private ToolStripSeparator _separator;
        /// <summary>
        /// Holds only the arrow items, in the same order as _arrows, so an item's position here is
        /// its arrow's index.
        /// </summary>
        private List<ToolStripMenuItem> _arrowMenuItems;
        
        private LineArrowHeadPreviewer _previewer;
        /// <summary>
        /// Local copy of _sysArrows with a blank entry first, rebuilt by
        /// SynchronizeArrowCollection.
        /// </summary>
        private StyleItemCollection _arrows;
        private IStyleItemCollection _sysArrows;

        private SelectedMenuItemMonitor _menuItemMonitor;

        private IPicDocument _picDoc;
        private IDialogFactory _dialogFactory;
        
        private SimpleColor _previewLineColor;

        /// <summary>
        /// Pixels taken off each side of an item's area before its arrow is drawn.
        /// </summary>
        private int _contentPaddingX = 20;
        private int _contentPaddingY = 3;

        private Font _fntItem;
        private string _fakeMenuText = "*********";

        private bool _showEditOption;

        /// <summary>
        /// Both objects are created once and afterwards changed only through CopyFrom or Reset.
        /// References handed out by CurrentData and TransientData therefore keep reflecting later
        /// changes.
        /// </summary>
        private LineArrowHead _currentArrow;
        private LineArrowHead _transientArrow;

        private ToolStripDropDown _menuParent;

        #endregion

        #region IDisposable members

        private bool _disposed;
        #endregion

        #region properties

        public List<ToolStripMenuItem> ArrowMenuItems {
            get { return _arrowMenuItems; }
        }

        public int ArrowItemsCount {
            get { return _arrows.Count; }
        }

        public LineArrowHead CurrentData {
            get { return _currentArrow; }
        }

        public LineArrowHead TransientData {
            get { return _transientArrow; }
        }

        #endregion 

        #region events

        public event EventHandler TransientDataChanged;

        public event EventHandler DataChanged;

        public event EventHandler DataUnchanged;

        #endregion

        /// <summary>
        /// Clicks anywhere in the drop-down go to OnMenuItem_Clicked, and the monitor reports
        /// highlight changes. The Edit item and separator are built once and reused across
        /// rebuilds, and showEditOption only sets their visibility. The arrow items don't exist
        /// until UpdateMenu runs.
        /// </summary>
        public LineArrowHeadMenuItemsController(ToolStripDropDown menuParent, LineArrowHeadType arrowType, bool showEditOption) {
            _menuParent = menuParent;
            _arrowType = arrowType;
            _showEditOption = showEditOption;
            _menuParent.ItemClicked += new ToolStripItemClickedEventHandler(OnMenuItem_Clicked);

            _arrows = new StyleItemCollection();

            _fntItem = new Font("Microsoft Sans Serif", 15, FontStyle.Regular);

            _currentArrow = new LineArrowHead();
            _transientArrow = new LineArrowHead();

            _menuItemMonitor = new SelectedMenuItemMonitor();
            _menuItemMonitor.Init(_menuParent);
            _menuItemMonitor.SelectedMenuItemChanged += new EventHandler(OnSelectedArrow_Changed);

            _menuItemEditArrow = new ToolStripMenuItem(Properties.Resources.LineArrowHeadMenuItemsController_Edit);
            _menuItemEditArrow.Font = AppResources.GetInstance().MenuFont;
            _menuItemEditArrow.Visible = showEditOption;

            _separator = new ToolStripSeparator();
            _separator.Visible = showEditOption; 

            _arrowMenuItems = new List<ToolStripMenuItem>();

            _previewer = new LineArrowHeadPreviewer();
            _previewLineColor = SimpleColor.Black;
        }

        #region public methods

        public void Init(IDialogFactory dialogFactory, IPicDocument picDoc, IStyleItemCollection arrows) {
            _dialogFactory = dialogFactory;
            _picDoc = picDoc;
            _sysArrows = arrows;

            this.UpdateMenu();
        }

        #region IDisposable members

        ~LineArrowHeadMenuItemsController() {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing) {
            if (_disposed == true)
                return;

            if (disposing == true) {
                if (_previewer != null) {
                    _previewer.Dispose();
                    _previewer = null;
                }

                if (_fntItem != null) {
                    _fntItem.Dispose();
                    _fntItem = null;
                }
            }

            _disposed = true;
        }

        #endregion

        /// <summary>
        /// The collection is rebuilt first, because the number of items created follows its count.
        /// Old items are unhooked and disposed before the drop-down is cleared, and the monitor is
        /// told about the arrow items only.
        /// </summary>
        public void UpdateMenu() {
            this.SynchronizeArrowCollection();
            
            this.DisposeArrowMenuItems();

            _menuParent.Items.Clear();
            this.CreateNewArrowMenuItems();
            _menuParent.Items.AddRange(_arrowMenuItems.ToArray());
            _menuParent.Items.Add(_separator);
            _menuParent.Items.Add(_menuItemEditArrow);

            _menuItemMonitor.UpdateMenuItems(_arrowMenuItems);
        }

        /// <summary>
        /// Copies the caller's arrow and colour into this controller's own objects, then resets the
        /// transient arrow to match, without raising an event.
        /// </summary>
        public void SetData(LineArrowHead currentData, SimpleColor previewLineColor) {
            _currentArrow.CopyFrom(currentData as IStyleData);
            _previewLineColor.CopyFrom(previewLineColor);

            SynchronizeData();
        }

        public void SynchronizeTransientDataToCurrent() {
            SynchronizeData();
        }

        /// <summary>
        /// Clears only the preview and raises no event.
        /// </summary>
        public void UnsetTransientData() {
            _transientArrow.Reset();
        }

        /// <summary>
        /// Clears the committed arrow and the preview together, without raising an event.
        /// </summary>
        public void UnsetArrow() {
            _currentArrow.Reset();
            SynchronizeData();
        }

        public void SetMenuStatus() {
            _menuItemEditArrow.Enabled = _currentArrow.HasData;
        }

        #endregion

        #region private mmethods

        /// <summary>
        /// An empty LineArrowHead with a blank name is always added at index 0, even when no
        /// collection was given. With three system items, the result has four entries.
        /// </summary>
        private void SynchronizeArrowCollection() {
            _arrows.Clear();

            StyleItem a = new StyleItem();
            a.Name = "";
            a.Data = new LineArrowHead();
            _arrows.AddItem(a);

            if (_sysArrows == null)
                return;

            foreach (StyleItem sample in _sysArrows) {
                StyleItem na = new StyleItem();
                na.CopyFrom(sample);
                _arrows.AddItem(na);
            }
        }

        /// <summary>
        /// Paint handlers are detached before each item is disposed, and the list is emptied so it
        /// can be refilled.
        /// </summary>
        private void DisposeArrowMenuItems() {
            foreach (ToolStripMenuItem item in _arrowMenuItems) {
                item.Paint -= new PaintEventHandler(OnMenuItem_Paint);
                item.Dispose();
            }

            _arrowMenuItems.Clear();
        }

        private ToolStripMenuItem CreateArrowMenuItem() {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Font = _fntItem;
            item.Text = _fakeMenuText;
            // Mono draws the text despite the image-only display style: a transparent colour hides it.
            item.ForeColor = Color.Transparent;
            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item.Paint +=new PaintEventHandler(OnMenuItem_Paint);
            return item;
        }

        private void CreateNewArrowMenuItems() {
            int count = this.ArrowItemsCount;
            for (int i = 0; i < count; ++i) {
                ToolStripMenuItem item = this.CreateArrowMenuItem();
                _arrowMenuItems.Add(item);
            }
        }

        /// <summary>
        /// Items not in the list, such as the Edit item or the separator, get index -1 and so a
        /// null result.
        /// </summary>
        private LineArrowHead SearchLineArrowByMenuItem(ToolStripMenuItem menuItem) {
            int index = _arrowMenuItems.IndexOf(menuItem);
            return GetLineArrowFromMenuIndex(index);
        }

        private LineArrowHead GetLineArrowFromMenuIndex(int index) {
            LineArrowHead data = null;

            if (index >= 0 && index < _arrows.Count) {
                data = _arrows[index].Data as LineArrowHead;
            }

            return data;
        }

        private void SynchronizeData() {
            _transientArrow.CopyFrom(_currentArrow as IStyleData);
        }

        /// <summary>
        /// This controller is passed to the dialog, and its OnDataChanged lets the transient arrow
        /// change while the dialog is open. On OK, the dialog's result becomes the current arrow.
        /// On cancel, the transient arrow is reverted, and TransientDataChanged tells listeners to
        /// drop any preview.
        /// </summary>
        private void EditCurrentArrow() {
            using (FormEditLineArrowHead dlg = new FormEditLineArrowHead(this)) {
                dlg.Init(_dialogFactory, _picDoc);
                dlg.SetData(_currentArrow, _arrowType, _previewLineColor);
                if (dlg.ShowDialog() == DialogResult.OK) {
                    dlg.GetData(_currentArrow);
                    SynchronizeData();

                    FireEvent_DataChanged();
                }
                else {
                    SynchronizeData();
                    FireEvent_TransientDataChanged();
                }
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Draws the arrow that matches this item's position. Errors go to LogHelper.LogError,
        /// where the click handlers use ShowError.
        /// </summary>
        protected void OnMenuItem_Paint(object sender, PaintEventArgs e) {
            try {
                LineArrowHead data = SearchLineArrowByMenuItem(sender as ToolStripMenuItem);
                
                if (data != null) {
                    Graphics g = e.Graphics;
                    // The item's own area (not the clip rectangle, which can be the whole
                    // drop-down) is shrunk by the padding. For example, a 200x40 item gives a
                    // 160x34 drawing area.
                    Rectangle r = new Rectangle(Point.Empty, ((ToolStripItem)sender).Size);
                    r.Inflate(-_contentPaddingX, -_contentPaddingY);
                    _previewer.DrawArrowHeadWithLine(g, r, data, _arrowType);
                }
            }
            catch (Exception ex) {
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// The Edit item opens the dialog and returns. A click on anything without an arrow reverts
        /// the preview and raises DataUnchanged. An arrow item becomes both the current and the
        /// transient arrow and raises DataChanged.
        /// </summary>
        private void OnMenuItem_Clicked(object sender, ToolStripItemClickedEventArgs e) {
            try {
                ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;

                if (item == _menuItemEditArrow) {
                   this.EditCurrentArrow();
                   return;
                }

                LineArrowHead data = this.SearchLineArrowByMenuItem(item);
                
                if (data == null) {
                    SynchronizeData();
                    FireEvent_DataUnchanged();
                }
                else {
                    _currentArrow.CopyFrom(data as IStyleData);
                    SynchronizeData();

                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// A highlighted arrow item becomes the preview. When the index maps to no arrow, the
        /// preview falls back to the current arrow. TransientDataChanged is raised in both cases.
        /// </summary>
        private void OnSelectedArrow_Changed(object sender, EventArgs e) {
            try {
                int index = _menuItemMonitor.SelecteMenuItemIndex;
                LineArrowHead data = this.GetLineArrowFromMenuIndex(index);
                
                if (data == null) {
                    SynchronizeData();
                }
                else {
                    _transientArrow.CopyFrom(data as IStyleData);
                }

                FireEvent_TransientDataChanged();
            }
            catch (Exception ex) {
                LogHelper.LogError(ex);
            }
        }

        protected void FireEvent_TransientDataChanged() {
            if (TransientDataChanged != null) {
                TransientDataChanged(this, new EventArgs());
            }
        }

        protected void FireEvent_DataChanged() {
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }

        protected void FireEvent_DataUnchanged() {
            if (DataUnchanged != null) {
                DataUnchanged(this, new EventArgs());
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IDataEventListener Members

        /// <summary>
        /// Only LineArrowHeadData is accepted; its arrowhead becomes the preview and
        /// TransientDataChanged is raised. Any other object is ignored.
        /// </summary>
        public void OnDataChanged(object data) {
            LineArrowHeadData ad = data as LineArrowHeadData;
            if (ad != null) {
                _transientArrow.CopyFrom(ad.LineArrowHead);
                this.FireEvent_TransientDataChanged();
            }
        }

        #endregion
    }
}
