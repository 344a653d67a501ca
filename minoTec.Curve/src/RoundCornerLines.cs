/*
 * Rounds the interior corners of a polyline, which may be closed, and keeps the result in three
 * lists holding the same path at high, mid and low point density. UpdatePoints clears and refills
 * all three lists together. Straight stretches are shared, and each corner that can be rounded
 * gets an arc whose sample count depends on its length and the density. Corner geometry comes from
 * UtilRoundCorner and arc points from CirclePointsCalculator. The getters return the stored lists
 * themselves, so their content changes on the next update.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Curve
{
    public class RoundCornerLines
    {
        /// <summary>
        /// Minimum arc steps per density, so a tiny arc still gets 10, 5 or 3 steps.
        /// </summary>
        private const int MinStepsHighResolution = 10;
        private const int MinStepsMidResolution = 5;
        private const int MinStepsLowResolution = 3;

        private List<PointF> _ptsHighResolution;
        private List<PointF> _ptsMidResolution;
        private List<PointF> _ptsLowResolution;

        public List<PointF> HighResolutionPoints
        {
            get
            {
                return _ptsHighResolution;
            }
        }

        public List<PointF> MidResolutionPoints
        {
            get
            {
                return _ptsMidResolution;
            }
        }

        public List<PointF> LowResolutionPoints
        {
            get
            {
                return _ptsLowResolution;
            }
        }

        public RoundCornerLines()
        {
            _ptsHighResolution = new List<PointF>();
            _ptsMidResolution = new List<PointF>();
            _ptsLowResolution = new List<PointF>();
        }

        public void UpdatePoints(List<PointF> pts, double roundCornerRadius, bool closed = false)
        {
            UpdatePoints(pts, roundCornerRadius, _ptsHighResolution, _ptsMidResolution, _ptsLowResolution, closed);
        }

        void UpdatePoints(List<PointF> pts, double roundCornerRadius, 
            List<PointF> ptsDestHighResolution, List<PointF> ptsDestMidResolution, List<PointF> ptsDestLowResolution,
            bool closed = false)
        {
            // With too few points for an interior corner, or no radius, the input is copied
            // unchanged into all three lists; a null input just clears them.
            if (pts == null || pts.Count <= 2 || roundCornerRadius <= 0)
            {
                AddPointsTo(pts, ptsDestHighResolution, ptsDestMidResolution, ptsDestLowResolution);
                return;
            }

            // Passing null only clears the three lists before they are rebuilt.
            AddPointsTo(null, ptsDestHighResolution, ptsDestMidResolution, ptsDestLowResolution);
            // endCornerPoint later holds the end of the last arc, so each new corner measures its
            // incoming leg from there rather than from the original vertex.
            PointF startCornerPoint = pts[0];
            PointF endCornerPoint = pts[0];

            int countTotalPoints = pts.Count;
            // Visits each interior vertex, pts[1] to pts[count - 2], with its neighbours; the
            // path's end vertices are handled after the loop.
            for (int i = 1; i < countTotalPoints - 1; i++)
            {
                bool isFirstPoint;
                // On a closed path the first vertex is rounded at the end, so it is not emitted
                // here. Instead the start of the first arc is kept as the point to close back to.
                if (closed && i == 1)
                {
                    isFirstPoint = true;
                }
                else
                {
                    isFirstPoint = false;
                    // Emits the start of the straight stretch into this corner: pts[0] the first
                    // time, then the end of the previous arc.
                    AddPointTo(endCornerPoint, ptsDestHighResolution, ptsDestMidResolution, ptsDestLowResolution);
                }

                PointF ptStartCorner;
                PointF ptEndCorner;
                GenerateRoundCornerPoints(endCornerPoint, pts[i], pts[i + 1], roundCornerRadius, 
                    ptsDestHighResolution, ptsDestMidResolution, ptsDestLowResolution,
                    out ptStartCorner, out ptEndCorner);

                if (isFirstPoint)
                {
                    startCornerPoint = ptStartCorner;
                }
                // If no corner could be formed, both out values are the vertex itself, which then
                // starts the next stretch.
                endCornerPoint = ptEndCorner;
            }

            // Closing rounds two more corners: the last vertex, with legs toward pts[0], then
            // pts[0], with legs toward the first arc's start. For a closed square, the loop rounds
            // pts[1] and pts[2] and these calls round pts[3] and pts[0].
            if (closed)
            {
                PointF ptStartCorner;
                PointF ptEndCorner;

                GenerateRoundCornerPoints(endCornerPoint, pts[countTotalPoints - 1], pts[0], roundCornerRadius, 
                    ptsDestHighResolution, ptsDestMidResolution, ptsDestLowResolution, 
                    out ptStartCorner, out ptEndCorner);
                endCornerPoint = ptEndCorner;

                GenerateRoundCornerPoints(endCornerPoint, pts[0], startCornerPoint, roundCornerRadius, 
                    ptsDestHighResolution, ptsDestMidResolution, ptsDestLowResolution, 
                    out ptStartCorner, out ptEndCorner);
            }
            else
            {
                // An open path keeps its last vertex unrounded as its final point.
                PointF pt = pts[countTotalPoints-1];
                AddPointTo(pt, ptsDestHighResolution, ptsDestMidResolution, ptsDestLowResolution);
            }
        }

        private bool GenerateRoundCornerPoints(PointF ptStart, PointF ptMid, PointF ptEnd, 
            double preferredRadius,
            List<PointF> ptsDestHighResolution, List<PointF> ptsDestMidResolution, List<PointF> ptsDestLowResolution, 
            out PointF ptStartCorner, out PointF ptEndCorner)
        {
            bool generated = false;
            ptStartCorner = ptMid;
            ptEndCorner = ptMid;

            // A null result means no round corner for these three points; the out values stay at
            // ptMid and nothing is added.
            RoundCornerData dataRoundCorner = UtilRoundCorner.CalcRoundCorderFor2Line(ptMid, ptStart, ptEnd, preferredRadius);
            if (dataRoundCorner != null)
            {
                // Only the high-density arc reports the corner endpoints; the mid and low arcs are
                // appended without them.
                AddRoundCornerPointsTo(dataRoundCorner, ResolutionLevel.High, ptsDestHighResolution, out ptStartCorner, out ptEndCorner);
                AddRoundCornerPointsTo(dataRoundCorner, ResolutionLevel.Mid, ptsDestMidResolution);
                AddRoundCornerPointsTo(dataRoundCorner, ResolutionLevel.Low, ptsDestLowResolution);

                generated = true;
            }

            return generated;
        }

        private void AddRoundCornerPointsTo(RoundCornerData data, ResolutionLevel resolution, 
            List<PointF> ptsDest, out PointF ptStartCorner, out PointF ptEndCorner)
        {
            int nSteps = DetermineInterpolationSteps(data.Radius, data.SweepAngle, resolution);
            List<PointF> pts = CirclePointsCalculator.GeneratePoints(data.Center.X, data.Center.Y, data.Radius
                , data.StartAngle, data.SweepAngle, nSteps);

            if (data.Reverse)
            {
                pts.Reverse();
            }
            ptsDest.AddRange(pts);
            double angle;
            double x=0.0, y=0.0;
            // The corner ends are normally the first and last generated points. If none were
            // generated, they are computed on the circle at the start angle and at start plus
            // sweep, swapped when Reverse is set so they still follow the travel order.
            if (pts.Count > 0)
            {
                ptStartCorner = pts[0];
                ptEndCorner = pts[pts.Count-1];
            }
            else
            {
                angle = data.Reverse ? data.StartAngle + data.SweepAngle : data.StartAngle;
                UtilGraphic.CalculatePointFrom(data.Center.X, data.Center.Y, data.Radius
                    , angle
                    , out x, out y);
                ptStartCorner = new PointF((float)x, (float)y);

                angle = data.Reverse ? data.StartAngle : data.StartAngle + data.SweepAngle;
                UtilGraphic.CalculatePointFrom(data.Center.X, data.Center.Y, data.Radius
                    , angle
                    , out x, out y);
                ptEndCorner = new PointF((float)x, (float)y);
            }
        }

        private void AddRoundCornerPointsTo(RoundCornerData data, ResolutionLevel resolution, List<PointF> ptsDest)
        {
            int nSteps = DetermineInterpolationSteps(data.Radius, data.SweepAngle, resolution);
            List<PointF> pts = CirclePointsCalculator.GeneratePoints(data.Center.X, data.Center.Y, data.Radius
                , data.StartAngle, data.SweepAngle, nSteps);
            
            if (data.Reverse)
            {
                pts.Reverse();
            }
            ptsDest.AddRange(pts);
        }

        private int DetermineInterpolationSteps(double radius, double sweepAngle, ResolutionLevel resolution)
        {
            const double totalDegree = 360.0;
            // Arc length with sweepAngle in degrees. Radius 20 and sweep 90 give about 31.42, so
            // High takes 31 steps, Mid 10 and Low 5. Radius 5 gives about 7.85, and the minimums
            // raise the results to 10, 5 and 3.
            double arcLength = 2 * Math.PI * radius * sweepAngle / totalDegree;
            int steps;
            switch (resolution)
            {
                case ResolutionLevel.High:
                    // Adding 0.5 before the cast rounds a non-negative length to the nearest whole
                    // number.
                    steps = (int)( arcLength + 0.5 );
                    if (steps < MinStepsHighResolution)
                    {
                        steps = MinStepsHighResolution;
                    }
                    break;
                case ResolutionLevel.Mid:
                    steps = (int)(arcLength / 3.0 + 0.5);
                    if (steps < MinStepsMidResolution)
                    {
                        steps = MinStepsMidResolution;
                    }
                    break;
                case ResolutionLevel.Low:
                // Any level other than High or Mid is treated as Low.
                default:
                    steps = (int)(arcLength / 6.0 + 0.5);
                    if (steps < MinStepsLowResolution)
                    {
                        steps = MinStepsLowResolution;
                    }
                    break;
            }
            return steps;
        }

        /// <summary>
        /// Resets all three lists and copies the given points into each when there are any.
        /// </summary>
        private void AddPointsTo(List<PointF> pts, List<PointF> ptsHighResolution, 
            List<PointF> ptsMidResolution, List<PointF> ptsLowResolution)
        {
            ptsHighResolution.Clear();
            ptsMidResolution.Clear();
            ptsLowResolution.Clear();

            if (pts != null)
            {
                ptsHighResolution.AddRange(pts);
                ptsMidResolution.AddRange(pts);
                ptsLowResolution.AddRange(pts);
            }
        }

        /// <summary>
        /// Appends the same point to all three lists, keeping straight stretches identical across
        /// densities.
        /// </summary>
        private void AddPointTo(PointF pt, List<PointF> ptsHighResolution, List<PointF> ptsMidResolution, List<PointF> ptsLowResolution)
        {
            ptsHighResolution.Add(pt);
            ptsMidResolution.Add(pt);
            ptsLowResolution.Add(pt);
        }
    }
}
