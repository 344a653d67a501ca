/*
 * Drives a drop-down of ten line widths, each item painted as a numeric label and a line of that
 * thickness. Item index i stands for width i + 1, so the menu offers whole widths 1 to 10. A click
 * commits the width to _currentLineWidth, while moving the selection sets _transientLineWidth as a
 * preview and falls back to the committed width when nothing is selected.
 */
using System;
using System.Windows.Forms;
using minoTec.Utility;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Controls
{
    public class LineWidthController : ButtonMenuController
    {
        public LineWidthController(RibbonMenuButton btn, ContextMenuStrip menu) : base(btn, menu)
        {
            SetMenuItems();
            _menuItemMonitor.Init(_menu);
            _menuItemMonitor.SelectedMenuItemChanged += OnSelectedMenuItem_Changed;
        }

        /// <summary>
        /// Setting the committed width also resets the preview to it.
        /// </summary>
        public double CurrentLineWidth
        {
            get { return _currentLineWidth; }
            set
            {
                _currentLineWidth = value;
                _transientLineWidth = value;
            }
        }

        public double TransientLineWidth
        {
            get { return _transientLineWidth; }
        }

        /// <summary>
        /// Items get blank text and image-only display, and the drop-down is sized by hand: 120 + 5
        /// = 125 pixels wide and (13 + 9) × 10 + 4 = 224 pixels high.
        /// </summary>
        protected override void SetMenuItems()
        {
            int count = _itemCount;
            for (int i = 0; i < count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = "                         ";
                item.Width = _itemWidth;
                item.Height = _itemHeight;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.Paint += OnMenuItem_Paint;
                _menu.Items.Add(item);
            }
            _menu.Width = _itemWidth + 5;
            _menu.Height = (_itemHeight + 9) * count + 4;
        }

        /// <summary>
        /// Only a width that maps to a valid index selects an item; 2.5 maps to -1 and selects
        /// none.
        /// </summary>
        protected override void SelectItemForCurrentData()
        {
            int index = FromLineWidthToItemIndex(_currentLineWidth);
            if (IsItemIndexValid(index))
            {
                _menu.Items[index].Select();
            }
        }

        protected override void OnMenuItem_Clicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                int index = GetItemIndex(e.ClickedItem as ToolStripMenuItem);
                _currentLineWidth = FromItemIndexToLineWidth(index);
                _isDataChanged = true;
                FireEvent_DataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Errors here and in painting are passed to LogHelper.LogError rather than ShowError.
        /// </summary>
        protected override void OnSelectedMenuItem_Changed(object sender, EventArgs e)
        {
            try
            {
                int index = _menuItemMonitor.SelecteMenuItemIndex;
                if (index >= 0)
                {
                    _transientLineWidth = FromItemIndexToLineWidth(index);
                }
                else
                {
                    _transientLineWidth = _currentLineWidth;
                }
                FireEvent_TransientDataChanged();
            }
            catch (Exception err)
            {
                LogHelper.LogError(err);
            }
        }

        protected override void OnMenuItem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;

                int index = GetItemIndex(sender as ToolStripMenuItem);
                int lineWidth = FromItemIndexToLineWidth(index);

                // Lays out within the item's own area; the clip rectangle can be the whole
                // drop-down. A 30-pixel left margin leaves room for the width label drawn at x+5.
                Rectangle rect = new Rectangle(Point.Empty, ((ToolStripItem)sender).Size);
                int xStart = rect.Left + 30;
 	            int xEnd = rect.Right - 4;
 	            int yMiddle = rect.Top + rect.Height / 2;
                int xLabel = rect.Left + 5;

                UtilDrawing.DrawTextCenterAtY(g, lineWidth.ToString(), xLabel, yMiddle, _drawColor, _menu.Font);
                using (Pen pen = new Pen(_drawColor, (float)lineWidth))
                {
                    g.DrawLine(pen, new Point(xStart, yMiddle), new Point(xEnd, yMiddle));
                }
            }
            catch (Exception err)
            {
                LogHelper.LogError(err);
            }
        }

        /// <summary>
        /// Index 0 gives 1 and index 9 gives 10; an index that IsItemIndexValid rejects gives -1.
        /// </summary>
        private int FromItemIndexToLineWidth(int index)
        {
            int lineWidth;
            if (IsItemIndexValid(index))
            {
                lineWidth = index + 1;
            }
            else
                lineWidth = -1;
            return lineWidth;
        }

        /// <summary>
        /// Rounds half up by adding 0.5 and truncating, then keeps the result only if
        /// UtilValue.DoubleValueIdentical finds it equal to the input: 3.0 gives index 2, while 2.5
        /// rounds to 3, differs, and gives -1.
        /// </summary>
        private int FromLineWidthToItemIndex(double lineWidth)
        {
            int index = -1;
            int iLineWidth = (int)(lineWidth + 0.5);
            if (UtilValue.DoubleValueIdentical(lineWidth, iLineWidth))
            {
                index = iLineWidth - 1;
            }
            return index;
        }

        private int _itemCount = 10;
        private int _itemHeight = 13;
        private int _itemWidth = 120;
        private Color _drawColor = Color.FromArgb(74, 126, 187);
        private double _currentLineWidth;
        private double _transientLineWidth;
    }
}
