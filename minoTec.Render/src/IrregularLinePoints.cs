/*
 * Holds one pattern as a list of PointF. Its width runs from the first to the last X, its height
 * from the lowest to the highest Y, and it also records the heights above and below the first
 * point's Y. UpdatePoints fills it from an N x 2 table, GetPoints returns flipped copies, and
 * GetPointsToFitRect scales the pattern uniformly into a rectangle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Render
{
    /// <summary>
    /// 表示不规则线的数据。
    /// </summary>
    public class IrregularLinePoints
    {
        List<PointF> _pts;
        double _width;
        double _height;
        double _topHeight;
        double _bottomHeight;
        double _minY;
        double _maxY;

        #region 属性。

        public List<PointF> Points
        {
            get { return _pts; }
        }

        public int Count
        {
            get { return _pts.Count; }
        }

        public double Width
        {
            get { return _width; }
        }

        public double Height
        {
            get { return _height; }
        }

        /// <summary>
        /// 获得起始点纵坐标到最小纵坐标的高度。
        /// </summary>
        public double TopHeight
        {
            get { return _topHeight; }
        }

        public double BottomHeight
        {
            get { return _bottomHeight; }
        }

        public bool IsValid
        {
            get { return Count > 1 && Width > 0 && Height > 0; }
        }

        #endregion 属性。

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public IrregularLinePoints()
        {
            _pts = new List<PointF>();
        }

        /// <summary>
        /// 使用给定的点坐标更新控制点数据。
        /// pts的规格是N x 2（N个点，包含横纵坐标）。
        /// </summary>
        public void UpdatePoints(double[,] pts)
        {
            // The extremes are reset before the input is checked, so a rejected table changes
            // _minY and _maxY while the point list and sizes keep their previous values.
            _minY = double.MaxValue;
            _maxY = double.MinValue;

            int count = pts?.GetLength(0) ?? 0;
            if (count <= 1 || pts.GetLength(1) != 2)
            {
                return;
            }

            // The first point's Y is the reference for the top and bottom heights.
            double zeroPoint = pts[0,1];

            _pts.Clear();
            _pts.Capacity = count;
            for (int i = 0; i < count; i++)
            {
                double x = pts[i,0];
                double y = pts[i,1];

                PointF pt = new PointF((float)x, (float)y);
                _pts.Add(pt);

                if (y < _minY)
                {
                    _minY = y;
                }
                if (y > _maxY)
                {
                    _maxY = y;
                }
            }

            // 计算总宽度和总高度，高度是指上方到下方的总高度。
            _width = pts[count - 1, 0] - pts[0, 0];
            _height = _maxY - _minY;

            // Example: Y values 0, -3 and 5 give a height of 8, a top height of 3 and a bottom
            // height of 5.
            _topHeight = zeroPoint - _minY;
            _bottomHeight = _maxY - zeroPoint;
        }

        public List<PointF> GetPoints(bool horizontalFlip = false, bool verticalFlip = false)
        {
            List<PointF> pts = new List<PointF>();
            pts.AddRange(_pts);
            int ptsCount = pts.Count;

            // 先进行垂直翻转，后面需要使用到这个统一的坐标系统。
            if (verticalFlip)
            {
                // The vertical flip mirrors around Y = 0, not around the pattern's middle.
                for (int i = 0; i < ptsCount; i++)
                {
                    PointF pt = pts[i];
                    pts[i] = new PointF(pt.X, -pt.Y);
                }
            }

            // 使用简单的软件实现，自己控制水平翻转后的效果。
            if (horizontalFlip)
            {
                // 复制出一个临时的坐标集合。
                List<PointF> tempPts = new List<PointF>();
                tempPts.AddRange(pts);

                // middle is the sum of the first and last X. With X from 0 to 40, X 10 becomes 30,
                // and because the list is also reversed the line still runs from the first X to
                // the last X.
                float middle = pts[0].X + pts[ptsCount - 1].X;
                for (int i = 0; i < ptsCount; i++)
                {
                    PointF pt = tempPts[ptsCount - 1 - i];
                    pts[i] = new PointF(middle - pt.X, pt.Y);
                }
            }

            return pts;
        }

        public List<PointF> GetPointsToFitRect(RectangleF r)
        {
            List<PointF> pts = new List<PointF>();

            // 默认数值。
            double left = r.Left;
            double right = r.Right;
            double y = (r.Top + r.Bottom) / 2;

            // 非法值，直接返回。
            if (r.Height <= 0 || r.Width <=0 || Count <= 1 || _width <= 0)
            {
                pts.Add(new PointF((float)left, (float)y));
                pts.Add(new PointF((float)right, (float)y));
                return pts;
            }

            // 计算缩放比例。
            double hRatio = r.Width / _width;
            double vRatio = r.Height / _height;
            // The pattern is scaled by the same ratio on both axes so it keeps its proportions
            // inside the rectangle.
            double ratio = Math.Min(hRatio, vRatio);

            double newVHeight = _height * ratio;
            double zeroPointsY = (r.Height - newVHeight) / 2 + r.Top;
            double ptX = left;
            // Example: a rectangle with Top 0, Height 20 and Width 40 and a pattern 40 wide
            // spanning Y -3 to 5 give ratio 1, zeroPointsY 6 and ptY 9, so Y -3 maps to 6 and Y 5
            // maps to 14, centring the pattern vertically.
            double ptY = zeroPointsY + (0 - _minY) / (_maxY - _minY) * newVHeight;

            foreach (PointF pt in _pts)
            {
                double x = pt.X * ratio + ptX;
                double y2 = pt.Y * ratio + ptY;

                pts.Add(new PointF((float)x, (float)y2));
            }

            return pts;
        }

        private double DetermineHeight(double originalLength, double originalHeight, double newLength, double supposedNewHeight)
        {
            if (originalLength <= 0 || newLength <= 0 || originalHeight <= 0)
            {
                return 0;
            }

            return newLength / originalLength * originalHeight;
        }

    }
}
