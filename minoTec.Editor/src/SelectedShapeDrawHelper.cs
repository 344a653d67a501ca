using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// Draw the Selected Shape control points lines etc
    /// </summary>
    public class SelectedShapeDrawHelper
    {
        private int _controlPointSize = 0;
        private int _controlPointHalfSize = 0;
        private Color _controlPointFillColor;
        private Color _controlPointOutlineColor;
        private Color _controlPointHighLightColor;
        private Color _controlPointRotationColor;
        private DashStyle _dashStyleFrame = DashStyle.Dash;

        /// <summary>
        /// Constructor
        /// </summary>
        public SelectedShapeDrawHelper()
        {
            Settings settings = Settings.GetInstance();
            _controlPointSize = settings.ControlPointSize;
            _controlPointHalfSize = (_controlPointSize + 1) / 2;
            _controlPointFillColor = settings.ControlPointFillColor;
            _controlPointOutlineColor = settings.ControlPointOutlineColor;
            _controlPointHighLightColor = settings.ControlPointHighLightColor;
            _controlPointRotationColor = settings.ControlPointRotationColor;
        }

        #region Drawing Frame
        /// <summary>
        /// Draw Frame
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="r">Frame Rectangle</param>
        public void DrawFrame(
            Graphics g,
            RectangleF r)
        {
            using (Pen p = new Pen(Settings.GetInstance().SelectedShapeColor))
            {
                p.DashStyle = _dashStyleFrame;
                g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
            }
            // The control points are drawn after the dashed frame, so they appear on top of it.
            DrawFrameControlPoints(g, r);
        }
        #endregion

        #region Drawing Control Points

        /// <summary>
        /// Draw the Control Points
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="r">Control Rectangle</param>
        public void DrawFrameControlPoints(Graphics g, RectangleF r)
        {
            // Circle 4个圆圈
            List<PointF> vPoints = new List<PointF>();
            vPoints.Add(new PointF(r.X, r.Y));
            // The right and bottom coordinates are pulled in by one, so the points sit on the last
            // drawn pixel rather than just outside it.
            vPoints.Add(new PointF(r.Right - 1, r.Y));
            vPoints.Add(new PointF(r.Right - 1, r.Bottom - 1));
            vPoints.Add(new PointF(r.X, r.Bottom - 1));
            DrawCirclePoints(g, vPoints);

            // Square 4个方块
            List<PointF> vPoints1 = new List<PointF>();
            // These are the midpoints of the four edges; the top and bottom ones use the unshifted
            // right edge, so they sit at the exact horizontal middle.
            vPoints1.Add(new PointF((r.X + r.Right) / 2, r.Y));
            vPoints1.Add(new PointF(r.Right - 1, (r.Y + r.Bottom) / 2));
            vPoints1.Add(new PointF((r.X + r.Right) / 2, r.Bottom - 1));
            vPoints1.Add(new PointF(r.X, (r.Y + r.Bottom) / 2));
            DrawSquarePoints(g, vPoints1);
        }

        /// <summary>
        /// draw rotation point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawRotationPoint(Graphics g, PointF pt, RectangleF rBody)
        {
            PointF pt1 = pt;
            // The guide line runs from the rotation handle to the middle of the body's top edge.
            PointF pt2 = new PointF(rBody.X + rBody.Width / 2, rBody.Y);

            // draw assisting line
            using (Pen penAssisting = new Pen(Settings.GetInstance().SelectedShapeColor))
            {
                g.DrawLine(penAssisting, pt1, pt2);
            }
  
            // prepare GDI object
            using (Pen penOutline = new Pen(_controlPointOutlineColor))
            using (Brush brRotation = new SolidBrush(_controlPointRotationColor))
            {
                // draw the point
                int iHalfSize = _controlPointHalfSize;
                // The handle is drawn after the line, so it covers the end of the line.
                UtilDrawing.DrawOval(g, brRotation, penOutline,
                    pt1.X - iHalfSize, pt1.Y - iHalfSize,
                    _controlPointSize, _controlPointSize);
            }
        }
        #endregion
        /// <summary>
        /// Draws a dashed ellipse in the selection color, using the same dash style as the frame.
        /// </summary>
        public void DrawOval(
            Graphics g,
            RectangleF r)
        {
            using (Pen p = new Pen(Settings.GetInstance().SelectedShapeColor))
            {
                p.DashStyle = _dashStyleFrame;
                g.DrawEllipse(p, r.X, r.Y, r.Width, r.Height);
            }
        }

        #region Drawing Assisting Line
        /// <summary>
        /// Drawing Assisting line (dotted line for the Editing)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ptFrom"></param>
        /// <param name="ptTo"></param>
        public void DrawAssistingLine(Graphics g,
            PointF ptFrom, PointF ptTo)
        {
            Color crLineColor = Settings.GetInstance().SelectedShapeColor;
            UtilDrawing.DrawLine(g, ptFrom, ptTo, crLineColor, 1);
        }
        #endregion

        #region Drawing Square Points
        /// <summary>
        /// draw square points 绘制正方形的点的过程，在这里的参数里面，绘制了正方形的点(参数)和正方形的参数(轮廓，背景)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="vPoints"></param>
        public void DrawSquarePoints(
            Graphics g,
            List<PointF> vPoints)
        {
            // Uses the configured outline and fill colors.
            DrawSquarePoints(g, vPoints, _controlPointOutlineColor,
                _controlPointFillColor);
        }

        /// <summary>
        /// draw square points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="vPoints"></param>
        public void DrawSquarePoints(
            Graphics g,
            List<PointF> vPoints,
            Color crBorder,
            Color crFill)
        {
            // A null list draws nothing. The pen and brush are disposed once the loop ends.
            if (vPoints == null)
            {
                return;
            }

            // prepare GDI object
            using (Pen penOutline = new Pen(crBorder))
            using (Brush brPoint = new SolidBrush(crFill))
            {
                foreach(PointF pt in vPoints)
                {
                    // draw the point
                    DrawSquarePoint(g, pt, brPoint, penOutline);
                }
            }
        }

        /// <summary>
        /// draw single square point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        public void DrawSquarePoint(Graphics g,
            PointF pt, Brush br, Pen pen)
        {
            // The square is centered on the point, using the half size rounded up.
            int iHalfSize = _controlPointHalfSize;
            UtilDrawing.DrawRectangle(g, br, pen,
                        pt.X - iHalfSize, pt.Y - iHalfSize,
                        _controlPointSize, _controlPointSize);
        }
        #endregion

        #region Drawing Circle Points
        /// <summary>
        /// draw control points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawCirclePoints(Graphics g, 
            List<PointF> vPoints)
        {
            // A null list is skipped here before it is converted, so ToArray never runs on null.
            if (vPoints != null)
            {
                DrawCirclePoints(g, vPoints.ToArray());
            }
        }

        /// <summary>
        /// draw control points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="vPoints"></param>
        public void DrawCirclePoints(
            Graphics g,
            PointF[] vPoints)
        {
            DrawCirclePoints(g, vPoints, _controlPointOutlineColor,
                _controlPointFillColor);
        }

        /// <summary>
        /// draw control points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="vPoints"></param>
        public void DrawCirclePoints(
            Graphics g,
            PointF[] vPoints,
            Color crBorder,
            Color crFill)
        {
            // A null array draws nothing.
            if (vPoints == null)
            {
                return;
            }

            // prepare GDI object
            using (Pen penOutline = new Pen(crBorder))
            using (Brush brPoint = new SolidBrush(crFill))
            {
                foreach (PointF pt in vPoints)
                {
                    // draw the point
                    DrawCirclePoint2(g, pt, brPoint, penOutline);
                }
            }
        }

        /// <summary>
        /// draw single control point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawCirclePoint(Graphics g, PointF pt)
        {
            // prepare GDI object
            using (Pen penOutline = new Pen(_controlPointOutlineColor))
            using (Brush brPoint = new SolidBrush(_controlPointFillColor))
            {
                // draw the point
                DrawCirclePoint2(g, pt, brPoint, penOutline);
            }
        }

        /// <summary>
        /// draw single control point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        public void DrawCirclePoint2(Graphics g, PointF pt,
            Brush br, Pen pen)
        {
            // The circle is centered on the point, using the half size rounded up.
            int iHalfSize = _controlPointHalfSize;
            UtilDrawing.DrawOval(g, br, pen,
                pt.X - iHalfSize, pt.Y - iHalfSize,
                _controlPointSize, _controlPointSize);
        }

        #endregion

        #region Drawing diamond shape control point
        /// <summary>
        /// draw diamond points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawDiamondPoints(Graphics g, PointF[] vPoints)
        {
            // Diamonds are filled with the custom color, not the normal fill color, so they stand
            // apart from the frame points.
            DrawDiamondPoints(g, vPoints, _controlPointOutlineColor,
                    Settings.GetInstance().ControlPointCustomColor);
        }

        public void DrawDiamondPoints(
           Graphics g,
           List<PointF> vPoints)
        {
            // The list overloads use the same colors as the array overloads.
            DrawDiamondPoints(g, vPoints, _controlPointOutlineColor,
                Settings.GetInstance().ControlPointCustomColor);
        }

        /// <summary>
        /// draw diamond points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawDiamondPoints(
            Graphics g,
            List<PointF> vPoints,
            Color crBorder,
            Color crFill)
        {
            // A null list draws nothing, and one pen and brush are reused for all the points.
            if (vPoints == null)
            {
                return;
            }

            // prepare GDI object
            using (Pen penOutline = new Pen(crBorder))
            using (Brush brPoint = new SolidBrush(crFill))
            {
                foreach (PointF pt in vPoints)
                {
                    // draw the point
                    DrawDiamondPoint(g, pt, brPoint, penOutline);
                }
            }
        }

        /// <summary>
        /// draw diamond points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawDiamondPoints(
            Graphics g,
            PointF[] vPoints,
            Color crBorder,
            Color crFill)
        {
            // A null array draws nothing.
            if (vPoints == null)
            {
                return;
            }

            // prepare GDI object
            using (Pen penOutline = new Pen(crBorder))
            using (Brush brPoint = new SolidBrush(crFill))
            {
                foreach (PointF pt in vPoints)
                {
                    // draw the point
                    DrawDiamondPoint(g, pt, brPoint, penOutline);
                }
            }
        }

        /// <summary>
        /// draw single diamond point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt">center point for diamond</param>
        public void DrawDiamondPoint(Graphics g, PointF pt)
        {
            // The colors are read from the settings on every call, not from the values cached in
            // the constructor.
            Color crBorder = Settings.GetInstance().ControlPointOutlineColor;
            Color crFill = Settings.GetInstance().ControlPointCustomColor;

            // prepare GDI object
            using (Pen penOutline = new Pen(crBorder))
            using (Brush brPoint = new SolidBrush(crFill))
            {
                // draw the point
                DrawDiamondPoint(g, pt, brPoint, penOutline);
            }
        }

        /// <summary>
        /// draw single diamond point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawDiamondPoint(Graphics g, List<PointF> pts)
        {
            Color crBorder = Settings.GetInstance().ControlPointOutlineColor;
            Color crFill = Settings.GetInstance().ControlPointCustomColor;

            // The colors are read before the null check, which has no cost beyond the settings
            // lookup.
            if (pts == null)
            {
                return;
            }

            // prepare GDI object
            using (Pen penOutline = new Pen(crBorder))
            using (Brush brPoint = new SolidBrush(crFill))
            {
                foreach (PointF pt in pts)
                {
                    // draw the point
                    DrawDiamondPoint(g, pt, brPoint, penOutline);
                }
            }
        }

        /// <summary>
        /// draw single diamond point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        public void DrawDiamondPoint(Graphics g, PointF pt, Color crBorder,
            Color crFill)
        {
            // prepare GDI object
            using (Pen penOutline = new Pen(crBorder))
            using (Brush brPoint = new SolidBrush(crFill))
            {
                // draw the point
                DrawDiamondPoint(g, pt, brPoint, penOutline);
            }
        }

        /// <summary>
        /// draw single diamond point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pt"></param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        public void DrawDiamondPoint(Graphics g, PointF pt,
            Brush br, Pen pen)
        {
            // The diamond is centered on the point and gets the full control point size, with no
            // half-size offset.
            UtilDrawing.DrawDimond(g, br, pen, pt.X, pt.Y, _controlPointSize);
        }
        #endregion
    }
}
