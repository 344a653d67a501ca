using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Native;
using minoTec.Utility;

namespace minoTec.Utility
{
    /// <summary>
    /// Owner-drawn drop-down that lists recent fonts and then all installed fonts, each drawn in
    /// its own face. When recent fonts exist, two unselectable title rows split the sections, and
    /// the selection code keeps them from staying selected.
    /// </summary>
    public class FontComboBox : ComboBox
    {

        #region Members

        static Color UnselectableItemForegroundColor = Color.FromArgb(106, 106, 106); // #6A6A6A
        static Color UnselectableItemBackgroundColor = Color.FromArgb(235, 235, 235); // #EBEBEB

        const int UNSELECTABLE_ITEM_SPACING = 6;

        // So that the window can display enough items properly without scrollbar
        const int MAX_ITEM_COUNT = 20;

        const int WM_CTLCOLORLISTBOX = 0x0134;

        Bitmap _bmpTrueType = null;

        int _maxWidth = 0;

        int _widthImage;
        int _heightImage;

        int _xOffsetString;

        int _fontSize = 11;

        private SystemEnv _sysEnv;

        // We can't use Items property, which is a property of base class.
        // So there may be a small difference between these two list
        private FontItemsManager _fontItems;

        private int _previousHighLightedIndex = -1;
        private int _currentHighLightedIndex = -1;

        /// <summary>
        /// flag that shows whether the drop-down list is open
        /// </summary>
        private bool _isDropDownOpen;

        /// <summary>
        /// Indicate if we need to update the list items with latest data
        /// </summary>
        private bool _needUpdateWithLatestFontList;

        /// <summary>
        /// Flag variable indicating whether user clicks on an unselectable items or not
        /// </summary>
        private bool _clickOnUnselectableItem;

        #endregion

        #region Constructor
        
        public FontComboBox()
        {
            this.MaxDropDownItems = MAX_ITEM_COUNT;
            this.IntegralHeight = false;
            this.Sorted = false;

            this.DropDownStyle = ComboBoxStyle.DropDownList;

            this.DrawMode = DrawMode.OwnerDrawVariable;

            _fontItems = new FontItemsManager();

            this.ValueMember = FontComboBoxItem.ValueField;
            this.DisplayMember = FontComboBoxItem.TextField;
            
            LoadBitmap();
            InitValues();

            _sysEnv = SystemEnv.GetInstance();

            RegisterEventListeners();
        }
        
        #endregion


        #region Public Properties


        public int SampleFontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        // Indicate the index of current high-lighted item in drop-down window
        public int CurrentHighLightedItemIndex
        {
            get { return _currentHighLightedIndex; }
        }

        #endregion

        #region Real Event HighLightedItemChanged

        public event EventHandler HighLightedItemChanged;

        #endregion


        #region Public Methods

        // Grab all fonts and add them to the combo box
        public void Populate()
        {
            _fontItems.UpdateFontItems();

            SuspendLayout();

            try
            {
                Items.Clear();

                foreach (FontComboBoxItem itemInfo in _fontItems)
                {
                    // Copies are added, so Items and the manager's list hold separate objects.
                    FontComboBoxItem item = new FontComboBoxItem(itemInfo);
                    Items.Add(item);
                }

                if (Items.Count > 0)
                {
                    // With recent fonts the first real font sits after both titles and the recent
                    // list. Otherwise it is 0.
                    int firstFontIndex = _fontItems.FirstAllFontsItemIndex;
                    InternalResetHighLightedIndex(firstFontIndex);

                    this.SelectedIndex = firstFontIndex;
                }
            }
            finally
            {
                ResumeLayout();
            }
        }


        // Warning: Even if the control is clicked, the font may not be selected.
        // Make sure you have selected a font before get the value of CurrentFont
        public string CurrentFont
        {
            // Empty when nothing is selected or a title row is selected.
            get
            {
                int selIndex = this.SelectedIndex;

                return _fontItems.GetFontByIndex(selIndex);
            }
        }


        public bool UserClickOnUnselectableItem
        {
            get { return _clickOnUnselectableItem; }

            set { _clickOnUnselectableItem = value; }
        }


        // Set the current font name
        public void SetCurrentFont(string fntName)
        {
            // Blank clears the selection. A name that is not found gives -1, which also clears it.
            if (string.IsNullOrWhiteSpace(fntName))
            {
                this.SelectedIndex = -1;
            }

            else if (!UtilString.EqualsByRemovingSpaces(CurrentFont, fntName, StringComparison.InvariantCultureIgnoreCase))
            {
                int index = _fontItems.SearchFontName(fntName);
                InternalResetHighLightedIndex(index);

                this.SelectedIndex = index;
            }
        }


        public bool IsDropDownOpen
        {
            get { return _isDropDownOpen; }
        }


        public string GetFontNameByIndex(int index)
        {
            return _fontItems.GetFontByIndex(index);
        }


        #endregion


        #region Overrided Methods


        /// <summary>
        /// Row height is the sample text's height in its own face at SampleFontSize. Title rows get
        /// 6 extra pixels.
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            int cx = 0;
            int cy = 0;

            int index = e.Index;
            if (index >= 0)
            {
                FontComboBoxItem item = (FontComboBoxItem)this.Items[index];

                // Title rows are measured and drawn in the control font, because their Value is
                // empty and is not a font name.
                string itemData =  InternalGetFontNameByIndex(index);
                SizeF strSize = MeasureString(itemData, item.Text);

                cx = (int)strSize.Width + _xOffsetString;
                cy = (int)strSize.Height;

                // For dropdown window
                if (cx > _maxWidth)
                {
                    _maxWidth = cx;
                }

                int addHeight = (item.Selectable ? 0 : UNSELECTABLE_ITEM_SPACING);
                e.ItemHeight = cy + addHeight;
            }
            
            base.OnMeasureItem(e);
        }


        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            int index = e.Index;
            if (index < 0)
            {
                return;
            }

            Graphics g = e.Graphics;

            FontComboBoxItem item = (FontComboBoxItem)this.Items[index];
            string itemData = InternalGetFontNameByIndex(index);

            // Focus or Selected both count as highlighted, so keyboard and mouse hover are tracked
            // alike.
            bool isFocused = ((e.State & DrawItemState.Focus) != 0) || ((e.State & DrawItemState.Selected) != 0);
            bool isEdit = ((e.State & DrawItemState.ComboBoxEdit) != 0);
            bool isSelectable = item.Selectable;


            // draw edit
            if (isEdit)
            {
                e.DrawBackground();
                UtilDrawing.DrawText(g, item.Text, e.Bounds.X, e.Bounds.Y, this.ForeColor, this.Font);

                base.OnDrawItem(e);

                if (isFocused)
                {
                    UpdateHighLightedIndex(index);
                }

                return;
            }


            Color crForeground;
            Color crBackground;
            DetermineItemColor(isFocused, isSelectable, out crForeground, out crBackground);

            int xTextOffset = isSelectable ? _xOffsetString : 0;
            // Title rows have no image offset and sit 3 pixels lower than font rows.
            int yTextOffset = isSelectable ? 0 : 3; // a little bit lower for unselectable items than text, to look better.

            //draw font name in font
            using (Font txtFont = new Font(itemData, _fontSize))
            {
                // fill background
                UtilDrawing.FillRectangle(g, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height, crBackground);

                // draw item
                UtilDrawing.DrawText(g, item.Text, e.Bounds.X + xTextOffset, e.Bounds.Y + yTextOffset, crForeground, txtFont);
            }

            // image in the left area
            if (isSelectable)
            {
                DrawImageInRegion(g, e.Bounds);
            }

            if (isFocused)
            {
                UpdateHighLightedIndex(index);

                // Fires on every focused repaint, even when the index did not change.
                FireEvent_HighLightedItemChanged(index);
            }

            base.OnDrawItem(e);
        }


        protected override void OnDropDown(EventArgs e)
        {
            //force to set the width of the dropdown
            DropDownWidth = _maxWidth + 30;

            _isDropDownOpen = true;

            // Reset the flag
            _needUpdateWithLatestFontList = false;

            // Reset the flag
            _clickOnUnselectableItem = false;

            base.OnDropDown(e);
        }


        protected override void OnDropDownClosed(EventArgs e)
        {
            // Base runs first so the closing selection is finished before the deferred refresh
            // replaces the items.
            base.OnDropDownClosed(e);

            _isDropDownOpen = false;


            if (_needUpdateWithLatestFontList)
            {
                _needUpdateWithLatestFontList = false;

                RefreshWithLatestFontList();
            }
        }


        protected override void WndProc(ref Message m)
        {
            try
            {
                // The drop-down list sends WM_CTLCOLORLISTBOX with its own handle in lParam,
                // so use it to keep the drop-down window within the screen
                if (m.Msg == WM_CTLCOLORLISTBOX)
                {
                    // The exception is logged and base.WndProc still runs, so a failed reposition
                    // never blocks the message.
                    AdjustDropDownPosition(m.LParam);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            base.WndProc(ref m);
        }

        #endregion


        #region Override Two Events of Changing Current Font

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            try
            {
                // Recorded before any adjustment, so ShouldNotifyRecentFontsChanged still sees
                // that a title row was clicked after the index has moved off it.
                _clickOnUnselectableItem = !_fontItems.IsItemSelectable(this.SelectedIndex);


                // If the dropdown list is opened, will automatically
                // set index of the selected item after user closes the 
                // drop-down window
                if (!IsDropDownOpen)
                {
                    int index = AdjustSelectedIndex(this.SelectedIndex);

                    // Trigger OnSelectedIndexChanged event after adjusting index
                    if (index != this.SelectedIndex)
                    {
                        this.SelectedIndex = index;
                    }
                }

                base.OnSelectionChangeCommitted(e);


                // It's time to notify data of recent font names has changed
                if (ShouldNotifyRecentFontsChanged())
                {
                    SystemEnv.GetInstance().RecentFonts.AddFontToHistory(CurrentFont);

                    FireEvent_RecentFontsChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            int index = AdjustSelectedIndex(this.SelectedIndex);

            if (index == this.SelectedIndex)
            {
                base.OnSelectedIndexChanged(e);
            }

            else
            {
                // Setting SelectedIndex raises this handler again with the adjusted index, so base
                // is only called once, for the final selectable row.
                this.SelectedIndex = index;
            }
        }


        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnregisterEventListeners();
            }

            base.Dispose(disposing);
        }


        // Even though font container has notified us that there are new recent fonts being changed,
        // we still need to decide whether to update the list immediately.
        private void OnRecentFontsChanged(object sender, EventArgs e)
        {
            try
            {
                // When this control fired the change while its own list is open, repopulating now
                // would replace Items in the middle of a selection event. The refresh waits until
                // OnDropDownClosed.
                if ((sender == this) && _isDropDownOpen)
                {
                    // If we are now updating the list of drop-down items,
                    // notifying recent fonts just means this font combobox
                    // has the new list of recent fonts.

                    // Cannot update the list right now. It may cause problem.
                    // Will update the list after finishing the current event handler.
                    _needUpdateWithLatestFontList = true;
                }

                else
                {
                    // Immediately update fonts
                    RefreshWithLatestFontList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        // This existence of this control depends the existence of fonts are existed in user's system. So after
        // loading system settings there are possibility to delete some existed fonts -- so after loading system
        // settings we need to reconstruct the dropdown list -- by repopulate the dropdown list, it should be noted
        // that the rule is to keep the previous font selected, but if that font isn't existed any more, then use
        // the default one.
        private void OnSysSettingsLoaded(object sender, EventArgs e)
        {
            BeginUpdate();

            try
            {
                string currentFont = GetFontNameFromCurrentItems(this.SelectedIndex);

                Populate();

                SetCurrentFont(currentFont);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // EndUpdate is outside any finally. Exceptions are caught above, so it still runs.
            EndUpdate();
        }


        private void DrawImageInRegion(Graphics g, Rectangle r)
        {
            if (_bmpTrueType != null)
            {
                int x = r.X;
                int y = r.Y + (r.Height - _heightImage) / 2;

                g.DrawImage(_bmpTrueType, x, y);
            }
        }


        private SizeF MeasureString(string fntName, string strText)
        {
            SizeF size = new Size();

            using (Graphics g = this.CreateGraphics())
            {
                using (Font font = new Font(fntName, _fontSize))
                {
                    return g.MeasureString(strText, font);
                }
            }
        }


        private void LoadBitmap()
        {
            _bmpTrueType = Properties.Resources.TrueType;
            // Magenta pixels in the resource become transparent so the row background shows
            // through.
            _bmpTrueType.MakeTransparent(Color.Magenta);
        }


        private void InitValues()
        {
            if (_bmpTrueType != null)
            {
                _widthImage = _bmpTrueType.Width;
                _heightImage = _bmpTrueType.Height;

                // Text starts at 1.2 times the image width. A 16-pixel image gives an offset of
                // 19.
                _xOffsetString = (int)(_widthImage * 1.2);
            }
        }

        private string InternalGetFontNameByIndex(int index)
        {
            if (!_fontItems.IsItemSelectable(index))
            {
                return this.Font.Name;
            }

            return _fontItems.GetFontByIndex(index);
        }


        private string GetFontNameFromCurrentItems(int index)
        {
            string fontName = String.Empty;

            if (IsIndexValid(index))
            {
                FontComboBoxItem item = this.Items[index] as FontComboBoxItem;

                if (item.Selectable)
                {
                    fontName = item.Value;
                }
            }

            return fontName;
        }



        private void DetermineItemColor(bool isFocused, bool isSelectable, out Color crForeground, out Color crBackground)
        {
            if (isSelectable)
            {
                if (isFocused)
                {
                    crBackground = SystemColors.Highlight;
                    crForeground = SystemColors.HighlightText;
                }

                else
                {
                    crBackground = SystemColors.Window;
                    crForeground = SystemColors.WindowText;
                }

            }

            else
            {
                crBackground = UnselectableItemBackgroundColor;
                crForeground = UnselectableItemForegroundColor;
            }
        }


        // The only easy way to get latest data is to populate again.
        // Also need to make sure we get the latest names of recent fonts
        private void RefreshWithLatestFontList()
        {
            this.BeginUpdate();

            try
            {
                string currentFont = GetFontNameFromCurrentItems(this.SelectedIndex);

                Populate();

                SetCurrentFont(currentFont);
            }
            finally
            {
                this.EndUpdate();
            }
        }


        private void AdjustDropDownPosition(IntPtr hWnd)
        {
            // The origin is the control's bottom-left corner, converted to screen coordinates,
            // because the list opens directly below.
            int x = 0;
            int y = this.Height;

            UtilScreen.ClientToScreen(this, ref x, ref y);

            // The window is only moved when the helper reports a change to x or y.
            if (UtilScreen.AdjustControlPositionWithinScreen(ref x, ref y, DropDownWidth, DropDownHeight))
            {
                NativeProxy.SetWindowPos(hWnd, IntPtr.Zero, x, y);
            }
        }



        private int AdjustSelectedIndex(int index)
        {
            if (!IsIndexValid(index))
            {
                return index;
            }

            if (!_fontItems.IsItemSelectable(index))
            {
                // An unselectable row is skipped in the direction the highlight last moved. Index
                // 0 is the first title, so it always goes to 1. With 5 recent fonts, the second
                // title is at 6: moving down gives 7, moving up gives 5.
                index = (index == 0) ? 1 : ((_previousHighLightedIndex <= _currentHighLightedIndex) ? index + 1 : index - 1);
            }

            // still invalid
            if (!IsIndexValid(index))
            {
                index = -1;
            }

            return index;
        }


        private void InternalResetHighLightedIndex(int index)
        {
            _previousHighLightedIndex = index;
            _currentHighLightedIndex = index;
        }

        private void UpdateHighLightedIndex(int index)
        {
            // Repaints of the same row must not overwrite the previous index, or the skip
            // direction in AdjustSelectedIndex would be lost.
            if (index == _currentHighLightedIndex)
            {
                return;
            }

            _previousHighLightedIndex = _currentHighLightedIndex;
            _currentHighLightedIndex = index;
        }


        private bool IsIndexValid(int index)
        {
            return ((index >= 0) && (index < this.Items.Count));
        }



        // A font name may be selected from
        // (1) 'Recent Fonts' section
        // (2) 'All Fonts' section
        // (3) By clicking the unselectable item in 'Recent Fonts', which means no change to current font
        private bool ShouldNotifyRecentFontsChanged()
        {
            // Not click on recent fonts
            if (_clickOnUnselectableItem)
            {
                return false;
            }

            // Not by dropping-down list
            if (!_isDropDownOpen)
            {
                return false;
            }


            if (SystemEnv.GetInstance().RecentFonts == null)
            {
                return false;
            }


            if (string.IsNullOrWhiteSpace(CurrentFont))
            {
                return false;
            }


            return true;
        }


        /// <summary>
        /// Both subscriptions need an existing MessageCenter. Dispose removes them so the shared
        /// center drops this control.
        /// </summary>
        private void RegisterEventListeners()
        {
            // Listen message about recent fonts changed by other controls
            if (_sysEnv.MessageCenter != null)
            {
                _sysEnv.MessageCenter.SubscribeEvent(SysEventType.RecentFontsChanged, OnRecentFontsChanged);
            }

            if (_sysEnv.MessageCenter != null)
            {
                _sysEnv.MessageCenter.SubscribeEvent(SysEventType.SysSettingsLoaded, OnSysSettingsLoaded);
            }
        }

        private void UnregisterEventListeners()
        {
            if (_sysEnv.MessageCenter != null)
            {
                _sysEnv.MessageCenter.UnsubscribeEvent(SysEventType.RecentFontsChanged, OnRecentFontsChanged);
            }

            if (_sysEnv.MessageCenter != null)
            {
                _sysEnv.MessageCenter.UnsubscribeEvent(SysEventType.SysSettingsLoaded, OnSysSettingsLoaded);
            }
        }


        private void FireEvent_HighLightedItemChanged(int indexHighLightedItem)
        {
            if (HighLightedItemChanged != null)
            {
                HighLightedItemChanged(this, new EventArgs());
            }
        }


        private void FireEvent_RecentFontsChanged()
        {
            // Notify other recent font controls, the recent font names have been changed
            if (_sysEnv.MessageCenter != null)
            {
                _sysEnv.MessageCenter.FireEvent(SysEventType.RecentFontsChanged, this);
            }
        }
    }

}
