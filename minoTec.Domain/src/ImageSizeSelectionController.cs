/*
 * Drives a ribbon drop-down menu that lists display sizes in pixels and page sizes in inches, both
 * copied from the application settings when the controller is built. Each menu item carries its
 * size object in Tag. A click stores that object as the current selection and calls
 * FireEvent_DataChanged. Callers then read the selection through GetSelectedImageSize, which turns
 * it into pixel dimensions plus matching advanced settings at the rounded screen DPI.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;

namespace minoTec.Domain
{
    internal class ImageSizeSelectionController : ButtonMenuController
    {
        private DisplaySizes _displaySizes;
        private PageSizes    _pageSizes;

        private object       _currentItem;
        private int          _screenDPI;
        
        public ImageSizeSelectionController(RibbonMenuButton btn, ContextMenuStrip menu)
            :base(btn, menu)
        {
            InitMembers();
        }

        private void InitMembers()
        {
            AppSettings appSettings = AppEnvironment.GetInstance().AppSettings;
            _displaySizes = new DisplaySizes();
            _displaySizes.CopyFrom(appSettings.DisplaySizes);

            _pageSizes = new PageSizes();
            _pageSizes.CopyFrom(appSettings.PageSizes);

            // Rounds a positive DPI half up to a whole number: 96.4 becomes 96 and 96.5 becomes
            // 97.
            _screenDPI = (int)(UtilScreen.ScreenDPI + 0.5);

            SetMenuItems();
        }

        /// <summary>
        /// Returns false with width and height 0, and leaves advancedSettings untouched, when
        /// nothing is selected; otherwise advancedSettings must be non-null. Display sizes are used
        /// as pixels directly, while page sizes are converted from inches with InchToPixels at the
        /// screen DPI. In both cases the advanced settings keep the size's own unit and values.
        /// </summary>
        public bool GetSelectedImageSize(out int width, out int height, AdvancedImageSizeSettings advancedSettings)
        {
            bool result = false; 
            width  = 0;
            height = 0;

            if (_currentItem is DisplaySize)
            {
                DisplaySize ds = _currentItem as DisplaySize;
                width  = ds.Width;
                height = ds.Height;

                advancedSettings.DPI = _screenDPI;
                advancedSettings.PageSizeName = ds.Name;
                advancedSettings.PageUnit = DisplayUnit.Pixel;//current pixel
                advancedSettings.WidthInPageUnit = width;
                advancedSettings.HeightInPageUnit = height;
                
                result = true;
            }
            else if (_currentItem is PageSize)
            {
                PageSize ps = _currentItem as PageSize;
                width  = UnitConverter.InchToPixels(_screenDPI, ps.Width);
                height = UnitConverter.InchToPixels(_screenDPI, ps.Height);

                advancedSettings.DPI = _screenDPI;
                advancedSettings.PageSizeName = ps.Name;
                advancedSettings.PageUnit = DisplayUnit.Inch;
                advancedSettings.WidthInPageUnit = ps.Width;
                advancedSettings.HeightInPageUnit = ps.Height;
                
                result = true;
            }
            return result;
        }

        protected override void SetMenuItems()
        {
            int count1 = _displaySizes.Count;
            int count2 = _pageSizes.Count;
            // When both lists are empty, the existing menu items are left in place rather than
            // cleared.
            if (count1 <= 0 && count2 <= 0)
            {
                return;
            }

            _menu.SuspendLayout();
            try
            {
                _menu.Items.Clear();
                for (int i = 0; i < count1; i++)
                {
                    ToolStripMenuItem item1 = new ToolStripMenuItem();
                    item1.Text = _displaySizes[i].Name;
                    item1.Tag = _displaySizes[i];
                    _menu.Items.Add(item1);
                }
                // A separator is added only between two non-empty groups, with display sizes
                // listed first and page sizes after.
                if (count1 > 0 && count2 > 0)
                {
                    ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
                    _menu.Items.Add(toolStripSeparator1);
                }
                for (int i = 0; i < count2; i++)
                {
                    ToolStripMenuItem item1 = new ToolStripMenuItem();
                    item1.Text = _pageSizes[i].Name;
                    item1.Tag = _pageSizes[i];
                    _menu.Items.Add(item1);
                }
            }
            finally
            {
                _menu.ResumeLayout();
            }
        }



        #region UI Event handlers

        protected override void OnMenuItem_Clicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                int index = GetItemIndex(e.ClickedItem);
                // Clicking the separator yields its null Tag, and an out-of-range index also
                // clears the selection; in both cases no data-changed event fires.
                if (index >= 0 && index < _menu.Items.Count)
                {
                    _currentItem = _menu.Items[index].Tag;
                }
                else
                {
                    _currentItem = null;
                }

                if (_currentItem != null)
                {
                    FireEvent_DataChanged();
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }


        #endregion
    }
}
