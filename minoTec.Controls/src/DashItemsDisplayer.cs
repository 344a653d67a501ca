/*
 * Supplies a list control with dash-style entries and paints each one as a sample line. The list
 * holds five predefined entries, built from DashStyle names in the constructor, followed by custom
 * entries taken from a caller's list. One index runs across both lists, with the predefined
 * entries first. DrawItem checks the index, looks the entry up through GetDashByIndex and passes
 * its pattern and offset to DrawDash, which paints an optional highlight box and then the line.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.ImageViewer;

namespace minoTec.Controls
{
    class DashItemsDisplayer : IListItemsDisplayer
    {
        /// <summary>
        /// These are returned unchanged as the preferred item size; nothing here measures the
        /// patterns.
        /// </summary>
        const int DefaultItemWidth = 120;
        const int DefaultItemHeight = 25;

        List<DashDef> _vPredefinedItems;
        List<DashDef> _vCustomItems;

        // IListItemsDisplayer interface
        public int Count
        {
            get { return _vPredefinedItems.Count + _vCustomItems.Count; }
        }
        public int PreferedItemWidth
        {
            get { return DefaultItemWidth; }
        }
        public int PreferedItemHeight
        {
            get { return DefaultItemHeight; }
        }

        Color _crHighLighted = Constants.DefaultHighLightedItemColor;
        Color _crHighLightedFrame = Constants.DefaultHighLightedItemFrameColor;
        Color _crLine = Color.FromArgb(74, 126, 187);

        /// <summary>
        /// _padding trims each end of the sample line, and _lineThickness is both the pen width and
        /// the amount taken off the height when centring the line.
        /// </summary>
        int _padding = 2;
        int _lineThickness = 2;


        public DashItemsDisplayer()
        {
            _vPredefinedItems = new List<DashDef>();
            AddPredefinedDash(System.Drawing.Drawing2D.DashStyle.Solid);
            AddPredefinedDash(System.Drawing.Drawing2D.DashStyle.Dot);
            AddPredefinedDash(System.Drawing.Drawing2D.DashStyle.Dash);
            AddPredefinedDash(System.Drawing.Drawing2D.DashStyle.DashDot);
            AddPredefinedDash(System.Drawing.Drawing2D.DashStyle.DashDotDot);

            _vCustomItems = new List<DashDef>();
        }

        void AddPredefinedDash(System.Drawing.Drawing2D.DashStyle dash)
        {
            DashDef dd = new DashDef();
            // Predefined entries store only the style name as their pattern, and their offset
            // keeps the DashDef default.
            dd.Pattern = NameTypeConverter.GetDashStyleName(dash);
            _vPredefinedItems.Add(dd);
        }

        #region IListItemsDisplayer 接口实现

        public void DrawItem(Graphics g, int index, Rectangle r, bool highLighted)
        {
            if (IsIndexValid(index))
            {
                DashDef di = GetDashByIndex(index);
                DrawDash(g, r, highLighted, di.Pattern, di.Offset);
            }
        }

        public bool IsIndexValid(int index)
        {
            return index >= 0 && index < Count;
        }

        // 按指定列表生成Dash集合
        public void UpdateWithItems(List<DashDef> vDashItems)
        {
            // Only the custom part is filled from the given list; the five predefined entries stay
            // in front of it.
            UtilCollections.CopyArray(vDashItems, _vCustomItems);
        }
        #endregion

        /// <summary>
        /// 通过索引获得DashDef
        /// </summary>
        /// <param name="index">指定索引，不可超过索引范围</param>
        public DashDef GetDashByIndex(int index)
        {
            DashDef di = new DashDef();
            if (!IsIndexValid(index))
                return di;

            // For example, with five predefined and three custom items Count is 8, and index 6
            // maps to custom item 1. An out-of-range index gets a fresh default DashDef instead.
            if (index < _vPredefinedItems.Count)
                return _vPredefinedItems[index];
            else
                return _vCustomItems[index - _vPredefinedItems.Count];
        }

        /// <summary>
        /// 画dash范例
        /// </summary>
        /// <param name="g">要绘制的容器</param>
        public void DrawDash(Graphics g, Rectangle r, bool highLighted, string dash, double dashOffset)
        {
            if (highLighted)
            {
                DrawHighLightedBackground(g, r);
            }

            int xMin = r.X + _padding;
            int xMax = r.Right - _padding;
            // This centres the line vertically: for r.Y 0 and height 25, yMin is (25 - 2) / 2 =
            // 11. The same y is used at both ends, so the line is horizontal.
            int yMin = r.Y + (r.Height - _lineThickness) / 2;
            int yMax = yMin;

            using (Pen p = UtilPen.CreatePen(_crLine, _lineThickness, dash, dashOffset))
            {
                g.DrawLine(p, xMin, yMin, xMax, yMax);
            }
        }

        void DrawHighLightedBackground(Graphics g, Rectangle r)
        {
            using (Brush b = new SolidBrush(_crHighLighted))
            using (Pen p = new Pen(_crHighLightedFrame))
            {
                UtilDrawing.DrawRectangle(g, b, p, r);
            }
        }
    }
}
