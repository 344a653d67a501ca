/*
 * Turns point lists, rectangles and ellipses into LengthMeasurement objects that hold one or more
 * segment lengths in image-space units. Polylines go through CalcLengthForLines, which the
 * single-segment and array overloads call too. It stores either each segment's length or one entry
 * with the total. ConvertPixelsToUnits then scales the stored entries in place by a UnitsPerPixel
 * factor.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// 该类用来计算线段的长度信息。
    /// </summary>
    public class LengthMeasurementHelper
    {
        /// <summary>
        /// 计算线段长度信息，单位是图像空间单位。该函数不修改ptStart和ptEnd。
        /// </summary>
        public static LengthMeasurement CalcLengthForLine(PointF ptStart, PointF ptEnd)
        {
            // withEachSegment is false here, so the result holds exactly one entry, the distance
            // between the two points.
            List<PointF> pts = new List<PointF>() { ptStart, ptEnd };

            return CalcLengthForLines(pts, false, false);
        }

        /// <summary>
        /// 计算折线的长度信息，单位是图像空间单位。
        /// </summary>
        public static LengthMeasurement CalcLengthForLines(List<PointF> pts, 
            bool closed = false, bool withEachSegment = true)
        {
            // A null list counts as empty; with fewer than two points there is no segment, so
            // callers get null rather than an empty measurement.
            int count = pts == null ? 0 : pts.Count;
            if (count <= 1)
            {
                return null;
            }

            double segmentLength = 0;
            double totalLength = 0;
            LengthMeasurement data = new LengthMeasurement();

            // Each pass measures the segment ending at point i. For (0,0),(3,4),(3,0) this gives 5
            // and 4.
            for (int i = 1; i < count; i++)
            {
                segmentLength = UtilGraphic.CalcDistForPoints(pts[i - 1], pts[i]);
                totalLength += segmentLength;
                if (withEachSegment)
                {
                    data.AddSegment(segmentLength);
                }
            }

            // Closing adds the segment from the last point back to the first; in the example above
            // that adds 3, for a total of 12.
            if (closed)
            {
                segmentLength = UtilGraphic.CalcDistForPoints(pts[count - 1], pts[0]);
                totalLength += segmentLength;
                if (withEachSegment)
                {
                    data.AddSegment(segmentLength);
                }
            }

            // In total-only mode a single entry is stored; for the closed example it would be 12
            // rather than 5, 4 and 3.
            if (!withEachSegment)
            {
                data.AddSegment(totalLength);
            }

            return data;
        }

        /// <summary>
        /// Copies the array into a list and defers to the list overload; a null array returns null
        /// before copying.
        /// </summary>
        public static LengthMeasurement CalcLengthForLines(PointF[] pts, 
            bool closed = false, bool withEachSegment = true)
        {
            List<PointF> lst = new List<PointF>();

            if ( pts == null )
            {
                return null;
            }

            foreach (PointF pt in pts)
            {
                lst.Add( pt );
            }

            return CalcLengthForLines(lst, closed, withEachSegment);
        }

        /// <summary>
        /// 计算线段长度信息，单位是图像空间单位。该函数不修改ptStart和ptEnd。
        /// </summary>
        public static LengthMeasurement CalcLengthForLine(PointF ptStart, PointF ptEnd,
            bool closed = false, bool withEachSegment = true)
        {
            // With closed set and these two points, the result holds the same length twice, there
            // and back; for (0,0),(3,4) that is 5 and 5.
            List<PointF> pts = new List<PointF>() { ptStart, ptEnd };

            return CalcLengthForLines(pts, closed, withEachSegment);
        }

        /// <summary>
        /// 计算椭圆的周长数据，单位是图像空间单位。该函数不修改r的值。
        /// </summary>
        public static LengthMeasurement CalcPerimeterForEllipse( RectangleF r )
        {
            // The ellipse perimeter is stored as a single entry through SetOneSegment.
            LengthMeasurement data = new LengthMeasurement();

            double perimeter = UtilGraphic.CalcPerimeterForEllipse(r);
            data.SetOneSegment(perimeter);

            return data;
        }

        /// <summary>
        /// 计算矩形的周长，单位是图像空间单位。该函数不修改r的值。
        /// </summary>
        public static LengthMeasurement CalcPerimeterForRectangle(RectangleF r)
        {
            // Four entries in the order width, height, width, height, one per side. A 10×4
            // rectangle gives 10, 4, 10, 4.
            LengthMeasurement data = new LengthMeasurement();

            data.AddSegment(r.Width);
            data.AddSegment(r.Height);
            data.AddSegment(r.Width);
            data.AddSegment(r.Height);

            return data;
        }

        /// <summary>
        /// pixel-to-unit
        /// </summary>
        public static void ConvertPixelsToUnits( LengthMeasurement data, ImageLengthScaleInfo scale )
        {
            // A null measurement or scale leaves everything as it was.
            if ( data == null || scale == null)
            {
                return;
            }

            double scaleFactor = scale.UnitsPerPixel;

            int count = data.Count;
            // Each entry is scaled in place; with UnitsPerPixel 0.5 an entry of 10 becomes 5.
            // Calling this twice scales twice.
            for ( int i = 0; i < count; i++)
            {
                data[i] *= scaleFactor;
            }
        }
    }
}
