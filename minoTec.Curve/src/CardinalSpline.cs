/*
 * Turns a list of points into a denser polyline that passes through them as a piecewise cubic
 * Hermite curve, either open or closed, and reports where each input point lands in the output.
 * RemoveAdjoiningRedundantPoints first drops consecutive duplicates and maps each original index
 * to its filtered index. The open or closed routine then walks the filtered points one segment at
 * a time. It takes each tangent as tension times the chord between a point's two neighbours, has
 * CalculateInterpolationPoints sample the segment, and records filtered index to output index.
 * ConstructPointMappings composes the two maps. Every call reads the one CardinalSettings
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Utility;

namespace minoTec.Curve
{
    public class CardinalSpline
    {
        /// <summary>
        /// Set only in the constructor, so changes made through VertexTension or Intervals apply to
        /// every later call.
        /// </summary>
        private CardinalSettings _settings;

        public double VertexTension
        {
            get
            {
                return _settings.Tension;
            }

            set
            {
                _settings.Tension = value;
            }
        }

        public int Intervals
        {
            get
            {
                return _settings.Intervals;
            }

            set
            {
                _settings.Intervals = value;
            }
        }

        public CardinalSpline()
        {
            _settings = new CardinalSettings();
        }

        public List<PointF> CalcLineInterPoints(List<PointF> vPoints, out Dictionary<int, int> vPointMappings)
        {
            return CalcOpenLineInterPoints(vPoints, out vPointMappings);
        }

        public List<PointF> CalcLineInterPoints(List<PointF> vPoints, bool bEnclosed, out Dictionary<int, int> vPointMappings)
        {
            if (bEnclosed)
            {
                return CalcEnclosedLineInterPoints(vPoints, out vPointMappings);
            }

            return CalcOpenLineInterPoints(vPoints, out vPointMappings);
        }

        /// <summary>
        /// Appends the samples of one segment at s = i / Intervals for i from 0 to Intervals - 1.
        /// Because s never reaches 1, the segment's end point is left to the next segment or to the
        /// caller; with 20 intervals, s runs 0, 0.05, ..., 0.95. h1 and h2 weight the two end
        /// points and h3 and h4 weight the start and end tangents, so the sample at s = 0 equals
        /// ptFrom. ptLast carries the last computed sample back to the caller.
        /// </summary>
        private void CalculateInterpolationPoints(List<PointF> vIntervals, PointF ptFrom, PointF ptTo, double tx_cur, double ty_cur,
            double tx_nxt, double ty_nxt, ref PointF ptLast)
        {
            for (int intCt = _settings.Intervals, i = 0; i < intCt; i++)
            {
                float s = (float)i / intCt;
                float s2 = s * s;
                float s3 = s * s * s;
                float h1 = 2 * s3 - 3 * s2 + 1;
                float h2 = -2 * s3 + 3 * s2;
                float h3 = s3 - 2 * s2 + s;
                float h4 = s3 - s2;

                PointF ptIntp = new PointF();
                ptIntp.X = (float)(h1 * ptFrom.X + h2 * ptTo.X + h3 * tx_cur + h4 * tx_nxt);
                ptIntp.Y = (float)(h1 * ptFrom.Y + h2 * ptTo.Y + h3 * ty_cur + h4 * ty_nxt);

                //避免增加重复的点
                if (!UtilValue.PointsIdentical(ptIntp, ptLast))
                {
                    vIntervals.Add(ptIntp);
                }

                // Updated even when the sample was skipped, so the next check compares against the
                // latest sample.
                ptLast = ptIntp;
            }
        }

        /// <summary>
        /// Tangent is tension times the chord from ptFrom to ptTo; the raw chord is also returned.
        /// </summary>
        private void CalcTensionAtBeginPoint(PointF ptFrom, PointF ptTo, double fTension, out double tx, out double ty,
            out double delta_x, out double delta_y)
        {
            delta_x = ptTo.X - ptFrom.X;
            delta_y = ptTo.Y - ptFrom.Y;
            tx = fTension * delta_x;
            ty = fTension * delta_y;
        }

        /// <summary>
        /// Drops each point that is judged identical to the point just before it and maps every
        /// input index to the kept point it collapses onto. Example: A, A, B, B, C gives A, B, C
        /// with the map 0→0, 1→0, 2→1, 3→1, 4→2. Only neighbours are compared, so a point that
        /// repeats after a different one is kept. A null input yields an empty list and an empty
        /// map.
        /// </summary>
        private List<PointF> RemoveAdjoiningRedundantPoints(List<PointF> vPoints, out Dictionary<int, int> vPointsMapping)
        {
            List<PointF> vFilteredPoints = new List<PointF>();
            PointF ptLast = new PointF();
            int idx = 0;
            int countPass = 0;

            vPointsMapping = new Dictionary<int, int>();
            if (vPoints == null)
            {
                return vFilteredPoints;
            }

            vFilteredPoints.Capacity = vPoints.Count;

            foreach (PointF ptCur in vPoints)
            {
                if (idx == 0)
                {
                    vFilteredPoints.Add(ptCur);
                    vPointsMapping.Add(idx, countPass);
                    countPass++;
                }
                else
                {
                    if (!UtilValue.PointsIdentical(ptLast, ptCur))
                    {
                        vFilteredPoints.Add(ptCur);
                        vPointsMapping.Add(idx, countPass);
                        countPass++;
                    }
                    else//如果检测到两个点是一样的，则意味着中间可能省去点
                    {
                        // A dropped duplicate maps to the last kept point, countPass - 1.
                        vPointsMapping.Add(idx, countPass - 1);
                    }
                }
                ptLast = ptCur;
                idx++;
            }
            return vFilteredPoints;
        }

        /// <summary>
        /// Builds a closed curve with one segment per filtered point; the last segment runs from
        /// P[n-1] back to P[0]. Each segment's start tangent reuses the previous segment's end
        /// tangent, so neighbouring segments share their tangent at the join. The output begins
        /// with P[0] and ends at the last sample before P[0], without repeating P[0].
        /// </summary>
        private List<PointF> CalcEnclosedLineInterPoints(List<PointF> vPoints, out Dictionary<int, int> vPointMappings)
        {
            List<PointF> vLineInterPoints = null;
            Dictionary<int, int> vPointsMappings = new Dictionary<int, int>();
            Dictionary<int, int> vInterPointsMappings;

            List<PointF> vFilteredPoints = this.RemoveAdjoiningRedundantPoints(vPoints, out vPointsMappings);

            // With two or fewer distinct points there is no curve to fit: a copy is returned, and
            // the map is the identity over positions in that copy.
            if (vFilteredPoints == null || vFilteredPoints.Count <= 2)
            {
                vLineInterPoints = UtilData.ClonePoints(vFilteredPoints);
                vPointMappings = new Dictionary<int, int>();
                int intCloneCt = (vLineInterPoints == null) ? 0 : vLineInterPoints.Count;
                for (int i = 0; i < intCloneCt; i++)
                {
                    vPointMappings.Add(i, i);
                }

                return vLineInterPoints;
            }

            double tx_cur = 0.0;
            double ty_cur = 0.0;
            double tx_nxt = 0.0;
            double ty_nxt = 0.0;
            double fTension = this.VertexTension;
            int intPointCt = vFilteredPoints.Count;

            vLineInterPoints = new List<PointF>();
            // Reserves room for n segments of up to Intervals samples each, plus the first point;
            // for example, 5 points at 20 intervals reserve 101 entries.
            vLineInterPoints.Capacity = intPointCt * _settings.Intervals + 1;//分配一个充行足够的值，尽量节省内存
            PointF firstPt = vFilteredPoints[0];
            PointF ptLast = vFilteredPoints[0];

            vLineInterPoints.Add(firstPt);


            vInterPointsMappings = new Dictionary<int, int>();
            vInterPointsMappings.Add(0, vLineInterPoints.Count - 1);

            //第vCurIndex个点作为整个曲线的起点
            for (int vCurIndex = 0; vCurIndex < intPointCt; vCurIndex++)
            {
                double delta_x, delta_y;
                if (vCurIndex == 0)
                {
                    // The start tangent at P[0] spans its neighbours P[n-1] and P[1].
                    CalcTensionAtBeginPoint(vFilteredPoints[intPointCt - 1], vFilteredPoints[1], fTension, out tx_cur, out ty_cur, out delta_x, out delta_y);
                }
                else
                {
                    tx_cur = tx_nxt;
                    ty_cur = ty_nxt;
                }
                // The end tangent at P[i+1] is normally the chord from P[i] to P[i+2]. At i = n-2
                // the far neighbour wraps to P[0]. At i = n-1 the end point is P[0] itself, and
                // its tangent from P[n-1] to P[1] matches the one used at the start. For n = 4,
                // the tangents at P2, P3 and P0 are P3-P1, P0-P2 and P1-P3.
                if (vCurIndex == intPointCt - 2)
                {
                    CalcTensionAtBeginPoint(vFilteredPoints[intPointCt - 2], vFilteredPoints[0], fTension, out tx_nxt, out ty_nxt, out delta_x, out delta_y);
                }
                else if (vCurIndex == intPointCt - 1)
                {
                    CalcTensionAtBeginPoint(vFilteredPoints[intPointCt - 1], vFilteredPoints[1], fTension, out tx_nxt, out ty_nxt, out delta_x, out delta_y);
                }
                else
                {
                    CalcTensionAtBeginPoint(vFilteredPoints[vCurIndex], vFilteredPoints[vCurIndex + 2], fTension, out tx_nxt, out ty_nxt, out delta_x, out delta_y);
                }
                // The deltas returned above are overwritten with this segment's own chord, which
                // is used only to detect a zero-length segment, such as the closing one when the
                // last point equals the first.
                delta_x = vFilteredPoints[(vCurIndex + 1) % intPointCt].X - vFilteredPoints[vCurIndex].X;
                delta_y = vFilteredPoints[(vCurIndex + 1) % intPointCt].Y - vFilteredPoints[vCurIndex].Y;

                //如果两点之间相同
                if (
                    UtilValue.DoubleValueIdentical(delta_x, 0.0)
                    && UtilValue.DoubleValueIdentical(delta_y, 0.0)
                    )
                {
                    // A zero-length segment adds no samples; its end point takes the last output
                    // index.
                    UtilCollections.SetDictionaryValue(vInterPointsMappings, vCurIndex + 1, vLineInterPoints.Count - 1);
                }
                else
                {
                    // If P[i] equals ptLast, it is already the last output entry; otherwise it
                    // becomes the next entry, because the sampler emits ptFrom at s = 0.
                    UtilCollections.SetDictionaryValue(vInterPointsMappings, vCurIndex, UtilValue.PointsIdentical(vFilteredPoints[vCurIndex], ptLast) ? vLineInterPoints.Count - 1 : vLineInterPoints.Count);
                    CalculateInterpolationPoints(vLineInterPoints, vFilteredPoints[vCurIndex % intPointCt],
                        vFilteredPoints[(vCurIndex + 1) % intPointCt], tx_cur, ty_cur, tx_nxt, ty_nxt, ref ptLast);
                    // Provisional: the end point maps to the segment's last sample until the next
                    // iteration overwrites it. For the final segment the key is n, which no
                    // filtered index uses, so P[0] keeps index 0.
                    UtilCollections.SetDictionaryValue(vInterPointsMappings, vCurIndex + 1, vLineInterPoints.Count - 1);
                }
            }

            vPointMappings = this.ConstructPointMappings(vPointsMappings, vInterPointsMappings);
            return vLineInterPoints;
        }

        /// <summary>
        /// Builds an open curve of n-1 segments from P[0] to P[n-1]. Interior tangents use the
        /// chord across a point's neighbours, while the two end tangents use the chord of the first
        /// or the last segment. The final point is appended after the loop, because the sampler
        /// never reaches s = 1.
        /// </summary>
        private List<PointF> CalcOpenLineInterPoints(List<PointF> vPoints, out Dictionary<int, int> vPointMappings)
        {
            List<PointF> vLineInterPoints = null;
            Dictionary<int, int> vPointsMappings = new Dictionary<int, int>();
            Dictionary<int, int> vInterPointsMappings;

            List<PointF> vFilteredPoints = this.RemoveAdjoiningRedundantPoints(vPoints, out vPointsMappings);

            if (vFilteredPoints == null || vFilteredPoints.Count <= 2)
            {
                vLineInterPoints = UtilData.ClonePoints(vFilteredPoints);
                vPointMappings = new Dictionary<int, int>();
                int intCloneCt = (vLineInterPoints == null) ? 0 : vLineInterPoints.Count;
                for (int i = 0; i < intCloneCt; i++)
                {
                    vPointMappings.Add(i, i);
                }

                return vLineInterPoints;
            }

            double tx_cur = 0.0;
            double ty_cur = 0.0;
            double tx_nxt = 0.0;
            double ty_nxt = 0.0;
            double fTension = this.VertexTension;
            int intPointCt = vFilteredPoints.Count;

            vLineInterPoints = new List<PointF>();
            // Example with 5 points at 20 intervals: the first point, 19 new samples of the first
            // segment (its s = 0 sample repeats the first point), 20 samples for each of the other
            // three segments and the end point make 81. That is exactly (5-1)*20+1 when no other
            // samples coincide.
            vLineInterPoints.Capacity = (intPointCt - 1) * _settings.Intervals + 1;//分配一个充行足够的值，尽量节省内存
            PointF firstPt = vFilteredPoints[0];
            PointF ptLast = vFilteredPoints[0];

            vLineInterPoints.Add(firstPt);

            vInterPointsMappings = new Dictionary<int, int>();
            vInterPointsMappings.Add(0, vLineInterPoints.Count - 1);

            //第vCurIndex个点作为整个曲线的起点
            for (int vCurIndex = 0; vCurIndex < intPointCt - 1; vCurIndex++)
            {
                double delta_x, delta_y;
                if (vCurIndex == 0)
                {
                    // The start tangent is one-sided, along the first segment's chord.
                    CalcTensionAtBeginPoint(vFilteredPoints[vCurIndex], vFilteredPoints[vCurIndex + 1], fTension,
                        out tx_cur, out ty_cur, out delta_x, out delta_y);
                }
                else
                {
                    tx_cur = tx_nxt;
                    ty_cur = ty_nxt;
                }

                // On the last segment, the end tangent is that segment's own chord.
                if (vCurIndex == intPointCt - 2)
                {
                    CalcTensionAtBeginPoint(vFilteredPoints[vCurIndex], vFilteredPoints[vCurIndex + 1], fTension,
                        out tx_nxt, out ty_nxt, out delta_x, out delta_y);
                }
                else
                {
                    CalcTensionAtBeginPoint(vFilteredPoints[vCurIndex], vFilteredPoints[vCurIndex + 2], fTension,
                    out tx_nxt, out ty_nxt, out delta_x, out delta_y);
                }
                delta_x = vFilteredPoints[vCurIndex + 1].X - vFilteredPoints[vCurIndex].X;
                delta_y = vFilteredPoints[vCurIndex + 1].Y - vFilteredPoints[vCurIndex].Y;

                //如果两点之间相同
                if (
                    UtilValue.DoubleValueIdentical(delta_x, 0.0)
                    && UtilValue.DoubleValueIdentical(delta_y, 0.0)
                    )
                {
                    UtilCollections.SetDictionaryValue(vInterPointsMappings, vCurIndex + 1, vLineInterPoints.Count - 1);
                }
                else
                {
                    UtilCollections.SetDictionaryValue(vInterPointsMappings, vCurIndex, UtilValue.PointsIdentical(vFilteredPoints[vCurIndex], ptLast) ? vLineInterPoints.Count - 1 : vLineInterPoints.Count);
                    CalculateInterpolationPoints(vLineInterPoints, vFilteredPoints[vCurIndex], vFilteredPoints[vCurIndex + 1],
                        tx_cur, ty_cur, tx_nxt, ty_nxt, ref ptLast);
                    UtilCollections.SetDictionaryValue(vInterPointsMappings, vCurIndex + 1, vLineInterPoints.Count - 1);
                }
            }

            //确定终点
            if (!UtilValue.PointsIdentical(vFilteredPoints[intPointCt - 1], ptLast))
            {
                vLineInterPoints.Add(vFilteredPoints[intPointCt - 1]);
                UtilCollections.SetDictionaryValue(vInterPointsMappings, intPointCt - 1, vLineInterPoints.Count - 1);

            }

            vPointMappings = this.ConstructPointMappings(vPointsMappings, vInterPointsMappings);
            return vLineInterPoints;
        }

        /// <summary>
        /// Composes the original→filtered map with the filtered→output map. Example: {0:0, 1:0,
        /// 2:1} and {0:0, 1:20} give {0:0, 1:0, 2:20}. An original index whose filtered index has
        /// no output entry is left out, and a null map yields an empty result.
        /// </summary>
        private Dictionary<int, int> ConstructPointMappings(Dictionary<int, int> vOrgMappings, Dictionary<int, int> vIntMappings)
        {
            Dictionary<int, int> vPointMappings = new Dictionary<int, int>();

            if (vOrgMappings == null || vIntMappings == null)
            {
                return vPointMappings;
            }

            foreach (var kv in vOrgMappings)
            {
                int k2 = kv.Value;
                int k1 = kv.Key;

                if (vIntMappings.ContainsKey(k2))
                {
                    vPointMappings.Add(k1, vIntMappings[k2]);
                }
            }

            return vPointMappings;
        }
    }
}
