/*
 * Static registry of named irregular-line patterns, filled once in the static constructor from the
 * predefined point tables. Lookups are either by name, compared case-insensitively, or by
 * JaggedEdgeType, which is first mapped to a name through JaggedLineHelper. The
 * IrregularLinePoints returned is the shared registered instance, not a copy.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 管理不规则线。
    /// </summary>
    public static class IrregularLineCollection
    {
        // 所有的不规则线。
        static List<IrregularLineItem> _items;

        #region 静态构造函数。

        static IrregularLineCollection()
        {
            _items = new List<IrregularLineItem>();

            AddLine("SlashLine", PredefinedIrregularLinePoints.SlashLinePoints);
            AddLine("IrregularLine1", PredefinedIrregularLinePoints.IrregularLine1Points);
            AddLine("IrregularLine2", PredefinedIrregularLinePoints.IrregularLine2Points);
        }

        #endregion 静态构造函数。

        #region 公开函数

        public static IrregularLinePoints GetIrregularLine(string name)
        {
            IrregularLinePoints line = null;
            // Linear search where the first match wins; an unknown name returns null.
            foreach(IrregularLineItem item in _items)
            {
                if (string.Equals(item.Name, name, StringComparison.InvariantCultureIgnoreCase))
                {
                    line = item.Points;
                    break;
                }
            }
            return line;
        }

        public static IrregularLinePoints GetIrregularLine(JaggedEdgeType pattern)
        {
            // A type without a pattern name gets a name that matches no registered entry, so this
            // returns null.
            string patternName = JaggedLineHelper.GetIrregularLinePatternName(pattern);
            return GetIrregularLine(patternName);
        }

        #endregion 公开函数

        #region 私有辅助函数。

        private static void AddLine(string name, double[,] pts)
        {
            IrregularLinePoints points = new IrregularLinePoints();
            // UpdatePoints leaves the point list empty for a malformed table, but the item is
            // still registered under its name.
            points.UpdatePoints(pts);

            IrregularLineItem item = new IrregularLineItem();
            item.Name = name;
            item.Points = points;

            _items.Add(item);
        }

        #endregion 私有辅助函数。

    }

    internal class IrregularLineItem
    {
        public string Name { get; set; }

        public IrregularLinePoints Points { get; set; }
    }
}
