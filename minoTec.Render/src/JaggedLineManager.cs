/*
 * Picks either a WavyLineManager or an IrregularLineManager according to the pattern type in its
 * own copy of JaggedLineData. UpdateLine generates the points and stores the end points.
 * GetLinePoints only reads the last result, falls back to a straight line between the stored end
 * points, and then optionally reverses and shifts the points. SetData does not regenerate
 * anything, so UpdateLine must be called after it before new points reflect the data.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;
using System.Drawing;

namespace minoTec.Render
{
    public class JaggedLineManager
    {
        WavyLineManager _wavyLine;
        IrregularLineManager _irregularLine;        

        JaggedLineData _data;

        PointF _ptFrom;
        PointF _ptTo;

        #region public。

        #region ctors。

        public JaggedLineManager()
        {
            _data = new JaggedLineData();
            _ptFrom = new PointF();
            _ptTo = new PointF();

            _wavyLine = new WavyLineManager();
            _irregularLine = new IrregularLineManager();
        }

        #endregion ctors。

        public void SetData(JaggedLineData data)
        {
            // The data is copied, so later changes to the caller's object have no effect here.
            _data.CopyFrom(data);
        }

        public List<PointF> GetLinePoints(ResolutionLevel resolution, bool reverseOrder = false, double offsetX = 0, double offsetY = 0)
        {
            List<PointF> pts = new List<PointF>();

            JaggedEdgeType type = _data.PatternType;

            if (JaggedLineHelper.IsWavyLine(type))
            {
                // Only the wavy path uses the resolution; the irregular path ignores it.
                pts = _wavyLine.GetPoints(resolution);
            }
            else if (JaggedLineHelper.IsIrregularLine(type))
            {
                pts = _irregularLine.GetPoints();
            }

            // 万一没有取到任何点，则创建直线。
            if (pts.Count <= 0)
            {
                PointF[] defaultPts = new PointF[] { _ptFrom, _ptTo };
                UtilCollections.AddPointsToList(pts, defaultPts);
            }

            // 反序数组内容。
            if (reverseOrder)
            {
                pts.Reverse();
            }

            // 水平和垂直偏移。
            if (!UtilValue.IsZero(offsetX) || !UtilValue.IsZero(offsetY))
            {
                // The shift is applied after any reversal; since every point moves by the same
                // amount, the order of these steps does not change the result.
                for (int i = 0, count = pts.Count; i < count; i++)
                {
                    PointF pt = pts[i];
                    pts[i] = new PointF((float)(pt.X + offsetX), (float)(pt.Y + offsetY));
                }
            }

            return pts;
        }

        public void UpdateLine(PointF ptFrom, PointF ptTo)
        {
            // The end points are stored even for types that neither manager handles, so the
            // straight-line fallback in GetLinePoints can use them.
            _ptFrom = ptFrom;
            _ptTo = ptTo;

            JaggedEdgeType type = _data.PatternType;

            if (JaggedLineHelper.IsWavyLine(type))
            {
                _wavyLine.UpdateWave(ptFrom, ptTo, _data.WavyLineData);
            }
            else if (JaggedLineHelper.IsIrregularLine(type))
            {
                _irregularLine.UpdateLine(ptFrom, ptTo, type, _data.IrregularLineData);
            }
        }
        #endregion public。

    }
}
