/*
 * Mirrors a list of points in place inside their own bounding box, as the flip settings decide.
 * The extents come from UtilGraphic.CalcExtents, and each flipped coordinate v becomes (min + max)
 * - v. Because of this the bounding box stays where it was and only the arrangement inside it is
 * mirrored.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
using System.Drawing;

namespace minoTec.Utility
{
    public class FlipHelper
    {
        public static void FlipPoints(List<PointF> pts, FlipSettings flip)
        {
            // A null list or null settings leaves everything unchanged.
            if ((pts == null) || (flip == null))
            {
                return;
            }

            FlipResult fs = flip.GetFlipResult();

            Double left, top, right, bottom;
            UtilGraphic.CalcExtents(pts, out left, out top, out right, out bottom);

            // Any result other than the three flip cases leaves the points as they are.
            switch (fs)
            {
                case FlipResult.FlipX:
                    FlipXPoints(pts, left, right);
                    break;

                case FlipResult.FlipY:
                    FlipYPoints(pts, top, bottom);
                    break;


                case FlipResult.FlipXY:
                    FlipXYPoints(pts, left, top, right, bottom);
                    break;
            }
        }

        private static void FlipXPoints(List<PointF> pts, Double left, Double right)
        {
            // Example: with left 10 and right 50 the sum is 60, so x = 15 becomes 45 and x = 10
            // becomes 50.
            Double sum = left + right;
            Int32 nCount = pts.Count;

            for (Int32 i = 0; i < nCount; i++)
            {
                // PointF is a struct, so the copy is changed and then written back into the list.
                PointF pt = pts[i];
                pt.X = (Single)(sum - pt.X);

                pts[i] = pt;
            }
        }

        private static void FlipYPoints(List<PointF> pts, Double top, Double bottom)
        {
            Double sum = top + bottom;
            Int32 nCount = pts.Count;

            for (Int32 i = 0; i < nCount; i++)
            {
                PointF pt = pts[i];
                // Mirrors around the vertical midpoint in the same way as the X case.
                pt.Y = (Single)(sum - pt.Y);

                pts[i] = pt;
            }
        }

        /// <summary>
        /// Both axes are mirrored in one pass, which is the same as a 180-degree turn about the box
        /// centre.
        /// </summary>
        private static void FlipXYPoints(List<PointF> pts, Double left, Double top, Double right, Double bottom)
        {
            Double sumX = left + right;
            Double sumY = top + bottom;
            Int32 nCount = pts.Count;

            for (Int32 i = 0; i < nCount; i++)
            {
                PointF pt = pts[i];
                pt.X = (Single)(sumX - pt.X);
                pt.Y = (Single)(sumY - pt.Y);

                pts[i] = pt;
            }
        }
    }
}
