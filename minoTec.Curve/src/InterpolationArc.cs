/*
 * Approximates, as a list of points, an arc of the ellipse inscribed in a rectangle, with angles
 * in degrees. CalcNewAngle maps each requested angle to a parameter angle on a circle whose radius
 * is half the rectangle's larger side. GetCircleArcPoints builds that circle's arc from the
 * InterpolationCircle table, using CalcRange to locate the angles in it. The shorter axis is then
 * squashed and the points are moved to the rectangle's centre, so the arc ends lie on the rays at
 * the requested angles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Utility;

namespace minoTec.Curve
{
    public static class InterpolationArc
    {
        public static List<PointF> GetPoints(RectangleF r, double startAngle, double sweepAngle)
        {
            List<PointF> ptBaseArc = new List<PointF>();

            // An empty or inverted rectangle yields only two of its corners.
            if (
                r.Width <= 0
                || r.Height <= 0
                )
            {
                ptBaseArc.Add(new PointF(r.X, r.Y));
                ptBaseArc.Add(new PointF(r.Right, r.Bottom));
                return ptBaseArc;
            }

            // A full turn would normalize to an end equal to its start, so it is made of two half
            // turns that meet at the opposite point, which is given only once.
            if (sweepAngle >= 360)
            {
                ptBaseArc = GetPoints(r, startAngle, 180);
                List<PointF> ptsSecondHalf = GetPoints(r, startAngle + 180, 180);
                ptBaseArc.AddRange(ptsSecondHalf.GetRange(1, ptsSecondHalf.Count - 1));
                return ptBaseArc;
            }

            bool bWLargerThanH = (r.Width > r.Height);
            double radius = Math.Max(r.Width, r.Height) / 2.0;
            double xCenter = r.X + r.Width / 2.0;
            double yCenter = r.Y + r.Height / 2.0;
            double endAngle = startAngle + sweepAngle;

            startAngle = CalcNewAngle(r, startAngle);
            endAngle = CalcNewAngle(r, endAngle);

            List<PointF> ptsArc = GetCircleArcPoints(radius, startAngle, endAngle);

            // Scaling the shorter axis by its ratio to the longer one turns the circle of radius
            // max/2 into the ellipse with semi-axes Width/2 and Height/2.
            if (bWLargerThanH)
            {
                UtilPointArray.MagnifyY(ptsArc, r.Height / (double)r.Width);
            }
            else
            {
                UtilPointArray.MagnifyX(ptsArc, r.Width / (double)r.Height);
            }

            UtilGraphic.TranslatePoints(ptsArc, (float)xCenter, (float)yCenter);
            ptBaseArc.AddRange(ptsArc);

            return ptBaseArc;
        }

        /// <summary>
        /// Builds the arc on a circle centred at the origin, from the normalized startAngle to the
        /// normalized endAngle. A non-positive radius gives a single point at the origin.
        /// </summary>
        private static List<PointF> GetCircleArcPoints(double radius, double startAngle, double endAngle)
        {
            List<PointF> ptBaseArc = new List<PointF>();
            if (radius <= 0)
            {
                ptBaseArc.Add(new PointF());
                return ptBaseArc;
            }

            startAngle = UtilValue.NormalizeRotation(startAngle);
            endAngle = UtilValue.NormalizeRotation(endAngle);

            PointF ptStart = UtilGraphic.CalcPointOnCircleH(0, 0, radius, startAngle);
            PointF ptEnd = UtilGraphic.CalcPointOnCircleH(0, 0, radius, endAngle);

            //完全夹在两个预设的点之间
            if (UtilValue.NormalizeRotation(endAngle - startAngle) <= InterpolationCircle.InterpolationSpacing)
            {
                ptBaseArc.Add(ptStart);
                ptBaseArc.Add(ptEnd);

                return ptBaseArc;
            }

            int lowIndexStart, highIndexStart;
            bool isOnPointStart = CalcRange(startAngle, out lowIndexStart, out highIndexStart);
            int lowIndexEnd, highIndexEnd;
            bool isOnPointEnd = CalcRange(endAngle, out lowIndexEnd, out highIndexEnd);
            // Copies table points from the one at or after the start up to the one at or below the
            // end, wrapping past the table end.
            UtilArray.LoopCopyArray(InterpolationCircle.GetPoints(0, 0, radius), ptBaseArc, isOnPointStart ? lowIndexStart : highIndexStart
                , lowIndexEnd);
            // The exact end points are added only when an angle falls between table points; when
            // it lies on a table point, the copied entry is already that point.
            if (!isOnPointStart)
            {
                ptBaseArc.Insert(0, ptStart);
            }
            if (!isOnPointEnd)
            {
                ptBaseArc.Add(ptEnd);
            }

            return ptBaseArc;
        }

        /// <summary>
        /// Returns the table indices on either side of an angle and whether the angle sits exactly
        /// on the lower one. With spacing s, an angle of 2.5s gives lowIndex 2, highIndex 3 and
        /// false; the last index wraps its upper neighbour to 0.
        /// </summary>
        private static bool CalcRange(double angle, out int lowIndex, out int highIndex)
        {
            angle = UtilValue.NormalizeRotation(angle);

            lowIndex = ((int)(angle / InterpolationCircle.InterpolationSpacing)) % InterpolationCircle.TotalInterpolationPointCount;
            highIndex = (lowIndex + 1) % InterpolationCircle.TotalInterpolationPointCount;

            double lowAngle = lowIndex * InterpolationCircle.InterpolationSpacing;

            bool isOnPoint = false;
            if (UtilValue.DoubleValueIdentical(angle, lowAngle))
            {
                isOnPoint = true;
            }

            return isOnPoint;
        }

        /// <summary>
        /// Converts an angle measured from the ellipse's centre into the parameter angle on the
        /// scaled circle, using tan t = (Width / Height) tan θ, so the resulting ellipse point lies
        /// on the ray at θ. Axis angles map to themselves and are returned early, because tan is
        /// unbounded at 90 and 270.
        /// </summary>
        private static double CalcNewAngle(RectangleF r, double angle)
        {
            angle = UtilValue.NormalizeRotation(angle);
            if (
                UtilValue.DoubleValueIdentical(angle, 0.0)
                || UtilValue.DoubleValueIdentical(angle, 90.0)
                || UtilValue.DoubleValueIdentical(angle, 180.0)
                || UtilValue.DoubleValueIdentical(angle, 270.0)
                || UtilValue.DoubleValueIdentical(angle, 360.0)
                )
            {
                return angle;
            }

            double radian = UnitConverter.Degree2Radian(angle);
            double newR = Math.Atan(r.Width / r.Height * Math.Tan(radian));
            newR = UnitConverter.Radian2Degree(newR);

            // Atan returns only values between -90 and 90 degrees, so angles in the left
            // half-plane are shifted by 180 degrees onto the correct side.
            if (angle > 90 && angle < 270)
            {
                newR += 180;
            }

            return UtilValue.NormalizeRotation(newR);
        }


    }
}
