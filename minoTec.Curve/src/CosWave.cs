/*
 * Draws a wavy line between two points as a chain of half cosine waves that alternate between
 * falling and rising, so each piece starts where the previous one ended. The static constructor
 * builds unit falling and rising shapes once, at 8, 32 and 60 segments. GenerateCurve scales a
 * pair of these shapes to the wave size and lays them end to end along +x from ptFrom. It then
 * hands the list to SimpleTransformer with the line's angle. Degenerate input yields just the two
 * end points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Curve
{
    public static class CosWave
    {
        /// <summary>
        /// Segment counts for the cached base shapes; each shape holds one more point than its
        /// count.
        /// </summary>
        public const int LowResolutionNum = 8;
        public const int MidResolutionNum = 32;
        public const int HighResolutionNum = 60;

        private static List<Point2D> _ptsLowResolutionDownHill;
        private static List<Point2D> _ptsMidResolutionDownHill;
        private static List<Point2D> _ptsHighResolutionDownHill;

        private static List<Point2D> _ptsLowResolutionUpHill;
        private static List<Point2D> _ptsMidResolutionUpHill;
        private static List<Point2D> _ptsHighResolutionUpHill;

        /// <summary>
        /// The base shapes are built once and afterwards only read; scaling works on copies.
        /// </summary>
        static CosWave()
        {
            //向下的基点信息
            _ptsLowResolutionDownHill = new List<Point2D>();
            GenerateDownHillPoints(_ptsLowResolutionDownHill, LowResolutionNum);

            _ptsMidResolutionDownHill = new List<Point2D>();
            GenerateDownHillPoints(_ptsMidResolutionDownHill, MidResolutionNum);

            _ptsHighResolutionDownHill = new List<Point2D>();
            GenerateDownHillPoints(_ptsHighResolutionDownHill, HighResolutionNum);

            //向上的基点信息
            _ptsLowResolutionUpHill = new List<Point2D>();
            GenerateUpHillPoints(_ptsLowResolutionUpHill, LowResolutionNum);

            _ptsMidResolutionUpHill = new List<Point2D>();
            GenerateUpHillPoints(_ptsMidResolutionUpHill, MidResolutionNum);

            _ptsHighResolutionUpHill = new List<Point2D>();
            GenerateUpHillPoints(_ptsHighResolutionUpHill, HighResolutionNum);
        }

        public static List<PointF> GenerateCurve(PointF ptFrom, PointF ptTo, bool flipped, int ridges, double waveHeight, ResolutionLevel resolutionLevel = ResolutionLevel.Mid)
        {
            List<PointF> pts = new List<PointF>();
            double distance = UtilGraphic.CalcDistForPoints(ptFrom, ptTo);

            if (distance <= 0
                || ridges <= 0
                || waveHeight <= 0)
            {
                return ConstructStraightLine(ptFrom, ptTo);
            }

            // ridges + 1 half-waves are laid out, each halfWidth = distance / (ridges + 1) wide,
            // so together they span the whole distance. Example: distance 100 and ridges 3 give
            // halfWave 2, width 50 and halfWidth 25, with half-waves starting at x offsets 0, 25,
            // 50 and 75 from ptFrom.
            double halfWave = (ridges + 1) / 2.0;
            double width = distance / halfWave;
            double halfWidth = width / 2;

            if (width <= 1E-06 || waveHeight <= 1E-06)
            {
                return ConstructStraightLine(ptFrom, ptTo);
            }

            //获取余弦波
            List<Point2D> pt2DUpWave = GetWaveUpHillPoints(width, waveHeight, resolutionLevel);
            List<Point2D> pt2DDownWave = GetWaveDownHillPoints(width, waveHeight, resolutionLevel);

            double xOrgCur = ptFrom.X;
            double yOrgCur = ptFrom.Y;
            bool isFlipped = flipped;

            //添加第一条曲线
            List<Point2D> curPts = isFlipped ? pt2DUpWave : pt2DDownWave;
            AddWave(pts, curPts, xOrgCur, yOrgCur, true);

            isFlipped = !isFlipped;

            //添加其他的波浪
            for (int i = 0; i < ridges; i++)
            {
                // yOrgCur stays at ptFrom.Y, so the wave is centred on the line and its first
                // point lies waveHeight/2 off the line.
                xOrgCur = ptFrom.X + (i + 1) * halfWidth;

                curPts = isFlipped ? pt2DUpWave : pt2DDownWave;

                // Passing false skips the shared join point so it is not added twice.
                AddWave(pts, curPts, xOrgCur, yOrgCur, false);
                isFlipped = !isFlipped;
            }

            //整体旋转
            double angle = UtilGraphic.CalcLineAngleDegree(ptFrom, ptTo);
            RotatePoints(pts, ptFrom, angle);

            return pts;
        }

        /// <summary>
        /// Fills pts with totalSegments + 1 samples of cos(πx) for x from 0 to 1: a falling
        /// half-wave from (0, 1) to (1, -1), with the end points set exactly. A null list or a
        /// non-positive count leaves pts untouched.
        /// </summary>
        private static void GenerateDownHillPoints(List<Point2D> pts, int totalSegments)
        {
            if (pts == null || totalSegments <= 0)
            {
                return;
            }

            pts.Clear();

            //第一个点
            pts.Add(new Point2D(0, 1));

            //中间一段的点
            for (int i = 1; i < totalSegments; i++)
            {
                //Note：将整段分为totalSegments份，然后计算整个cos波在这些分割点上的值，cos波起点值为1（余弦），终点值为-1
                double x = ((double)i) / totalSegments;
                double y = Math.Cos(x * Math.PI);//余弦

                pts.Add(new Point2D(x, y));
            }

            //最后一个点
            pts.Add(new Point2D(1, -1));
        }

        /// <summary>
        /// cos(πx + π) equals -cos(πx), so this shape mirrors the falling one and rises from (0,
        /// -1) to (1, 1).
        /// </summary>
        private static void GenerateUpHillPoints(List<Point2D> pts, int totalSegments)
        {
            if (pts == null || totalSegments <= 0)
            {
                return;
            }

            pts.Clear();

            //第一个点
            pts.Add(new Point2D(0, -1));

            //中间一段的点
            for (int i = 1; i < totalSegments; i++)
            {
                //Note：将整段分为totalSegments份，然后计算整个cos波在这些分割点上的值，起点值为-1，终点值为1
                double x = ((double)i) / totalSegments;

                //在坐标图像中的：
                //1、坐标X值保持不变
                //2、坐标Y值变为原来反面
                double y = Math.Cos(x * Math.PI + Math.PI);

                pts.Add(new Point2D(x, y));
            }

            //最后一个点
            pts.Add(new Point2D(1, 1));
        }

        private static List<Point2D> GetWaveUpHillPoints(double waveWidth, double waveHeight, ResolutionLevel resolution)
        {
            return ScaleWaveBasePoints(GetWaveUpHillBasePoints(resolution), waveWidth, waveHeight);
        }

        private static List<Point2D> GetWaveDownHillPoints(double waveWidth, double waveHeight, ResolutionLevel resolution)
        {
            return ScaleWaveBasePoints(GetWaveDownHillBasePoints(resolution), waveWidth, waveHeight);
        }

        /// <summary>
        /// Returns a new list in which x spans 0 to waveWidth / 2 and y spans ±waveHeight / 2; the
        /// cached shapes are not modified. A null input gives an empty list.
        /// </summary>
        private static List<Point2D> ScaleWaveBasePoints(List<Point2D> pts, double waveWidth, double waveHeight)
        {
            List<Point2D> ptTrue = new List<Point2D>();

            if (pts == null)
            {
                return ptTrue;
            }

            double halfWidth = waveWidth / 2;
            double halfHeight = waveHeight / 2;

            ptTrue.Capacity = pts.Count;

            foreach (Point2D pt in pts)
            {
                double xTrue = pt.X * halfWidth;
                double yTrue = pt.Y * halfHeight;

                ptTrue.Add(new Point2D(xTrue, yTrue));
            }

            return ptTrue;
        }


        /// <summary>
        /// Low and High have their own shapes; any other level, Mid included, uses the 32-segment
        /// shape.
        /// </summary>
        private static List<Point2D> GetWaveDownHillBasePoints(ResolutionLevel resolutionLevel = ResolutionLevel.Mid)
        {
            switch (resolutionLevel)
            {
                case ResolutionLevel.Low:
                    return _ptsLowResolutionDownHill;
                case ResolutionLevel.High:
                    return _ptsHighResolutionDownHill;
                default:
                    return _ptsMidResolutionDownHill;
            }
        }

        private static List<Point2D> GetWaveUpHillBasePoints(ResolutionLevel resolutionLevel = ResolutionLevel.Mid)
        {
            switch (resolutionLevel)
            {
                case ResolutionLevel.Low:
                    return _ptsLowResolutionUpHill;
                case ResolutionLevel.High:
                    return _ptsHighResolutionUpHill;
                default:
                    return _ptsMidResolutionUpHill;
            }
        }

        /// <summary>
        /// Offsets each shape point by (xOrg, yOrg) with y negated, which mirrors the shape about
        /// yOrg. When includeFirstPoint is false, the first point is dropped.
        /// </summary>
        private static void AddWave(List<PointF> pts, List<Point2D> ptsWave, double xOrg, double yOrg, bool includeFirstPoint = true)
        {
            bool bFirst = true;
            foreach (Point2D pt in ptsWave)
            {
                if (bFirst)
                {
                    bFirst = false;
                    if (!includeFirstPoint)
                    {
                        continue;
                    }
                }
                double xrt = pt.X + xOrg;
                double yrt = (0 - pt.Y + yOrg);
                pts.Add(new PointF((float)xrt, (float)yrt));
            }
        }

        private static void RotatePoints(List<PointF> pts
            , PointF ptOrg, double angle)
        {
            SimpleTransformer transformer = new SimpleTransformer(angle, ptOrg.X, ptOrg.Y);
            transformer.TransformPoints(pts);
        }

        private static List<PointF> ConstructStraightLine(PointF ptFrom, PointF ptTo)
        {
            return new List<PointF> { ptFrom, ptTo };
        }
    }
}
