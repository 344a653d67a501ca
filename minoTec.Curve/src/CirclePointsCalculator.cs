/*
 * Samples points on a circular arc, with angles in degrees measured through cos and sin from the
 * positive x axis. GeneratePoints picks evenly spaced angles and CalcPointsOnCircle turns each one
 * into a point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Utility;

namespace minoTec.Curve
{
    public static class CirclePointsCalculator
    {
        public static List<PointF> GeneratePoints(double xCenter, double yCenter, double radius
            , double startAngle, double sweepAngle
            , int steps, bool includeEndPoints = true)
        {
            List<PointF> pointList = new List<PointF>();
            sweepAngle = UtilAngleValue.NormalizeRotation(sweepAngle);
            // After normalization, a sweep of zero or less gives no arc: only the start point is
            // returned, or nothing when end points are excluded.
            if (sweepAngle <= 0.0)
            {
                if (includeEndPoints)
                {
                    double x, y;
                    CalcPointsOnCircle(xCenter, yCenter, radius, startAngle, out x, out y);
                    pointList.Add(new PointF((float)x, (float)y));
                }

                return pointList;
            }

            if (includeEndPoints)
            {
                double x, y;
                CalcPointsOnCircle(xCenter, yCenter, radius, startAngle, out x, out y);
                pointList.Add(new PointF((float)x, (float)y));
            }

            // Adds steps - 1 interior points spaced sweep / steps apart. Example: start 0, sweep
            // 90 and steps 4 give 22.5, 45 and 67.5, or 5 points in all with the end points. A
            // steps value of 1 or less adds no interior points.
            for (int i = 1; i < steps; i++)
            {
                double angle = startAngle + (sweepAngle / steps) * i;
                double x, y;
                CalcPointsOnCircle(xCenter, yCenter, radius, angle, out x, out y);
                pointList.Add(new PointF((float)x, (float)y));
            }

            if (includeEndPoints)
            {
                double x, y;
                CalcPointsOnCircle(xCenter, yCenter, radius, startAngle + sweepAngle, out x, out y);
                pointList.Add(new PointF((float)x, (float)y));
            }

            return pointList;
        }

        private static void CalcPointsOnCircle(double xCenter, double yCenter, double radius, double angle,
            out double x, out double y)
        {
            // A non-positive radius collapses every point onto the centre.
            if (radius <= 0)
            {
                x = xCenter;
                y = yCenter;
                return;
            }

            angle = UtilAngleValue.NormalizeRotation(angle);
            angle = UnitConverter.Degree2Radian(angle);
            x = radius * Math.Cos(angle) + xCenter;
            y = radius * Math.Sin(angle) + yCenter;
        }
    }
}
