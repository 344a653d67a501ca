/*
 * Turns a stored pattern into a jagged line between two points. UpdateLine copies the settings and
 * looks up the pattern. UpdateLinePoints can add straight lead-in and lead-out segments at the two
 * ends. GenerateIrregularLinePoints scales the pattern horizontally to the segment length and
 * vertically to the chosen height, moves it to the start point, and then rotates it about that
 * point to the segment's angle. The heights above and below the start and the base-point offset
 * are recorded for callers. Every UpdateLine clears earlier results first, so all fields describe
 * only the latest line.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 表示锯齿线的参数集合。
    /// </summary>
    public class IrregularLineManager
    {
        // 实际用于描绘曲线的控制点。在初始化时，获得的是一条水平线（从坐标原点开始）。
        // 使用的过程；
        // （1）获得两点间的夹角；
        // （2）根据输入的偏移量，计算调整后的点坐标；
        // （3）通过统一的平移算法，把坐标点转移到数组中；
        // （4）根据新的夹角，计算后续的平移和旋转变换；
        // （5）获得计算后的坐标点值，保存在_linePoints中。
        // 当要获得实际坐标时，算法如下：
        // （6）如果有必要，则计算水平翻转。

        // 特别说明：中间的各种坐标变换算法，是有连贯性的，实际的坐标点，只能在最终的步骤中得到。

        // 保存画线的结果点值。
        List<PointF> _pts;

        // 实际高度。
        double _actualHeight;

        // 两头的高度差。
        //      +-------------------------+
        //      |                         |
        //      |     up-height           |
        //      |                         |
        // start|------------------+--+---|end
        //      |                         |
        //      |     down-height         |
        //      |                         |
        //      +-------------------------+
        // up-height用正数表示，而down-height用负数表示。
        double _topHeight;
        double _bottomHeight;

        // 控制点与顶点的偏差。当控制点在顶点以下时（如翻转后的线条）为正数；在顶点之上时为负数。
        double _basePointOffset; 

        /// <summary>
        /// Copy of the last settings; CalculateUpperAndLowerHeight reads its HorizontalFlip, so it
        /// must be copied before any points are generated.
        /// </summary>
        IrregularLineSettings _settings;

        #region 属性。

        public List<PointF> Points
        {
            get { return _pts; }
        }

        public double Height
        {
            get { return _actualHeight; }
        }

        public double TopHeight
        {
            get { return _topHeight; }
        }

        public double BottomHeight
        {
            get { return _bottomHeight; }
        }

        /// <summary>
        /// 控制点与顶点的偏差。当控制点在顶点以下时为正数；在顶点之上时为负数。
        /// </summary>
        public double BasePointOffset
        {
            get { return _basePointOffset; }
        }

        #endregion 属性。


        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public IrregularLineManager()
        {
            _pts = new List<PointF>();
            _actualHeight = 0;
            _topHeight = 0;
            _bottomHeight = 0;
            _basePointOffset = 0;

            _settings = new IrregularLineSettings();
        }

        /// <summary>
        /// 根据给定的起始点，生成不规则线的点坐标列表。
        /// </summary>
        /// <param name="patternName">不规则线类型名称。比如IrregularLine1。</param>
        public void UpdateLine(PointF ptFrom, PointF ptTo, string patternName, IrregularLineSettings settings)
        {
            Clear();
            // Null settings or identical end points leave the line empty, so GetPoints then
            // returns an empty list.
            if (settings == null || ptFrom == ptTo)
            {
                return;
            }
            _settings.CopyFrom(settings);

            // An unknown name gives null, and UpdateLinePoints then returns with the line still
            // empty.
            IrregularLinePoints linePoints = IrregularLineCollection.GetIrregularLine(patternName);
            UpdateLinePoints(linePoints, ptFrom, ptTo, settings.HorizontalFlip, settings.VerticalFlip, settings.Height,
                settings.OffsetAtStartPoint, settings.OffsetAtEndPoint, settings.AutoHeight);
        }

        /// <summary>
        /// 根据给定的起始点，生成不规则线的点坐标列表。
        /// </summary>
        /// <param name="type">不规则线类型。</param>
        public void UpdateLine(PointF ptFrom, PointF ptTo, JaggedEdgeType type, IrregularLineSettings settings)
        {
            Clear();
            if (settings == null || ptFrom == ptTo)
            {
                return;
            }
            _settings.CopyFrom(settings);

            IrregularLinePoints linePoints = IrregularLineCollection.GetIrregularLine(type);
            UpdateLinePoints(linePoints, ptFrom, ptTo, settings.HorizontalFlip, settings.VerticalFlip, settings.Height,
                settings.OffsetAtStartPoint, settings.OffsetAtEndPoint, settings.AutoHeight);
        }

        /// <summary>
        /// 获得生成的线条点坐标集合。
        /// </summary>
        public List<PointF> GetPoints(bool horizontalFlip = false)
        {
            // Returns a copy; when flipped, the points run in reverse order and each X is mirrored
            // within the line's X range, as in start X 10 and end X 50 turning X 20 into 40.
            // Throws on an empty line when flipped, because it reads the first and last points.
            int linePointsCount = _pts.Count;
            List<PointF> newPts = new List<PointF>();
            newPts.Capacity = linePointsCount;

            if (horizontalFlip)
            {
                double middle = _pts[0].X + _pts[linePointsCount - 1].X;

                for (int i = linePointsCount - 1; i >= 0; i--)
                {
                    double pointX = middle - _pts[i].X;
                    double pointY = _pts[i].Y;
                    newPts.Add(new PointF((float)pointX, (float)pointY));
                }
            }
            else
            {
                newPts.AddRange(_pts);
            }
            return newPts;
        }

        #region 私有辅助函数。

        private void Clear()
        {
            _pts.Clear();
            _actualHeight = 0;
            _topHeight = 0;
            _bottomHeight = 0;
            _basePointOffset = 0;
        }

        private void UpdateLinePoints(IrregularLinePoints linePoints,
            PointF ptFrom, PointF ptTo, bool horizontalFlip, bool verticalFlip, double supposedHeight,
            double offsetStart = 0, double offsetEnd = 0, bool autoHeight = true)
        {
            if (linePoints == null)
            {
                return;
            }
            _basePointOffset = 0;
            // When the offsets don't fit within the segment, the whole line is drawn straight and
            // the pattern is ignored.
            if (IsOffsetInRange(ptFrom, ptTo, offsetStart, offsetEnd))
            {
                // 进行偏移处理。
                PointF newFrom = ptFrom;
                PointF newTo = ptTo;
                // The original start and the shifted start are added first, so a straight lead-in
                // comes before the pattern.
                if (offsetStart > 0)
                {
                    newFrom = UtilGraphic.CalcPointOnLine(ptFrom, ptTo, offsetStart);
                    _pts.Add(ptFrom);
                    _pts.Add(newFrom);
                }
                if (offsetEnd > 0)
                {
                    newTo = UtilGraphic.CalcPointOnLine(ptTo, ptFrom, offsetEnd);
                }

                List<PointF> pts = GenerateIrregularLinePoints(linePoints, newFrom, newTo, horizontalFlip, verticalFlip, supposedHeight, autoHeight);
                _pts.AddRange(pts);

                // The lead-out is appended after the pattern so the points keep running from start
                // to end.
                if (offsetEnd > 0)
                {
                    _pts.Add(newTo);
                    _pts.Add(ptTo);
                }
            }
            else
            {
                // 没有产生偏移时，绘制简单的直线。
                _pts.Add(ptFrom);
                _pts.Add(ptTo);
            }
        }

        // 是否偏移参数没有超出范围。
        private bool IsOffsetInRange(PointF ptFrom, PointF ptTo, double offsetStart, double offsetEnd)
        {
            // With no positive offset, any segment length is accepted.
            if (offsetStart <= 0 && offsetEnd <= 0)
            {
                return true;
            }
            // 除了考虑偏移参数以外，还要确保偏移以后，还有剩余的线条距离。
            const double MinLength = 1.0;
            // Example: for a segment of length 20 with offsets 10 and 9.5, the check is 20 > 20.5,
            // which fails, so a straight line is drawn.
            return UtilGraphic.CalcDistForPoints(ptFrom, ptTo) > offsetStart + offsetEnd + MinLength;
        }

        // 生成不规则线的点坐标。
        private List<PointF> GenerateIrregularLinePoints(IrregularLinePoints linePoints,
            PointF ptFrom, PointF ptTo, bool horizontalFlip, bool verticalFlip, double supposedHeight, bool autoHeight)
        {
            List<PointF> pts = new List<PointF>();

            // 计算两点间的距离。
            double width = UtilGraphic.CalcDistForPoints(ptFrom, ptTo);

            // This is 0 when the pattern or the segment has no length, which sends the line to the
            // straight fallback below.
            _actualHeight = DetermineHeight(linePoints.Width, linePoints.Height, width, supposedHeight, autoHeight);
            if (width <= 0 || _actualHeight <= 0)
            {
                return ConstructStraightLine(ptFrom, ptTo);
            }

            // 获得初始的偏移点坐标集合。
            List<PointF> initialPts = linePoints.GetPoints(horizontalFlip, verticalFlip);
            // A pattern with fewer than two points, or with zero height, cannot be scaled
            // vertically; the division at the vertical scale step needs Height > 0.
            if ((initialPts?.Count ?? 0) <= 1 || linePoints.Height <= 0)
            {
                return ConstructStraightLine(ptFrom, ptTo);
            }

            // 计算偏移参数。
            AddLinePointsTo(initialPts, pts, ptFrom, linePoints.Width, linePoints.Height, width, _actualHeight);

            // Example: a pattern 4 units high drawn at height 12 gives a scale of 3.
            double verticalScale = _actualHeight / linePoints.Height;
            CalculateUpperAndLowerHeight(initialPts, verticalScale);
            _basePointOffset = CalcBasePointOffset(initialPts, verticalScale, horizontalFlip);

            double angle = UtilGraphic.CalcLineAngleDegree(ptFrom, ptTo);
            // The transformer is built from the segment angle and ptFrom, turning the horizontal
            // layout about the start point toward ptTo.
            RotatePoints(pts, ptFrom, angle);

            return pts;
        }
        
        private void RotatePoints(List<PointF> pts, PointF ptOrg, double angle)
        {
            SimpleTransformer transformer = new SimpleTransformer(angle, ptOrg.X, ptOrg.Y);
            transformer.TransformPoints(pts);
        }

        private void CalculateUpperAndLowerHeight(List<PointF> pts, double verticalScale)
        {
            _bottomHeight = 0;
            _topHeight = 0;

            int count = pts?.Count ?? 0;
            if (count < 1)
            {
                return;
            }

            // 首个点偏移的纵坐标。
            // 注意：需要考虑水平翻转的情况。
            double orgY = _settings.HorizontalFlip ? pts[count - 1].Y : pts[0].Y;

            // 最小纵坐标。
            double minY = pts[0].Y;
            // 最大纵坐标。
            double maxY = pts[0].Y;

            for (int i = 1; i < count; i++)
            {
                double y = pts[i].Y;
                if (y < minY)
                {
                    minY = y;
                }
                else if (y > maxY)
                {
                    maxY = y;
                }
            }

            // Example: orgY 0, minY -3, maxY 5 and scale 2 give a bottom height of 10 and a top
            // height of 6.
            _bottomHeight = (maxY - orgY) * verticalScale;
            _topHeight = (orgY - minY) * verticalScale;
        }

        // 计算控制点下沉的高度。
        private double CalcBasePointOffset(List<PointF> pts, double verticalScale, bool horizontalFlip)
        {
            double offset = 0;
            if (horizontalFlip && pts.Count > 1)
            {
                // Example: a pattern that starts at Y 0 and ends at Y 2 appears reversed after the
                // flip, so at scale 3 the offset is (0 - 2) * 3 = -6.
                offset = (pts[pts.Count - 1].Y - pts[0].Y) * verticalScale;
            }
            return offset;
        }

        private List<PointF> ConstructStraightLine(PointF ptFrom, PointF ptTo)
        {
            return new List<PointF>() { ptFrom, ptTo };
        }

        // 把ptsSrc中的各个点经过偏移、旋转等变换，然后逐个加入到ptsDest中。
        private void AddLinePointsTo(List<PointF> ptsSrc, List<PointF> ptsDest,
            PointF ptFrom, double srcLength, double srcHeight, double destLength, double destHeight)
        {
            double offsetX = ptFrom.X;
            double offsetY = ptFrom.Y;

            // srcLength and srcHeight are already known to be positive here, because
            // DetermineHeight and the earlier checks send zero sizes to the straight fallback.
            double hScale = destLength / srcLength;
            double vScale = destHeight / srcHeight;            
           
            for (int i = 0; i < ptsSrc.Count; i++)
            {
                double x = ptsSrc[i].X * hScale + offsetX;
                double y = ptsSrc[i].Y * vScale + offsetY;

                ptsDest.Add(new PointF((float)x, (float)y));
            }
        }

        private double DetermineHeight(double originalLength, double originalHeight, double newLength, double supposedNewHeight, bool autoHeight)
        {
            // Example with automatic height: a pattern 40 wide and 4 high stretched over a segment
            // of 100 gets height 100 / 40 * 4 = 10.
            if (originalLength <= 0 || newLength <= 0 || originalHeight <= 0)
            {
                return 0;
            }
            if (!autoHeight)
            {
                // A fixed height is used as given; a height of zero or less makes the caller fall
                // back to a straight line.
                return supposedNewHeight;
            }
            return newLength / originalLength * originalHeight;
        }

        #endregion 私有辅助函数。


    }
}
