/*
 * Pairs an integer index with a PointF coordinate; a new instance starts with index -1 and the
 * point at the origin.
 */
using System;
using System.Drawing;

namespace minoTec.Render
{
    /// <summary>
    /// 表示一个带有编号的点。
    /// </summary>
    public class IndexPoint
    {
        // 编号。
        private int _index;

        // 坐标值。
        private PointF _pt;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public PointF Point
        {
            get { return _pt; }
            set { _pt = value; }
        }

        public IndexPoint()
        {
            _index = -1;
            _pt = new PointF();
        }

    }
}
