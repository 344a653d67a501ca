/*
 * Builds callout outlines: a box with a pointer running out to a tip. GetStartingPointOnBox picks
 * the box side facing the tip and a base point on it, with help from CalcStartingPoint and
 * DetermineBoxSide. FindTipPointsOnEllipse finds a pair of base points on an elliptical box around
 * a touch point. The two Draw methods append one closed figure to a caller's GraphicsPath that
 * runs from the tip to one base point, around the box, and back through the other, for a
 * square-cornered or a rounded box. No state is shared between the methods.
 */
using System.Drawing;
using minoTec.Utility;
using System.Drawing.Drawing2D;
using minoTec.Interface;

namespace minoTec.Render
{
    class CalloutBoxHelper
    {
        /// <summary>
        /// The tip's quadrant around the box center selects a corner. CalcStartingPoint then
        /// compares the tip with the center-to-corner diagonal to choose a horizontal or vertical
        /// side, and places ptBase halfway between the center line and that corner. Example: a box
        /// from (0, 0) to (100, 50) with tip (150, 10) gives center (50, 25), corner (100, 0) and
        /// phase 0. The tip lies below the diagonal, so ptBase is (100, 12.5) and side is Right.
        /// </summary>
        public static void GetStartingPointOnBox(RectangleF rBox, float xTip, float yTip,
            out PointF ptBase, out BoxSide side)
        {
            float x0, y0;
            float cx = (rBox.Left + rBox.Right) / 2;
            float cy = (rBox.Top + rBox.Bottom) / 2;
            float x1, y1;
            int nPhase = 0;
            // Phases 0 to 3 are the top-right, top-left, bottom-left and bottom-right quadrants,
            // with y growing downward. A tip on a center line matches the first test listed, so a
            // tip exactly at the center takes phase 0.
            if (xTip >= cx && yTip <= cy)
            {
                x1 = rBox.Right;
                y1 = rBox.Top;
                nPhase = 0;
            }
            else if (xTip <= cx && yTip <= cy)
            {
                x1 = rBox.Left;
                y1 = rBox.Top;
                nPhase = 1;
            }
            else if (xTip <= cx && yTip >= cy)
            {
                x1 = rBox.Left;
                y1 = rBox.Bottom;
                nPhase = 2;
            }
            else
            {
                x1 = rBox.Right;
                y1 = rBox.Bottom;
                nPhase = 3;
            }

            bool bXSame = false;
            CalcStartingPoint(cx, cy, x1, y1, xTip, yTip, out x0, out y0, out bXSame);
            side = DetermineBoxSide(nPhase, bXSame);
            ptBase = new PointF(x0, y0);
        }

        /// <summary>
        /// Two side points lengthTipBase apart and centred on ptTouch are offset either
        /// horizontally or vertically. Each is then mapped through UtilGraphic.IntersectEllipseLine
        /// with rBox to give pt1 and pt2; e.g. lengthTipBase 20 puts the side points 10 units
        /// either way from ptTouch.
        /// </summary>
        public static void FindTipPointsOnEllipse(RectangleF rBox, float lengthTipBase, PointF ptTouch, 
            out PointF pt1, out PointF pt2)
        {
            PointF ptCenter = new PointF((rBox.Left + rBox.Right) / 2, (rBox.Top + rBox.Bottom) / 2);
            double radiusX = (rBox.Right - rBox.Left) / 2;   // radius x
            double radiusY = (rBox.Bottom - rBox.Top) / 2;   // radius y
            float offset = lengthTipBase / 2;
            float x0 = ptTouch.X - offset;
            float x1 = ptTouch.X + offset;
            float y0 = ptTouch.Y - offset;
            float y1 = ptTouch.Y + offset;

            PointF pt1s, pt2s;
            // The test uses exact float equality. Only a touch point precisely on the center's
            // vertical line is offset horizontally here, and only one precisely on its horizontal
            // line is offset vertically; all others use the tangent test.
            if (ptTouch.X == ptCenter.X)
            {
                pt1s = new PointF(x0, ptTouch.Y);
                pt2s = new PointF(x1, ptTouch.Y);
            }
            else if (ptTouch.Y == ptCenter.Y)
            {
                pt1s = new PointF(ptTouch.X, y0);
                pt2s = new PointF(ptTouch.X, y1);
            }
            else
            {
                double angle = UtilGraphic.CalcLineAngle(ptCenter, ptTouch);
                double t = UtilGraphic.CalcEllipseTangent(radiusX, radiusY, angle);

                // Only the magnitude of the CalcEllipseTangent value is used: below 1 the side
                // points are offset horizontally, at 1 or more vertically.
                if (t < 0)
                    t = -t;

                if (t < 1)
                {
                    pt1s = new PointF(x0, ptTouch.Y);
                    pt2s = new PointF(x1, ptTouch.Y);
                }
                else
                {
                    pt1s = new PointF(ptTouch.X, y0);
                    pt2s = new PointF(ptTouch.X, y1);
                }
            }

            pt1 = new PointF();
            pt2 = new PointF();
            UtilGraphic.IntersectEllipseLine(rBox, pt1s, out pt1);
            UtilGraphic.IntersectEllipseLine(rBox, pt2s, out pt2);
        }



        /// <summary>
        /// Appends one closed polyline: tip, a base point, the four corners taken round from the
        /// pointer's side, the other base point, then back to the tip. A side value that matches no
        /// case adds nothing to the path.
        /// </summary>
        public static void DrawCalloutBoxRectOnPath(GraphicsPath gpPath, RectangleF rBox,
            PointF ptTip, PointF ptBase0, PointF ptBase1,
            BoxSide side)
        {
            PointF pLBHolder = new PointF(rBox.Left, rBox.Top);
            PointF pRTHolder = new PointF(rBox.Right, rBox.Top);
            PointF pLBBottom = new PointF(rBox.Left, rBox.Bottom);
            PointF pRTBottom = new PointF(rBox.Right, rBox.Bottom);

            // The vertex order expects ptBase0 nearer the left end of Top and Bottom and nearer
            // the upper end of Left and Right, with ptBase1 at the other end. Swapped base points
            // would make the outline cross itself.
            switch (side)
            {
                case BoxSide.Top:
                    DrawHelper.CreateClosePolylinePath(gpPath, 
                        new PointF[] {ptTip, ptBase1, pRTHolder, pRTBottom, 
                        pLBBottom,   pLBHolder, ptBase0});
                    break;

                case BoxSide.Right:
                    DrawHelper.CreateClosePolylinePath(gpPath, 
                        new PointF[] {ptTip, ptBase1, pRTBottom, pLBBottom, 
                        pLBHolder, pRTHolder, ptBase0});
                    break;

                case BoxSide.Bottom:
                    DrawHelper.CreateClosePolylinePath(gpPath, 
                        new PointF[] {ptTip, ptBase0, pLBBottom, pLBHolder, 
                        pRTHolder, pRTBottom, ptBase1});
                    break;

                case BoxSide.Left:
                    DrawHelper.CreateClosePolylinePath(gpPath, 
                        new PointF[] {ptTip, ptBase0, pLBHolder, pRTHolder, 
                        pRTBottom, pLBBottom, ptBase1});
                    break;
            }
        }

        /// <summary>
        /// Same outline with rounded corners. It starts with a polyline from the tip through one
        /// base point to where the next corner's curve starts, then adds each corner with
        /// DrawHelper.DrawRoundCornerOnPath, joined by straight edges between the inset points. A
        /// last edge runs along the pointer's side to the other base point, and CloseFigure adds
        /// the leg from there back to the tip.
        /// </summary>
        public static void DrawCalloutBoxRoundRectOnPath(GraphicsPath gpPath, RectangleF rBox,
            PointF ptTip, PointF ptBase0, PointF ptBase1, float cornerRadius, BoxSide side)
        {
            {
                float x = rBox.Left;
                float y = rBox.Top;
                float right = rBox.Right;
                float bottom = rBox.Bottom;
                // These are the points where straight edges meet the corner curves: a box from (0,
                // 0) to (100, 50) with cornerRadius 10 gives cxFlag 10, cxEdge 90, cyFlag 10 and
                // cyEdge 40.
                float cxFlag = x + cornerRadius;
                float cxEdge = right - cornerRadius;
                float cyFlag = y + cornerRadius;
                float cyEdge = bottom - cornerRadius;

                switch (side)
                {
                    case BoxSide.Top:
                        DrawHelper.CreatePolylinePath(gpPath,
                            new PointF[] { ptTip, ptBase1, new PointF(cxEdge, y) });
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightTop);
                        gpPath.AddLine(right, cyFlag, right, cyEdge);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightBottom);
                        gpPath.AddLine(cxEdge, bottom, cxFlag, bottom);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftBottom);
                        gpPath.AddLine(x, cyEdge, x, cyFlag);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftTop);
                        // Only ptBase0.X is used, with y held at the top edge; the other cases
                        // likewise take just the base point's coordinate along their side.
                        gpPath.AddLine(cxFlag, y, ptBase0.X, y);
                        break;

                    case BoxSide.Right:
                        DrawHelper.CreatePolylinePath(gpPath,
                            new PointF[] { ptTip, ptBase1, new PointF(right, cyEdge) });
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightBottom);
                        gpPath.AddLine(cxEdge, bottom, cxFlag, bottom);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftBottom);
                        gpPath.AddLine(x, cyEdge, x, cyFlag);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftTop);
                        gpPath.AddLine(cxFlag, y, cxEdge, y);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightTop);
                        gpPath.AddLine(right, cyFlag, right, ptBase0.Y);
                        break;

                    case BoxSide.Bottom:
                        DrawHelper.CreatePolylinePath(gpPath,
                            new PointF[] { ptTip, ptBase0, new PointF(cxFlag, bottom) });
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftBottom);
                        gpPath.AddLine(x, cyEdge, x, cyFlag);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftTop);
                        gpPath.AddLine(cxFlag, y, cxEdge, y);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightTop);
                        gpPath.AddLine(right, cyFlag, right, cyEdge);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightBottom);
                        gpPath.AddLine(cxEdge, bottom, ptBase1.X, bottom);
                        break;

                    case BoxSide.Left:
                        DrawHelper.CreatePolylinePath(gpPath,
                            new PointF[] { ptTip, ptBase0, new PointF(x, cyFlag) });
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftTop);
                        gpPath.AddLine(cxFlag, y, cxEdge, y);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightTop);
                        gpPath.AddLine(right, cyFlag, right, cyEdge);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.RightBottom);
                        gpPath.AddLine(cxEdge, bottom, cxFlag, bottom);
                        DrawHelper.DrawRoundCornerOnPath(gpPath, rBox, cornerRadius, CornerPosition.LeftBottom);
                        gpPath.AddLine(x, cyEdge, x, ptBase1.Y);
                        break;
                }
                // Closing the figure draws the straight leg from the last base point back to
                // ptTip, where the figure began.
                gpPath.CloseFigure();
            }
        }

        #region Utility functions

        /// <summary>
        /// Calculates the stating point.
        /// </summary>
        /// <param name="x0">The x0.</param>
        /// <param name="y0">The y0.</param>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="xFrom">The x from.</param>
        /// <param name="yFrom">The y from.</param>
        /// <param name="bXSame">if set to <c>true</c> [b X same].</param>
        private static void CalcStartingPoint(float x0, float y0, float x1, float y1, float x, float y, out float xFrom, out float yFrom, out bool bXSame)
        {
            // Here (x0, y0) is the box center, (x1, y1) the chosen corner and (x, y) the tip. The
            // result lies either on the corner's horizontal side, at x midway between center and
            // corner, or, with bXSame true, on its vertical side, at y midway between them.
            bXSame = false;
            // Equal x values mean a zero-width box. This branch takes the vertical side, so the
            // division by x1 - x0 below never runs.
            if (x1 == x0)
            {
                xFrom = x0;
                yFrom = (y0 + y1) / 2;
                bXSame = true;
            }
            else if (y < (double)((y1 - y0) * (x - x0)) / (x1 - x0) + y0)
            {
                // This branch is reached when the tip's y is less than the center-to-corner line
                // evaluated at the tip's x, that is, when the tip is higher on screen. An upper
                // corner then gives the horizontal side and a lower corner the vertical side.
                // Example: center (50, 25), corner (100, 0) and tip (60, -100) give a line value
                // of 20; -100 is less, so the result is (75, 0).
                if (y1 < y0)
                {
                    xFrom = (x0 + x1) / 2;
                    yFrom = y1;
                }
                else
                {
                    xFrom = x1;
                    yFrom = (y0 + y1) / 2;
                    bXSame = true;
                }
            }
            else
            {
                // With the tip on or below the line the pattern reverses: an upper corner gives
                // the vertical side and a lower corner the horizontal side.
                if (y1 < y0)
                {
                    xFrom = x1;
                    yFrom = (y0 + y1) / 2;
                    bXSame = true;
                }
                else
                {
                    xFrom = (x0 + x1) / 2;
                    yFrom = y1;
                }
            }
        }

        /// <summary>
        /// Phase 0 gives Right when bXSame is true and Top otherwise; phase 1 gives Left or Top;
        /// phase 2 gives Left or Bottom. Any other phase is treated as 3, giving Right or Bottom.
        /// </summary>
        private static BoxSide DetermineBoxSide(int nPhase, bool bXSame)
        {
            return nPhase == 0 ? (!bXSame ? BoxSide.Top : BoxSide.Right)
                : nPhase == 1 ? (bXSame ? BoxSide.Left : BoxSide.Top)
                : nPhase == 2 ? (!bXSame ? BoxSide.Bottom : BoxSide.Left)
                : (bXSame ? BoxSide.Right : BoxSide.Bottom);
        }
        #endregion
    }
}
