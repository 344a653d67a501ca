/*
 * Builds circles and quarter arcs as point lists from one cached table of cosine and sine values
 * taken every half degree over the first quadrant. The static constructor fills the table once.
 * GetQuarter scales the table by a radius, places it around a centre and orders it. GetPoints
 * mirrors one quarter twice into a full closed ring, whose size and step the two properties
 * report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Curve
{
    public static class InterpolationCircle
    {
        /// <summary>
        /// Entries per quarter; with 180 the step is 90 / 180 = 0.5 degrees, and every count and
        /// spacing in this class follows from it.
        /// </summary>
        static private int s_InterpolationPointCount;
        /// <summary>
        /// Unit-circle coordinates for 0, 0.5, ..., 89.5 degrees: index i holds cos and sin of i
        /// half-degrees, and 90 degrees itself is not stored.
        /// </summary>
        static private double[] s_xArray;
        static private double[] s_yArray;
        static InterpolationCircle()
        {
            s_InterpolationPointCount = 180;
            s_xArray = new double[s_InterpolationPointCount];
            s_yArray = new double[s_InterpolationPointCount];
            s_xArray[0] = 1;
            s_yArray[0] = 0;
            double radianValue = Math.PI / 180;
            // The half-degree step in radians, since Math.Cos and Math.Sin take radians.
            double radianAngle = 90.0 / s_InterpolationPointCount * radianValue;
            // Entry 0 was set exactly above, so the loop starts at 1 and ends at i = 179, which is
            // 89.5 degrees.
            for (int i = 1; i < s_InterpolationPointCount; i++)
            {
                double degreedAngle = i * radianAngle;
                s_xArray[i] = Math.Cos(degreedAngle);
                s_yArray[i] = Math.Sin(degreedAngle);
            }
        }
        /// <summary>
        /// Returns a quarter arc around the centre. With includeEndingPoint it returns 181 points
        /// from 0 to 90 degrees inclusive; without it, 179 points with both ends left out. Any
        /// direction other than the three named corners falls through to RightBottom.
        /// </summary>
        static public List<PointF> GetQuarter(double xCenter, double yCenter, double radius, EightWayDirection direction, bool includeEndingPoint=false)
        {
            List<double> r_list_double_x = new List<double>();
            List<double> r_list_double_y = new List<double>();

            // The capacity matches the exact count: 180 + 1 = 181 with both ends, 180 - 1 = 179
            // without.
            r_list_double_x.Capacity = includeEndingPoint ? s_InterpolationPointCount + 1 : s_InterpolationPointCount - 1;
            r_list_double_y.Capacity = r_list_double_x.Capacity;

            // Supplement starting point
            if (includeEndingPoint)
            {
                r_list_double_x.Add(s_xArray[0] * radius);
                r_list_double_y.Add(s_yArray[0] * radius);
            }
            
            for (int i = 1; i < s_InterpolationPointCount; i++)
            {
                r_list_double_x.Add(s_xArray[i] * radius);
                r_list_double_y.Add(s_yArray[i] * radius);
            }

            // Supplement ending point
            if (includeEndingPoint)
            {
                // The 90-degree point is not in the table, so it is written exactly as (0,
                // radius).
                r_list_double_x.Add(0);
                r_list_double_y.Add(radius);
            }

            // Offsets are still relative to the centre here. Each case places them and, with y
            // growing downward, leaves every quarter running clockwise: right to bottom, bottom to
            // left, left to top, top to right.
            int nPoints = r_list_double_x.Count;
            switch (direction) 
            {
                case EightWayDirection.LeftTop:
                    for (int i = 0; i < nPoints; i++)
                    {
                        r_list_double_x[i] = xCenter - r_list_double_x[i];
                        r_list_double_y[i] = yCenter - r_list_double_y[i];
                    }                
                    break;
                case EightWayDirection.RightTop:
                    for (int i = 0; i < nPoints; i++)
                    {
                        r_list_double_x[i] = xCenter + r_list_double_x[i];
                        r_list_double_y[i] = yCenter - r_list_double_y[i];
                    }     
                    r_list_double_x.Reverse();
                    r_list_double_y.Reverse();
                    break;
                case EightWayDirection.LeftBottom:
                    for (int i = 0; i < nPoints; i++)
                    {
                        r_list_double_x[i] = xCenter - r_list_double_x[i];
                        r_list_double_y[i] = yCenter + r_list_double_y[i];
                    }     
                    r_list_double_x.Reverse();
                    r_list_double_y.Reverse();
                    break;
                default:
                    for (int i = 0; i < nPoints; i++)
                    {
                        r_list_double_x[i] = xCenter + r_list_double_x[i];
                        r_list_double_y[i] = yCenter + r_list_double_y[i];
                    }                
                    break;
            }

            // Coordinates are narrowed to float only here, so all the arithmetic above is done in
            // double.
            List<PointF> listPts = new List<PointF>();
            listPts.Capacity = nPoints;
            for (int i = 0; i < nPoints; i++)
            {
                PointF pt = new PointF((float)r_list_double_x[i], (float)r_list_double_y[i]);
                listPts.Add(pt);
            }
            return listPts;
        }

        static public List<PointF> GetPoints(double xCenter, double yCenter, double radius)
        {
            List<PointF> points = new List<PointF>();
            points.Capacity = TotalInterpolationPointCount;

            // The 181-point quarter runs from the right point (xCenter + radius, yCenter) to the
            // bottom point (xCenter, yCenter + radius).
            List<PointF> ptsQuarterRightBottom = GetQuarter(xCenter, yCenter, radius, EightWayDirection.RightBottom, true); 
            points.AddRange(ptsQuarterRightBottom);

            int cPoints = ptsQuarterRightBottom.Count;

            // quarter right top
            List<PointF> ptsQuarterRightTop = new List<PointF>();
            ptsQuarterRightTop.Capacity = cPoints - 1;
            // Starting at cPoints - 2 skips the shared bottom point. Mirroring x about xCenter
            // while walking backward carries the path from the bottom to the left point, adding
            // 180 points for 361 in all.
            for (int i = cPoints-2; i >=0 ; i--)
            {
                var pt = ptsQuarterRightBottom[i];
                PointF ptRightTop = new PointF((float)(xCenter * 2 - pt.X), pt.Y);
                ptsQuarterRightTop.Add(ptRightTop);
            }

            // total 180 degrees
            points.AddRange(ptsQuarterRightTop);

            // half left
            List<PointF> ptsHalfLeft = new List<PointF>();
            cPoints = points.Count;
            ptsHalfLeft.Capacity = cPoints - 2;
            // Indexes cPoints - 1 and 0 are the left and right points, which lie on the mirror
            // line and are skipped. The 359 mirrored points close the ring over the other side,
            // giving 361 + 359 = 720 points without repeating the first point at the end.
            for (int i = cPoints-2; i >= 1; i--)
            {
                var pt = points[i];
                PointF ptHalfLeft = new PointF(pt.X, (float)(yCenter * 2 - pt.Y));
                ptsHalfLeft.Add(ptHalfLeft);
            }            

            // whole oval
            points.AddRange(ptsHalfLeft);

            return points;
        }

        static public int TotalInterpolationPointCount
        {
            get
            {
                // Four quarters of 180 steps: 720, the count GetPoints returns.
                return s_InterpolationPointCount * 4;
            }
        }

        static public double InterpolationSpacing
        {
            get
            {
                // Degrees between neighbouring points: 90 / 180 = 0.5.
                return 90.0 / s_InterpolationPointCount;
            }
        }
    }
}
