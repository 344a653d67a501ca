/*
 * Draws polylines, polygons and rectangles in view coordinates from OutlineSettings. The three
 * public polyline methods differ only in the callback they pass to InternalDrawPolylineInViewCoord
 * and in whether arrows are drawn. That helper copies the points, scales thickness by the zoom
 * factor, and moves both end points for arrowheads. It then calls the callback with the adjusted
 * points and scaled thickness, and draws arrowheads at the original ends. The polygon and
 * rectangle methods draw directly with a pen or line style and do no arrow handling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    internal class ShapeDrawingHelper
    {
        public static void DrawLineWithSimpleColorInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter,
            PointF[] pts, OutlineSettings settings)
        {
            // Drawing happens only when IsNecessaryToDrawBorder approves the settings. The
            // callback creates and disposes a pen on each call, using the scaled thickness that
            // the helper supplies.
            if (!IsNecessaryToDrawBorder(settings))
                return;

            Action<PointF[], double> drawCallback = (ptsLine, thickness) =>
            {
                using (Pen pen = UtilPen.CreatePen(settings.Color, thickness,
                    settings.DashPattern, settings.DashOffset, settings.Join,
                    settings.StartRoundCap, settings.EndRoundCap))
                {
                    g.DrawLines(pen, ptsLine);
                }
            };

            InternalDrawPolylineInViewCoord(g, imageSpaceConverter, pts, settings, drawCallback);
        }

        public static void DrawLineWithStyleInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter,
                            PointF[] pts, OutlineSettings settings)
        {
            // Unlike the simple-colour variant, no border check runs here; the line style decides
            // how the polyline looks.
            Action<PointF[], double> drawCallback = (ptsLine, thickness) =>
            {
                LineStyleHelper.DrawPolyline(g, ptsLine, settings.LineStyle, thickness,
                    settings.Join, settings.StartRoundCap, settings.EndRoundCap);
            };

            InternalDrawPolylineInViewCoord(g, imageSpaceConverter, pts, settings, drawCallback);
        }

        public static void DrawLineWithLayerInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                PointF[] pts, OutlineSettings settings, int indexLayerFromBottom)
        {
            // Arrowheads are drawn only for the top layer, so when the layers are drawn one by one
            // the arrows appear once, above all of them.
            bool drawArrows = ShapeLineSettingsHelper.IsTopLayer(settings, indexLayerFromBottom);

            Action<PointF[], double> drawCallback = (ptsLine, thickness) =>
            {
                LineStyleHelper.DrawPolylineWithStyleLayer(g, ptsLine, settings.LineStyle, thickness,
                                            indexLayerFromBottom, settings.Join, settings.StartRoundCap, settings.EndRoundCap);
            };

            InternalDrawPolylineInViewCoord(g, imageSpaceConverter, pts, settings, drawCallback, drawArrows);
        }

        public static void DrawPolygonWithSimpleColorInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                            PointF[] pts, OutlineSettings settings)
        {
            // DrawHelper.CreatePen may return null, in which case nothing is drawn; a non-null pen
            // is disposed after use.
            using (Pen pen = DrawHelper.CreatePen(settings, imageSpaceConverter))
            {
                if (pen != null)
                    g.DrawPolygon(pen, pts);
            }
        }

        public static void DrawPolygonWithStyleInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter,
                    PointF[] pts, OutlineSettings settings)
        {
            double thickness = settings.Thickness;
            // Thickness is multiplied by the zoom factor, so 2 at zoom 1.5 becomes 3. The points
            // are then copied into a list for LineStyleHelper.DrawPolygon.
            thickness = ScaleLineThickness(imageSpaceConverter, thickness);

            // DrawPolygon
            List<PointF> ptList = new List<PointF>();
            ptList.AddRange(pts);

            LineStyleHelper.DrawPolygon(g, ptList, settings.LineStyle, thickness);
        }

        public static void DrawRectangleWithSimpleColor(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                        OutlineSettings settings, RectangleF r, float cornerRadius)
        {
            // The pen comes from the same DrawHelper.CreatePen as the polygon variant and is
            // disposed once the rectangle, with its corner radius, has been drawn.
            using (Pen pen = DrawHelper.CreatePen(settings, imageSpaceConverter))
            {
                // Draw rectangle line
                DrawHelper.DrawRectangleWithPen(g, pen, r, cornerRadius);
            }
        }

        private static bool IsNecessaryToDrawBorder(OutlineSettings settings)
        {
            // Only a Color outline with positive thickness and a non-zero alpha is drawn. Null
            // settings, None, and every other outline type return false.
            if (settings == null)
                return false;

            if (settings.OutlineType == OutlineType.None)
                return false;

            if (settings.OutlineType == OutlineType.Color &&
                settings.Thickness > 0 && settings.Color.Alpha > 0)
                return true;

            return false;
        }

        private static double ScaleLineThickness(IImageSpaceConverter imageSpaceConverter, double thickness)
        {
            // Without a converter the scale is 1, so the thickness passes through unchanged.
            double scale = (imageSpaceConverter != null) ? imageSpaceConverter.ZoomFactor : 1;
            return thickness * scale;
        }

        private static void InternalDrawPolylineInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                     PointF[] pts, OutlineSettings settings, Action<PointF[], double> drawCallback,
                                                    bool drawArrows = true)
        {
            double thickness = settings.Thickness;

            // 1. Clone the pts
            PointF[] ptsLine = UtilHelper.CloneFloatPoints(pts);
            // The points are copied because the end points are replaced below, which keeps the
            // caller's array intact for placing the arrowheads. With fewer than two points, or no
            // copy, nothing is drawn.
            int ptsLength = (ptsLine != null) ? ptsLine.Length : 0;
            if (ptsLength <= 1)
                return;

            // 2. Scale the thickness
            thickness = ScaleLineThickness(imageSpaceConverter, thickness);

            // 3. Arrow correction
            int lastIndex = ptsLength - 1;
            int secondIndex = lastIndex - 1;

            // Each end point is recomputed from its neighbour and its arrow setting. With exactly
            // two points secondIndex is 0, so the end correction uses the start point already
            // corrected on the line above.
            ptsLine[0] = LineArrowHeadDrawer.ConstructEndPoint(ptsLine[1], ptsLine[0],
                                                    settings.StartArrow, imageSpaceConverter);
            ptsLine[lastIndex] = LineArrowHeadDrawer.ConstructEndPoint(ptsLine[secondIndex], ptsLine[lastIndex],
                                                    settings.EndArrow, imageSpaceConverter);

            // 4. Draw polyline with the special callback parameters here
            if (drawCallback != null)
                drawCallback(ptsLine, thickness);

            // 5. Draw Arrows
            if (drawArrows)
            {
                // Arrowheads use the original pts and the unscaled settings thickness, so the
                // heads sit on the true end points, while the line was drawn only to the corrected
                // ones.
                Color clr = UtilGeneralConversion.SimpleColorToColor(settings.Color);
                LineArrowHeadDrawer.DrawArrowHead(g, clr, settings.Thickness, pts[1], pts[0], settings.StartArrow,
                                                imageSpaceConverter);
                LineArrowHeadDrawer.DrawArrowHead(g, clr, settings.Thickness, pts[secondIndex], pts[lastIndex],
                                                settings.EndArrow, imageSpaceConverter);
            }
        }
        /// <summary>
        /// Performs the same five steps as InternalDrawPolylineInViewCoord, but always draws the
        /// arrowheads.
        /// </summary>
        private static void InternalDrawPolylineWithLayerInViewCoord(Graphics g, IImageSpaceConverter imageSpaceConverter,
                                PointF[] pts, OutlineSettings settings, int lineStyleLayerIndexFromBottom, Action<PointF[], double> drawCallback)
        {
            double thickness = settings.Thickness;

            // 1. Clone the pts
            PointF[] ptsLine = UtilHelper.CloneFloatPoints(pts);
            int ptsLength = (ptsLine != null) ? ptsLine.Length : 0;
            if (ptsLength <= 1)
                return;

            // 2. Scale the thickness
            thickness = ScaleLineThickness(imageSpaceConverter, thickness);

            // 3. Arrow correction
            int lastIndex = ptsLength - 1;
            int secondIndex = lastIndex - 1;

            ptsLine[0] = LineArrowHeadDrawer.ConstructEndPoint(ptsLine[1], ptsLine[0],
                                                    settings.StartArrow, imageSpaceConverter);
            ptsLine[lastIndex] = LineArrowHeadDrawer.ConstructEndPoint(ptsLine[secondIndex], ptsLine[lastIndex],
                                                    settings.EndArrow, imageSpaceConverter);

            // 4. Draw polyline with the special callback parameters here
            if (drawCallback != null)
                drawCallback(ptsLine, thickness);

            // 5. Draw Arrows
            Color clr = UtilGeneralConversion.SimpleColorToColor(settings.Color);
            LineArrowHeadDrawer.DrawArrowHead(g, clr, settings.Thickness, pts[1], pts[0], settings.StartArrow,
                                            imageSpaceConverter);
            LineArrowHeadDrawer.DrawArrowHead(g, clr, settings.Thickness, pts[secondIndex], pts[lastIndex],
                                            settings.EndArrow, imageSpaceConverter);
        }
    }
}
