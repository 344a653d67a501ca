using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Utility;
using System.Drawing.Drawing2D;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Area formulas in pixel units. Use ConvertPixelsToUnits to get real units.
    /// </summary>
    public class AreaMeasurementHelper
    {
        /// <summary>
        /// Calculates the area of a rectangle.
        /// </summary>
        /// <param name="r">The rectangle.</param>
        /// <returns>The result area.</returns>
        public static double CalcAreaForRect(RectangleF r)
        {
            return r.Width * r.Height;
        }

        /// <summary>
        /// Calculates the area of a ractangle.
        /// </summary>
        /// <param name="width">The width of the rectangle.</param>
        /// <param name="height">The height of the rectangle.</param>
        /// <returns>The result area.</returns>
        public static double CalcAreaForRect(double width, double height)
        {
            return width * height;
        }

        /// <summary>
        /// Calculates the area of a circle.
        /// </summary>
        /// <param name="radius">The radius of the circle.</param>
        /// <returns>The result area.</returns>
        public static double CalcAreaForCircle(double radius)
        {
            return Math.PI * radius * radius;
        }

        /// <summary>
        /// Calculates the area of an oval.
        /// </summary>
        /// <param name="r">The rectangle that defines the oval.</param>
        /// <returns>The result area.</returns>
        public static double CalcAreaForOval(RectangleF r)
        {
            // Ellipse area is pi times a times b. For a 10 by 4 box that is pi times 5 times 2,
            // about 31.4.
            double radiusX = r.Width / 2;
            double radiusY = r.Height / 2;
            return Math.PI * radiusX * radiusY;
        }

        /// <summary>
        /// Calculates the area of a closed polyline.
        /// </summary>
        /// <param name="pts">Points of the polyline.</param>
        /// <returns>The result area.</returns>
        public static double CalcAreaForPolygon(List<PointF> pts)
        {
            int count = pts?.Count ?? 0;
            if (count <= 2)
                return 0;

            double sum0 = 0, sum1 = 0;
            for (int i = 0; i < count - 1; i++)
            {
                sum0 += pts[i].X * pts[i + 1].Y;
            }

            // Closing term that wraps from the last vertex to the first.
            sum0 += pts[count - 1].X * pts[0].Y;

            for (int i = 0; i < count - 1; i++)
            {
                sum1 += pts[i + 1].X * pts[i].Y;
            }

            // Matching closing term for sum1.
            sum1 += pts[0].X * pts[count - 1].Y;

            return Math.Abs(sum0 - sum1) / 2;
        }

        /// <summary>
        /// Calculates the area of a pie.
        /// </summary>
        /// <param name="radius">The radius of the pie.</param>
        /// <param name="sweepAngle">The sweep angle.</param>
        /// <returns>The result area.</returns>
        public static double CalcAreaForPie(double radius, double sweepAngle)
        {
            // The sweep is normalized first, so an input of 450 counts as a 90 degree slice, a
            // quarter of the circle.
            sweepAngle = UtilValue.NormalizeRotation(sweepAngle);
            return Math.PI * radius * radius * (sweepAngle / 360);
        }

        /// <summary>
        /// Converts the are size from pixels to actual size.
        /// </summary>
        /// <param name="area">The area measure in pixels.</param>
        /// <param name="scale">The conversion scale.</param>
        /// <returns>The area in actual size.</returns>
        public static double ConvertPixelsToUnits(double area, ImageLengthScaleInfo scale)
        {
            if (area <= 0 || scale == null)
                return 0;

            double unitPerPixel = scale.UnitsPerPixel;

            return area * unitPerPixel * unitPerPixel;
        }
    }
}
