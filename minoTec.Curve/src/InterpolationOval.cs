/*
 * Produces the outline of an ellipse fitted to a rectangle as a closed list of points, by shaping
 * one circular quarter and mirroring it. GetPoints builds a quarter circle whose radius is half
 * the longer side and hands it to the scaling and translation helpers.
 * ConstructPointsFromRightBottomQuarter then mirrors the placed quarter about the centre lines
 * into the full outline.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Curve
{
    public static class InterpolationOval
    {
        static public List<PointF> GetPoints(RectangleF r)
        {
            List<PointF> points = new List<PointF>();
            // A rectangle with no positive width or height yields only its two opposite corners,
            // (X, Y) and (Right, Bottom).
            if (r.Width <= 0 || r.Height <= 0)
            {
                points.Add(new PointF(r.X, r.Y));
                points.Add(new PointF(r.Right, r.Bottom));
                return points;
            }

            bool widthLargerthanHeight = r.Width > r.Height;
            double radius = System.Math.Max(r.Width, r.Height) / 2.0;
            double xCenter = r.X + r.Width / 2.0;
            double yCenter = r.Y + r.Height / 2.0;

            // Built around (0, 0) rather than the centre. The ratio passed below is the shorter
            // side over the longer side: a 200 by 100 rectangle gives radius 100 and passes 0.5 to
            // MagnifyY.
            List<PointF> ptsQuarterRightBottom = InterpolationCircle.GetQuarter(0, 0, radius, EightWayDirection.RightBottom, true);
            if (widthLargerthanHeight)
            {
                UtilPointArray.MagnifyY(ptsQuarterRightBottom, (double)r.Height / r.Width);
            }
            else
            {
                UtilPointArray.MagnifyX(ptsQuarterRightBottom, (double)r.Width / r.Height);
            }

            // The quarter has to be in final coordinates before mirroring, because the mirror
            // formulas below reflect about xCenter and yCenter.
            UtilGraphic.TranslatePoints(ptsQuarterRightBottom, (float)xCenter, (float)yCenter);
            ConstructPointsFromRightBottomQuarter(xCenter, yCenter, ptsQuarterRightBottom, points);

            return points;
        }

        static private void ConstructPointsFromRightBottomQuarter(double xCenter, double yCenter, List<PointF> ptsQuarterRightBottom, List<PointF> ptsOval)
        {
            // Any earlier content of the output list is discarded.
            ptsOval.Clear();
            
            // quarter right bottom
            int cPoints = ptsQuarterRightBottom.Count;
            ptsOval.AddRange(ptsQuarterRightBottom);

            // quarter right top
            List<PointF> ptsQuarterRightTop = new List<PointF>();
            ptsQuarterRightTop.Capacity = cPoints - 1;
            for (int i = cPoints-2; i >=0 ; i--)
            {
                var pt = ptsQuarterRightBottom[i];
                PointF ptRightTop = new PointF((float)(xCenter * 2 - pt.X), pt.Y);
                ptsQuarterRightTop.Add(ptRightTop);
            }

            // total 180 degrees
            ptsOval.AddRange(ptsQuarterRightTop);

            // half left
            List<PointF> ptsHalfLeft = new List<PointF>();
            cPoints = ptsOval.Count;
            ptsHalfLeft.Capacity = cPoints - 2;
            // As with the circle, a 181-point quarter grows to 361 points after the first mirror
            // and 720 after the second, and points on the mirror lines are not repeated.
            for (int i = cPoints-2; i >= 1; i--)
            {
                var pt = ptsOval[i];
                PointF ptHalfLeft = new PointF(pt.X, (float)(yCenter * 2 - pt.Y));
                ptsHalfLeft.Add(ptHalfLeft);
            }            

            // whole oval
            ptsOval.AddRange(ptsHalfLeft);
        }
    }
}
