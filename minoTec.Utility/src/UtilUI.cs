using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility.Properties;

namespace minoTec.Utility
{
    /// <summary>
    /// (Utility) Util used to do UI Layout employing rules, such as horizontally center controls ...
    /// </summary>
    public class UtilUI
    {
        /// <summary>
        /// Gap in pixels used by the HCenterControls overload that takes no gap.
        /// </summary>
        private const int DefaultControlGap = 13;

        /// <summary>
        /// Align controls to horizontally center within a container
        /// </summary>
        public static void HCenterControls(int gap, Control container, params Control[] controls)
        {
            int nAvailWidth = container.Width - container.Padding.Left - container.Padding.Right;
            int nWidthOfAllCtrls = 0;

            // A null or empty control list leaves the layout untouched.
            int n = controls?.Length ?? 0;
            if (n <= 0)
            {
                return;
            }

            for (int i = 0; i < n; ++i)
            {
                if (controls[i] != null)
                {
                    nWidthOfAllCtrls += controls[i].Width;
                }
            }

            // Null entries add no width but still take a gap slot, so the spacing stays the same
            // as if the control were there. Example: three 80-pixel controls with gap 13 need 80*3
            // + 2*13 = 266 pixels.
            nWidthOfAllCtrls += (n - 1) * gap;

            // Integer division rounds the left offset down by half a pixel on odd leftovers. When
            // the controls are wider than the space, the result is negative and the row overflows
            // equally on both sides.
            int lft = (nAvailWidth - nWidthOfAllCtrls) / 2 + container.Padding.Left;
            for (int i = 0; i < n; ++i)
            {
                if (controls[i] != null)
                {
                    controls[i].Left = lft;
                    lft += controls[i].Width;
                }

                // The gap is added after a null entry too, keeping its slot empty instead of
                // closing it up.
                lft += gap;
            }
        }

        /// <summary>
        /// Align controls to horizontally center within a container
        /// </summary>
        public static void HCenterControls(Control container, params Control[] controls)
        {
            HCenterControls(DefaultControlGap, container, controls);
        }

        /// <summary>
        /// Move a control to the center of another control (Usually, parent container is as size as this control)
        /// </summary>
        public static void CenterControlIn(Control container, Control control)
        {
            if (container != null && control != null)
            {
                // Uses the container's outer size, not its client area, so borders or padding can
                // push the result off true center.
                int x = (container.Width - control.Width) / 2;
                int y = (container.Height - control.Height) / 2;
                control.Location = new System.Drawing.Point(x, y);
            }
        }

        /// <summary>
        /// Locate a system screen by its device name.
        /// If no screen matches the name, the primary screen is returned.
        /// </summary>
        public static Screen FindScreenByName(string name)
        {
            // A null or empty name skips the search and falls back to the primary screen.
            if (Screen.AllScreens == null || string.IsNullOrEmpty(name))
            {
                return Screen.PrimaryScreen;
            }

            foreach (var scn in Screen.AllScreens)
            {
                // Device names are matched case-insensitively and without regard to culture.
                if (string.Equals(scn.DeviceName, name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return scn;
                }
            }

            // Cannot find by name, use the primary screen instead.
            return Screen.PrimaryScreen;
        }

        /// <summary>
        /// Auto resize the last column to fill the available width of the grid
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="minWidth">The minimum width used to resize the last column</param>
        public static void AutoResizeLastColumn(DataGridView grid, int minWidth)
        {
            // Space is always kept for a vertical scroll bar, at least 24 pixels, even when none
            // is shown, so the last column does not spill past the visible area.
            int nVScrollBarWidth = SystemInformation.VerticalScrollBarWidth > 24 ? SystemInformation.VerticalScrollBarWidth : 24;

            //  Auto resize the last column with the available space behind, only if the 
            //  data grid contains any column.
            if (grid != null && grid.Columns.Count > 0)
            {
                int nColCount = grid.Columns.Count;
                int nTotalColWidth = 0;
                // Sums every column except the last one, which is the column being resized.
                for (int i = 0; i < nColCount - 1; ++i)
                {
                    nTotalColWidth += grid.Columns[i].Width;
                }

                // Re-calc last column width for auto resize
                int nLastColWidth = grid.Width - nTotalColWidth - nVScrollBarWidth;

                // Only resize when the new width exceeds the minimum width.
                if (nLastColWidth > minWidth)      
                {
                    // Example: grid 500 wide, other columns 300, scroll bar 24 gives 176; with
                    // minWidth 200 the column keeps its current width.
                    grid.Columns[nColCount - 1].Width = nLastColWidth;
                }
            }
        }

        /// <summary>
        /// Ensure a row is visible in the DataGridView.
        /// By default, the DataGridView tries to show the row at the top of the 
        /// DataGridView. In case the row is still out of display, I will scroll 
        /// the view down a little bit more to ensure the row is fully shown.
        /// ref to: https://stackoverflow.com/questions/7269808/scrollintoview-for-rows-in-datagridview
        /// </summary>
        public static void EnsureVisibleRow(DataGridView grid, int rowIndex)
        {
            // Out-of-range indexes are ignored; a null grid throws.
            if (rowIndex >= 0 && rowIndex < grid.RowCount)
            {
                // Get number of rows can be displayed on the DataGridView
                int pageRowCount = grid.DisplayedRowCount(false);

                // Get the row index displayed at the top of the DataGridView
                int firstRowIndex = grid.FirstDisplayedScrollingRowIndex;

                // Scroll grid view as the row happens to be out of view
                if (rowIndex < firstRowIndex)
                {
                    // A row above the view is brought to the top.
                    grid.FirstDisplayedScrollingRowIndex = rowIndex;
                }
                else if (rowIndex >= (firstRowIndex + pageRowCount))
                {
                    // Shift view. Set the row at the bottom of the page as the row to be shown
                    grid.FirstDisplayedScrollingRowIndex = rowIndex - pageRowCount + 1;
                }
            }
        }

        /// <summary>
        /// Configure text direction for a text box, based on the current UI culture
        /// </summary>
        public static void ConfigTextDirection(TextBox txtBox)
        {
            // When showing texts in a text box, set the RightToLeft flag as true to display the text by right to left, if
            // the culture is set to right to left. This results in the cursor is by default located at the right side of 
            // the text box, which is better usability for users who use right-to-left language.
            txtBox.RightToLeft = CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? RightToLeft.Yes : RightToLeft.Inherit;
        }

        /// <summary>
        /// Configure text direction for a text box, based on the provided flag
        /// </summary>
        public static void ConfigTextDirection(TextBox txtBox, TextRightToLeft rtl)
        {
            // Any value other than Yes or No, Unknown included, falls back to Inherit so the
            // parent's direction applies.
            switch (rtl)
            {
                case TextRightToLeft.Yes:
                    txtBox.RightToLeft = RightToLeft.Yes;
                    break;
                case TextRightToLeft.No:
                    txtBox.RightToLeft = RightToLeft.No;
                    break;
                default:
                    txtBox.RightToLeft = RightToLeft.Inherit;
                    break;
            }
        }

        /// <summary>
        /// Configure text direction for a text box, based on input method,
        /// Ref to: https://stackoverflow.com/questions/1192721/how-can-i-detect-the-text-direction-of-the-default-keyboard-layout
        ///         https://stackoverflow.com/questions/3571317/how-to-switch-cursor-direction-by-ime-language
        /// </summary>
        public static void ConfigTextDirectionOnInput(TextBox txtBox)
        {
            // With no current input language the box inherits its direction instead of being
            // forced to left-to-right.
            bool bRightToLeftInputEnabled = false;
            InputLanguage curInputLang = InputLanguage.CurrentInputLanguage;
            if (curInputLang != null)
            {
                bRightToLeftInputEnabled = curInputLang.Culture.TextInfo.IsRightToLeft;
            }

            txtBox.RightToLeft = bRightToLeftInputEnabled ? RightToLeft.Yes : RightToLeft.Inherit;
        }

        /// <summary>
        /// Insert a character to a text box at current cursor position, and move the cursor to the position immediately after the character.
        /// </summary>
        public static void InsertCharToTextBox(TextBox txtBox, char c)
        {
            if (txtBox != null)
            {
                int iniInsPos = txtBox.SelectionStart;
                string txt = txtBox.Text;
                string ins = c.ToString();
                // Empty text gives a one-character string, so the caret goes right after it at
                // position 1.
                if (string.IsNullOrEmpty(txt))
                {
                    txtBox.Text = ins;
                    txtBox.SelectionStart = 1;
                }
                else if (iniInsPos >= 0 && iniInsPos < txt.Length)
                {
                    txtBox.Text = txt.Insert(iniInsPos, ins);
                    txtBox.SelectionStart = iniInsPos + 1;
                }
                else
                {
                    txtBox.Text = txt + ins;
                    // Setting Text resets the caret, so it is moved to the end after the append.
                    txtBox.SelectionStart = txtBox.Text.Length;
                }
            }
        }

        /// <summary>
        /// Insert a text string to a text box at current cursor position, and by default, highlight the text after insertion.
        /// </summary>
        public static void InsertTextToTextBox(TextBox textBox, string text, bool highLightAfterInsert = true)
        {
            // Null boxes and empty insert strings leave the text and selection unchanged.
            if (textBox != null && !string.IsNullOrEmpty(text))
            {
                // Get text, insert position and length of text to be highlighted
                string txt = textBox.Text;
                int insertLength = text.Length;
                int insPos = textBox.SelectionStart;
                int selectLen = textBox.SelectionLength;
                int selectStart = 0;

                // In case insert position is beyond the scope of text length, adjust it
                UtilValueRange.ClampInt(ref insPos, 0, txt.Length);

                // In case select length is beyond the scope of text length, adjust it
                if ((insPos + selectLen) > txt.Length)
                {
                    selectLen = txt.Length - insPos;
                }

                // Select start position is the insert position no matter if the current text is highlighted.
                selectStart = insPos;

                // Remove the selected text (if having), which is replaced by the inserted text.
                if (selectLen > 0)
                {
                    txt = txt.Remove(selectStart, selectLen);
                }

                // Insert at current cursor position
                textBox.Text = txt.Insert(selectStart, text);

                if (highLightAfterInsert)
                {
                    // Select the inserted text
                    SelectText(textBox, selectStart, insertLength);
                }
                else
                {
                    textBox.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Select (Highlight) text in the textbox.
        /// </summary>
        public static void SelectText(TextBox textBox, int start, int length)
        {
            // A negative start is ignored; the length is passed on as given.
            if (textBox != null && start >= 0)
            {
                textBox.SelectionStart = start;
                textBox.SelectionLength = length;
            }
        }

        /// <summary>
        /// Swap the position of two items in the list box.
        /// </summary>
        public static bool SwapItems(ListBox lstBox, int index0, int index1)
        {
            bool bRet = false;
            // Both indexes must be in range, otherwise false is returned and the list is left as
            // it was.
            if (lstBox != null && index0 >= 0 && index0 < lstBox.Items.Count && index1 >= 0 && index1 < lstBox.Items.Count)
            {
                // Swapping an item with itself counts as success and changes nothing.
                if (index0 == index1)
                {
                    return true;
                }

                // The item is held in a temporary first because the first assignment overwrites
                // its slot.
                object o = lstBox.Items[index0];
                lstBox.Items[index0] = lstBox.Items[index1];
                lstBox.Items[index1] = o;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Either select a list item by index if the index is valid, or clear it.
        /// </summary>
        public static void SelectListBoxItem(ListBox lstBox, int index)
        {
            if (lstBox != null)
            {
                // Any index out of range clears the selection instead of throwing.
                if (index >= 0 && index < lstBox.Items.Count)
                {
                    lstBox.SelectedIndex = index;
                }
                else
                {
                    lstBox.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Set double buffer for list box to improve its flicker effect
        /// ref to: http://stackoverflow.com/questions/5506322/dotnet-listbox-flickering
        /// </summary>
        public static void SetDoubleBuffer(ListBox control)
        {
            if (control != null)
            {
                // DoubleBuffered is protected, so it can only be set here through reflection.
                typeof(ListBox).InvokeMember(
                    "DoubleBuffered",
                    BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                    null, control, new object[] { true });
            }
        }

        /// <summary>
        /// Closes a drop-down from code as a click on one of its items closes it. Under Mono, Close
        /// alone leaves the closed drop-down holding the keyboard, so keys typed later go to it and,
        /// once it is disposed, the next key or click ends the program; Mono's item click dismisses
        /// the drop-down instead, which also lets the keyboard go. Where there is no such Dismiss
        /// (Windows), Close is all a click does.
        /// </summary>
        public static void CloseDropDown(ToolStripDropDown menu)
        {
            MethodInfo dismiss = typeof(ToolStripDropDown).GetMethod("Dismiss",
                BindingFlags.NonPublic | BindingFlags.Instance, null,
                new Type[] { typeof(ToolStripDropDownCloseReason) }, null);
            if (dismiss != null)
            {
                dismiss.Invoke(menu, new object[] { ToolStripDropDownCloseReason.CloseCalled });
            }
            else
            {
                menu.Close();
            }
        }

        /// <summary>
        /// Populate a combo box by a list of string values.
        /// </summary>
        public static void PopulateComboBox(ComboBox cbox, List<string> vItems)
        {
            if (cbox == null)
            {
                return;
            }

            // BeginUpdate and EndUpdate keep the box from repainting once per item; the finally
            // makes sure EndUpdate runs even on an early return or an exception.
            cbox.BeginUpdate();
            try
            {
                cbox.Items.Clear();
                // A null list still clears the box first, leaving it empty.
                if (vItems == null)
                {
                    return;
                }

                foreach (var itm in vItems)
                {
                    cbox.Items.Add(itm);
                }
            }
            finally
            {
                cbox.EndUpdate();
            }
        }

        /// <summary>
        /// Auto update the width of a combo box drop-down list by the content
        /// </summary>
        public static void AutoUpdateDropDownWidth(ComboBox cbox)
        {
            // Not to update if no item
            if (cbox == null || cbox.Items.Count <= 0)
            {
                return;
            }

            // Get the record with the max width
            System.Drawing.Font font = cbox.Font;
            double maxWidth = 0;
            // A Graphics from the combo box is needed to measure text in its own font; it is
            // disposed once measuring is done.
            using (System.Drawing.Graphics g = cbox.CreateGraphics())
            {
                foreach (Object o in cbox.Items)
                {
                    // Null and blank items are skipped, so they do not count toward the width.
                    string s = o == null ? string.Empty : o.ToString();
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        System.Drawing.SizeF textSize = g.MeasureString(s, font);
                        if (textSize.Width > maxWidth)
                        {
                            maxWidth = textSize.Width;
                        }
                    }
                }
            }

            // If the max width is greater than the current control width, update it.
            if (maxWidth > cbox.Width)
            {
                // 24 pixels are added for the drop-down scroll bar and margins. The width is only
                // ever widened here, never narrowed.
                cbox.DropDownWidth = (int)(maxWidth + 24);
            }
        }

        /// <summary>
        /// Scroll a vertical scroll bar by a delta value
        /// </summary>
        public static void Scroll(VScrollBar vBar, int delta, int viewHeight)
        {
            int nVal = vBar.Value + delta;
            // A negative view height is treated as zero so it cannot raise the upper limit.
            if (viewHeight < 0)
            {
                viewHeight = 0;
            }

            // Ensure scroll does not move too far which beyonds the max scroll value
            if (nVal > (vBar.Maximum - viewHeight))
            {
                nVal = vBar.Maximum - viewHeight;
            }

            // Ensure scroll does not move too far which is less than the min scroll value
            if (nVal < vBar.Minimum)
            {
                nVal = vBar.Minimum;
            }

            vBar.Value = nVal;
        }

        /// <summary>
        /// Scroll a vertical scroll bar up or down by the LargeChange value of the scroll bar.
        /// </summary>
        public static void Scroll(VScrollBar vBar, VerticalScrollDirection direction, int viewHeight)
        {
            // Up scrolls by minus one LargeChange and any other direction by plus one.
            int nDelta = ((direction == VerticalScrollDirection.Up) ? -1 : 1) * vBar.LargeChange;
            Scroll(vBar, nDelta, viewHeight);
        }

        /// <summary>
        /// Set value range for a numeric control
        /// </summary>
        public static void SetValueRange(NumericUpDown control, double minValue, double maxValue)
        {
            if (control != null)
            {
                // The double to decimal casts throw on NaN, infinity, or values beyond the decimal
                // range. Setting Minimum first can move Maximum or Value along with it.
                control.Minimum = (decimal)minValue;
                control.Maximum = (decimal)maxValue;
            }
        }

        /// <summary>
        /// Set the value of a numeric control, kept within its range
        /// </summary>
        public static void SetValueInRange(NumericUpDown control, decimal value)
        {
            control.Value = Math.Min(Math.Max(value, control.Minimum), control.Maximum);
        }

        /// <summary>
        /// Set value range of a numeric control as unlimited in both directions
        /// </summary>
        public static void SetUnlimitedRange(NumericUpDown control)
        {
            if (control != null)
            {
                control.Minimum = Decimal.MinValue;
                control.Maximum = Decimal.MaxValue;
            }
        }

        /// <summary>
        /// Set maximum range of a numeric control as unlimited in the positive direction, while with a 0.0 as the minimum value.
        /// </summary>
        public static void SetMaxUnlimitedRange(NumericUpDown control)
        {
            if (control != null)
            {
                control.Minimum = (decimal)0.0;
                control.Maximum = Decimal.MaxValue;
            }
        }

        /// <summary>
        /// Set maximum range of a numeric control as unlimited in the positive direction.
        /// </summary>
        public static void SetMaxUnlimitedRange(NumericUpDown control, double minValue)
        {
            if (control != null)
            {
                control.Minimum = (decimal)minValue;
                control.Maximum = Decimal.MaxValue;
            }
        }

        /// <summary>
        /// Clear menu items, including the dispose of the items, and collection reset
        /// </summary>
        public static void ClearMenuItems(ToolStripItemCollection menuItems)
        {
            // Remove current items, and release resource if required
            int i = (menuItems?.Count ?? 0) - 1 ;
            while (i >= 0)
            {
                if (menuItems[i] != null)
                {
                    menuItems[i].Dispose();
                }

                --i;
            }

            // A null collection is skipped here as well as in the loop above.
            menuItems?.Clear();
        }

        /// <summary>
        /// Configure to show/hide image margin for a drop-down submenu of a ToolStripMenuItem
        /// </summary>
        public static void SetShowImageMarginForDropDown(ToolStripMenuItem menuItem, bool showImageMargin)
        {
            // The cast throws if the drop-down is not a ToolStripDropDownMenu.
            ToolStripDropDownMenu theMenu = (menuItem == null) ? null : (ToolStripDropDownMenu)menuItem.DropDown;
            if (theMenu != null)
            {
                theMenu.ShowImageMargin = showImageMargin;
            }
        }

        /// <summary>
        /// Get a tool strip item in a context menu by the index.
        /// </summary>
        public static ToolStripItem GetMenuItemByIndex(ContextMenuStrip menu, int index)
        {
            if (menu == null || index < 0 || index >= menu.Items.Count)
            {
                return null;
            }

            return menu.Items[index];
        }

        /// <summary>
        /// Insert menu items after a specific item in the menu. If the item is null, they're appended at the bottom.
        /// </summary>
        public static bool InsertMenuItemsAfter(ContextMenuStrip menu, ToolStripItem afterItem, List<ToolStripItem> items)
        {
            if (menu == null || items == null || items.Count <= 0)
            {
                return false;
            }

            int nInsertPosInMnu = menu.Items.IndexOf(afterItem);
            // If afterItem is null, not in the menu, or the last item, everything is appended at
            // the end.
            if (nInsertPosInMnu < 0 || nInsertPosInMnu == (menu.Items.Count - 1))
            {
                // Append at the bottom of the menu
                menu.Items.AddRange(items.ToArray());
                return true;
            }

            foreach (var item in items)
            {
                // Each item goes right after the one inserted before it, so the list keeps its
                // order.
                nInsertPosInMnu = nInsertPosInMnu + 1;
                menu.Items.Insert(nInsertPosInMnu, item);
            }

            return true;
        }

        /// <summary>
        /// Check whether a point falls in a control. This can be used, for example, to determine whether
        /// mouse cursor is over a winform control.
        /// </summary>
        public static bool ContainsPoint(Control control, int x, int y)
        {
            // Right and Bottom are included, so a point on the far edge one pixel past the control
            // still counts as inside. The coordinates must be in the control's parent's frame.
            if (control != null && x >= control.Left && x <= control.Right && y >= control.Top && y <= control.Bottom)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decide whether texts are input from right to left, based on the current input language.
        /// Ref to: https://stackoverflow.com/questions/1192721/how-can-i-detect-the-text-direction-of-the-default-keyboard-layout
        ///         https://stackoverflow.com/questions/3571317/how-to-switch-cursor-direction-by-ime-language
        /// </summary>
        public static TextRightToLeft DecideTextRightToLeft()
        {
            InputLanguage curInputLang = InputLanguage.CurrentInputLanguage;
            // Unknown is returned when no current input language can be found.
            TextRightToLeft rlt = TextRightToLeft.Unknown;
            if (curInputLang != null)
            {
                rlt = curInputLang.Culture.TextInfo.IsRightToLeft? TextRightToLeft.Yes : TextRightToLeft.No;
            }

            return rlt;
        }

        /// <summary>
        /// Set double buffer for panel to improve its flicker effect
        /// ref to: http://stackoverflow.com/questions/5506322/dotnet-listbox-flickering
        /// </summary>
        public static void SetDoubleBuffer(Panel panel)
        {
            if (panel != null)
            {
                // DoubleBuffered is protected, so reflection is needed here as well.
                typeof(Panel).InvokeMember(
                    "DoubleBuffered",
                    BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                    null, panel, new object[] { true });
            }
        }
    }
}
