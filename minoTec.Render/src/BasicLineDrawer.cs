/*
 * Draws lines, polylines, polygons, rectangles, arcs, ellipses and paths on a GDI+ Graphics with a
 * pen made by UtilPen.CreatePen from a BasicLine and a size factor. Each method returns without
 * drawing when the factor is zero or negative, and the point-list methods also return early when
 * fewer than two points are given. A pen is made for every call and disposed by its using block
 * once the shape is drawn.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public static class BasicLineDrawer
    {
        /// <param name="pts">The points.</param>
        /// <param name="basicLine">The basic line.</param>
        /// <param name="factor">The size multiple factor, used in case scaling.</param>
        public static void DrawLine(Graphics g, List<PointF> pts, BasicLine basicLine,
            double factor = 1, LineJoin lineJoin = LineJoin.Round,
            bool startRoundCap = false, bool endRoundCap = false)
        {
            // The null-conditional count makes a null list count as zero, so null, empty and
            // one-point lists all return early.
            if ((pts?.Count ?? 0) <= 1)
                return;

            if (factor <= 0)
                return;

            using (Pen pen = UtilPen.CreatePen(basicLine, factor, lineJoin, startRoundCap, endRoundCap))
            {
                // DrawLines takes an array, so the list is copied with ToArray; the line is left
                // open, unlike DrawPolygon below.
                g.DrawLines(pen, pts.ToArray());
            }
        }

        public static void DrawPolygon(Graphics g, List<PointF> pts, BasicLine basicLine, double factor = 1)
        {
            if ((pts?.Count ?? 0) <= 1)
                return;

            if (factor <= 0)
                return;

            // Polygons always get a round join and no round caps; DrawPolygon joins the last point
            // back to the first.
            using (Pen pen = UtilPen.CreatePen(basicLine, factor, LineJoin.Round, false, false))
            {
                g.DrawPolygon(pen, pts.ToArray());
            }
        }

        #region Draw simple gdiplus objects - line, rect, arc, ellipse

        public static void DrawLine(Graphics g, PointF pt0, PointF pt1, BasicLine basicLine, double factor = 1)
        {
            if (factor <= 0)
                return;

            using (Pen pen = UtilPen.CreatePen(basicLine, factor, LineJoin.Round, false, false))
            {
                g.DrawLine(pen, pt0, pt1);
            }
        }

        public static void DrawRectangle(Graphics g, RectangleF r, float cornerRadius, BasicLine basicLine, double factor = 1)
        {
            if (factor <= 0)
                return;

            using (Pen pen = UtilPen.CreatePen(basicLine, factor, LineJoin.Round, false, false))
            {
                // Corner rounding is left to DrawHelper.DrawRectangleWithPen; the pen is disposed
                // here after it returns.
                DrawHelper.DrawRectangleWithPen(g, pen, r, cornerRadius);
            }
        }

        public static void DrawArc(Graphics g, RectangleF r, double angleStart, double angleSweep,
            BasicLine basicLine, double factor = 1, LineJoin lineJoin = LineJoin.Round,
            bool startRoundCap = false, bool endRoundCap = false)
        {
            if (factor <= 0)
                return;

            using (Pen pen = UtilPen.CreatePen(basicLine, factor, lineJoin, startRoundCap, endRoundCap))
            {
                // The angles are cast to float for Graphics.DrawArc, which reads them in degrees
                // measured clockwise from the x-axis.
                if (pen != null)
                    g.DrawArc(pen, r, (float)angleStart, (float)angleSweep);
            }
        }

        public static void DrawOval(Graphics g, RectangleF r, BasicLine basicLine, double factor = 1)
        {
            if (factor <= 0)
                return;

            using (Pen pen = UtilPen.CreatePen(basicLine, factor, LineJoin.Round, false, false))
            {
                g.DrawEllipse(pen, r);
            }
        }

        public static void DrawPath(Graphics g, GraphicsPath path, BasicLine basicLine, double factor = 1)
        {
            if (factor <= 0)
                return;

            using (Pen pen = UtilPen.CreatePen(basicLine, factor, LineJoin.Round, false, false))
            {
                g.DrawPath(pen, path);
            }
        }
        #endregion
    }
}
