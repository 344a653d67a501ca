/*
 * Static drawing helpers on top of GDI+. Brushes and pens are built from fill, tile and outline
 * settings, and GraphicsPath objects are built for rounded rectangles, polygons, polylines,
 * ellipses, pies, arcs, chords and text. Fill and draw wrappers put these onto a Graphics with
 * null and size guards. A pen or path made only for one call is disposed there, while each
 * Create...Path method returns a new path that the caller owns and must dispose. Pixel blocks are
 * drawn by averaging image colors and mapping the block into view coordinates, and ShowInfoAt
 * draws through the single shared InfoBoxDrawer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections.Generic;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    /// <summary>
    /// Contains convenient functions
    /// </summary>
    public static class DrawHelper
    {
        #region Type Definition

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Runs once, before the first use of DrawHelper, and configures the shared info box drawer
        /// that every ShowInfoAt call uses: offsets of 8 on both axes and an opaque dark gray (52,
        /// 52, 52) background.
        /// </summary>
        static DrawHelper() 
        {
            s_infoBoxDrawer = new InfoBoxDrawer();
            s_infoBoxDrawer.XOffset = 8;
            s_infoBoxDrawer.YOffset = 8;
            s_infoBoxDrawer.BackgroundColor = Color.FromArgb(52, 52, 52);
        }

        #endregion

        #region Exposed Methods
        // ==========
        // Pen & Brush
        // ==========
        
        public static Brush CreateSolidBrush(SimpleColor cr)
        {
            return new SolidBrush(UtilGeneralConversion.SimpleColorToColor(cr));
        }
        /// <summary>
        /// Ignores the fill type and gradient settings and always returns a solid brush from
        /// settings.Color; the overload taking a rectangle is the one that can produce a gradient.
        /// </summary>
        public static Brush CreateBrush(FillSettings settings)
        {
            return CreateSolidBrush(settings.Color);
        }
        /// <summary>
        /// Picks the brush by settings.FillType: solid for Color, and for Gradient a gradient laid
        /// out over r. Any other fill type returns null, so callers must accept a null brush; the
        /// fill wrappers below draw nothing for it.
        /// </summary>
        public static Brush CreateBrush(FillSettings settings, RectangleF r)
        {
            Brush br = null;
            switch (settings.FillType) 
            {
                case FillType.Color:
                    br = CreateSolidBrush(settings.Color);
                    break;
                case FillType.Gradient:
                    br = UtilBrush.CreateGradientBrush(r, settings.GradientSettings);
                    break;
            }

            return br;
        }
        /// <summary>
        /// Returns null when img is null. Otherwise the texture tiles by settings.WrapMode and is
        /// scaled uniformly, e.g. scale 2 doubles each tile in both directions.
        /// </summary>
        public static Brush CreateTextureBrush(Image img, TileSettings settings, float scale)
        {
            TextureBrush br = null;
            if (img != null) 
            {
                br = new TextureBrush(img, settings.WrapMode);

                // Scale the texture respect to the current zoom factor
                System.Drawing.Drawing2D.Matrix mt = br.Transform;
                mt.Scale(scale, scale);
                // The Transform getter hands back a copy, so the scaled matrix has to be assigned
                // back or the scaling is lost.
                br.Transform = mt;    
            }

            return br;
        }
        /// <summary>
        /// The thickness goes by reference through ShapeHelper.ScalePenWidth, so the converter can
        /// adjust it for the current view before the pen gets its dash pattern, offset, join and
        /// caps. The caller disposes the returned pen.
        /// </summary>
        public static Pen CreatePen(OutlineSettings settings, IImageSpaceConverter imageSpaceConverter)
        {
            float width = (float)(settings.Thickness);
            ShapeHelper.ScalePenWidth(imageSpaceConverter, ref width);

            Pen p = UtilPen.CreatePen(settings.Color, width, settings.DashPattern, settings.DashOffset, 
                settings.Join, settings.StartRoundCap, settings.EndRoundCap);

            return p;
        }

        // ==========
        // Helper for drawing graphics
        // ==========
        public static GraphicsPath CreateRoundRectPath(RectangleF r, float radius)
        {
            GraphicsPath objGP = new GraphicsPath();
            DrawRoundRectOnPath(objGP, r, radius);

            return objGP;
        }
        /// <summary>
        /// Appends one closed figure to objGP. A radius too large for r is clamped to half the
        /// shorter side: r = 100 x 40 with radius 30 gives diameter 60 &gt; 40, so radius becomes
        /// 20 and diameter 40. Edges and quarter arcs go clockwise from the top edge. GDI+ angles
        /// run clockwise from the positive x axis, so the arcs for the top-right, bottom-right,
        /// bottom-left and top-left corners start at 270, 0, 90 and 180 degrees.
        /// </summary>
        public static void DrawRoundRectOnPath(GraphicsPath objGP, RectangleF r, float radius)
        {
            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;

            float diameter = radius * 2;      //直径
            float shortest = r.Width > r.Height ? r.Height : r.Width; //半径不能大于长短边中的较小值

            if (radius <= 0)
            {
                objGP.AddRectangle(r);
            }
            else
            {
                if (diameter > shortest)
                {
                    radius = shortest / 2;
                    diameter = shortest;
                }

                objGP.AddLine(left + radius, top, right - radius, top);
                objGP.AddArc(right - diameter, top, diameter, diameter, 270, 90);

                objGP.AddLine(right, top + radius, right, bottom - radius);
                objGP.AddArc(right - diameter, bottom - diameter, diameter, diameter, 0, 90);

                objGP.AddLine(right - radius, bottom, left + radius, bottom);
                objGP.AddArc(left, bottom - diameter, diameter, diameter, 90, 90);

                objGP.AddLine(left, bottom - radius, left, top + radius);
                objGP.AddArc(left, top, diameter, diameter, 180, 90);

                objGP.CloseFigure();
            }
        }
        /// <summary>
        /// Adds a single quarter arc for the chosen corner, with no straight edges and no
        /// CloseFigure, so the caller builds the rest of the outline. Only the diameter is clamped
        /// to the shorter side. A CornerPosition not listed in the switch adds nothing.
        /// </summary>
        public static void DrawRoundCornerOnPath(GraphicsPath objGP, RectangleF r, float cornerRadius, CornerPosition cornerPosition)
        {
            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;

            float diameter = cornerRadius * 2;      //直径
            float shortest = r.Width > r.Height ? r.Height : r.Width; //半径不能大于长短边中的较小值

            if (diameter > shortest)
            {
                diameter = shortest;
            }

            switch (cornerPosition)
            {
                case CornerPosition.LeftTop:
                    objGP.AddArc(left, top, diameter, diameter, 180, 90); break;
                case CornerPosition.RightTop:
                    objGP.AddArc(right - diameter, top, diameter, diameter, 270, 90); break;
                case CornerPosition.RightBottom:
                    objGP.AddArc(right - diameter, bottom - diameter, diameter, diameter, 0, 90); break;
                case CornerPosition.LeftBottom:
                    objGP.AddArc(left, bottom - diameter, diameter, diameter, 90, 90); break;
            }
        }

        public static void FillRoundRectangleWithBrush(Graphics g, Brush br,  RectangleF r, float radius)
        {
            using (GraphicsPath path = CreateRoundRectPath(r, radius)) 
            {
                if (br != null) 
                {
                    g.FillPath(br, path);
                }
            }
        }
        /// <summary>
        /// Skips a null brush and any rectangle with zero or negative width or height.
        /// </summary>
        public static void FillRectangleWithBrush(Graphics g, Brush br, RectangleF r)
        {
            if (br != null && r.Width > 0 && r.Height > 0) 
            {
                g.FillRectangle(br, r);
            }
        }
        /// <summary>
        /// A positive corner radius fills the rounded path. Otherwise a rectangle that
        /// UtilData.IsIntegerRectangle accepts is filled inside an AutoRestoreGraphics scope with
        /// GraphicsQuality.Low, and any other rectangle is filled with the Graphics' current
        /// settings. Unlike the three-argument overload, this one does not filter out empty
        /// rectangles.
        /// </summary>
        public static void FillRectangleWithBrush(Graphics g, Brush br, RectangleF r, float cornerRadius)
        {
            if (br == null)
                return;

            if (cornerRadius > 0) 
            {
                FillRoundRectangleWithBrush(g, br, r, cornerRadius);
            }
            else if (UtilData.IsIntegerRectangle(r))
            {
                using (new AutoRestoreGraphics(g, GraphicsQuality.Low))
                {
                    g.FillRectangle(br, r);
                }
            }
            else
                g.FillRectangle(br, r);
        }

        /// <summary>
        /// Outlines r as a rounded path when cornerRadius &gt; 0 and as a plain rectangle
        /// otherwise. A null Graphics or pen draws nothing.
        /// </summary>
        public static void DrawRectangleWithPen(Graphics g, Pen pen, RectangleF r, float cornerRadius)
        {
            if (g == null || pen == null)
                return;

            if (cornerRadius > 0) 
            {
                using (GraphicsPath path = CreateRoundRectPath(r, cornerRadius))
                {
                    g.DrawPath(pen, path);
                }
            }
            else
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
        }
        /// <summary>
        /// 这个函数会绕过密度判断，以固定线宽绘制
        /// </summary>
        public static void DrawRectangleFrame(Graphics g, Color cr, float widthPen, RectangleF r)
        {
            using (Pen p = new Pen(cr, widthPen)) 
            {
                g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
            }
        }
        /// <summary>
        /// Narrows the clip to the polygon's own path, intersected with whatever clip g already
        /// had, then fills. A null Graphics, brush or point array draws nothing.
        /// </summary>
        public static void FillPolygonWithBrush(Graphics g, Brush br, PointF[] pts)
        {
            if (g == null || br == null || pts == null)
                return;

            // Saved before the clip changes so that the finally block restores it even if filling
            // throws, and later drawing on g is not limited to this polygon.
            Region oldClip = g.Clip;
            try
            {
                using (GraphicsPath polygonPath = new GraphicsPath())
                {
                    polygonPath.AddPolygon(pts);
                    g.SetClip(polygonPath, CombineMode.Intersect);

                    g.FillPolygon(br, pts);
                }
            }
            finally
            {
                g.Clip = oldClip;
            }
        }

        /// <summary>
        /// Draws nothing when IsNecessaryToDrawBorder rejects the settings. Angles are degrees,
        /// clockwise from the x axis, narrowed from double to float.
        /// </summary>
        public static void DrawArc(Graphics g, RectangleF r, double angleStart, double angleSweep, OutlineSettings settings, IImageSpaceConverter imageSpaceConverter)
        {
            if (!IsNecessaryToDrawBorder(settings))
                return;

            using (Pen p = CreatePen(settings, imageSpaceConverter))
            {
                if (p != null) 
                {
                    g.DrawArc(p, r, (float)angleStart, (float)angleSweep);
                }
            }
        }
        public static GraphicsPath CreatePolygonPath(PointF[] pts)
        {
            GraphicsPath objPath = new GraphicsPath();
            objPath.AddPolygon(pts);

            return objPath;
        }
        public static GraphicsPath CreateEllipsePath(RectangleF r)
        {
            GraphicsPath objPath = new GraphicsPath();
            objPath.AddEllipse(r);

            return objPath;
        }
        /// <summary>
        /// Adds one line per neighbouring pair of points to an existing path, so 3 points add 2
        /// lines. A null, empty or single-point array adds nothing, and the figure stays open.
        /// </summary>
        public static void CreatePolylinePath(GraphicsPath objGraphicsPath, params PointF[] pts)
        {
            int n = pts == null ? 0 : pts.Length;
            for (int i = 0; i < n-1; i++)
            {
                objGraphicsPath.AddLine(pts[i], pts[i+1]);
            }
        }
        /// <summary>
        /// Does the same as CreatePolylinePath, then closes the current figure so the last point
        /// joins the first. CloseFigure runs even when no line was added.
        /// </summary>
        public static void CreateClosePolylinePath(GraphicsPath objGraphicsPath, params PointF[] pts)
        {
            int n = pts == null ? 0 : pts.Length;
            for (int i = 0; i < n-1; i++)
            {
                objGraphicsPath.AddLine(pts[i], pts[i+1]);
            }

            objGraphicsPath.CloseFigure();
        }
        /// <summary>
        /// Builds outlined glyphs inside layoutRect using the alignment and direction from
        /// UtilDrawing.ConstructStringFormat. The font style is passed as its int value and
        /// fnt.Size as the em size.
        /// </summary>
        public static GraphicsPath CreateStringPath(string strText, Font fnt, TextRightToLeft rtl, TextHorizontalAlign hAlign, TextVerticalAlign vAlign, RectangleF layoutRect)
        {
            GraphicsPath path = new GraphicsPath();

            StringFormat strFormat = UtilDrawing.ConstructStringFormat(rtl, hAlign, vAlign);
            float fontSize = fnt.Size;
            path.AddString(strText, fnt.FontFamily, (int)fnt.Style, fontSize, layoutRect, strFormat);

            return path;
        }
        /// <summary>
        /// Lays the text out from a single point with center and middle alignment, so it is
        /// centered on ptCenter both horizontally and vertically.
        /// </summary>
        public static GraphicsPath CreateStringPathAtCenter(string strText, Font fnt, TextRightToLeft rtl, PointF ptCenter)
        {
            GraphicsPath path = new GraphicsPath();

            StringFormat strFormat = UtilDrawing.ConstructStringFormat(rtl, TextHorizontalAlign.Center, TextVerticalAlign.Middle);
            float fontSize = fnt.Size;
            path.AddString(strText, fnt.FontFamily, (int)fnt.Style, fontSize, ptCenter, strFormat);

            return path;
        }

        /// <summary>
        /// For an empty or inverted rectangle the path holds just that rectangle. Otherwise the
        /// path is a line from the center of r to the point CalcPointOnEllipse gives for startAngle
        /// + 90, then the arc from startAngle over sweepAngle. CloseFigure adds the last side back
        /// to the start.
        /// </summary>
        public static GraphicsPath CreatePiePath(RectangleF r, double startAngle, double sweepAngle)
        {
            GraphicsPath path = new GraphicsPath();
            if (r.Width <= 0f || r.Height <= 0f)
            {
                path.AddRectangle(r);
                return path;
            }

            PointF ptCenter = UtilGraphic.GetRectangleCenter(r);
            PointF pt0 = UtilGraphic.CalcPointOnEllipse(r, startAngle  + 90);
            path.AddLine(ptCenter, pt0);
            path.AddArc(r, (float)startAngle, (float)sweepAngle);
          
            path.CloseFigure();

            return path;
        }
        /// <summary>
        /// Returns the pie's polygon: the center of r first, then the arc points from
        /// InterpolationArc.GetPoints. An empty or inverted rectangle gives just its two opposite
        /// corners.
        /// </summary>
        public static List<PointF> CreatePiePathPoints(RectangleF r, double startAngle, double sweepAngle)
        {
            if (r.Width <= 0f || r.Height <= 0f)
            {
                return new List<PointF>() { new PointF(r.X, r.Y), new PointF(r.Right, r.Bottom) };    
            }

            PointF ptCenter = UtilGraphic.GetRectangleCenter(r); 
            List<PointF> ptsArc = InterpolationArc.GetPoints(r, startAngle, sweepAngle);

            ptsArc.Insert(0, ptCenter);

            return ptsArc;
        }
        /// <summary>
        /// Builds the rectangle around ptCenter by passing radius as both size arguments of
        /// CreateRectangleFAtCenter. It then delegates to the rectangle overload, including that
        /// overload's empty-rectangle fallback.
        /// </summary>
        public static GraphicsPath CreatePiePath(PointF ptCenter, double radius, double angleStart, double angleSweep)
        {
            RectangleF r = UtilGraphic.CreateRectangleFAtCenter(ptCenter, (float)radius, (float)radius);
            GraphicsPath path = DrawHelper.CreatePiePath(r, angleStart, angleSweep);

            return path;
        }

        /// <summary>
        /// Produces an open arc with no closing segment. An empty or inverted rectangle yields a
        /// path holding that rectangle instead.
        /// </summary>
        public static GraphicsPath CreateArcPath(RectangleF r, double angleStart, double angleSweep)
        {
            GraphicsPath path = new GraphicsPath();
            if (r.Width <= 0f || r.Height <= 0f)
            {
                path.AddRectangle(r);
                return path;
            }

            path.AddArc(r, (float)angleStart, (float)angleSweep);

            return path;
        }

        /// <summary>
        /// Closing the arc's figure adds the straight chord between its two ends. The same
        /// empty-rectangle fallback as CreateArcPath applies.
        /// </summary>
        public static GraphicsPath CreateChordPath(RectangleF r, double startAngle, double sweepAngle)
        {
            GraphicsPath path = new GraphicsPath();
            if (r.Width <= 0f || r.Height <= 0f)
            {
                path.AddRectangle(r);
                return path;
            }

            path.AddArc(r, (float)startAngle, (float)sweepAngle);
            path.CloseFigure();

            return path;
        }
        /// <summary>
        /// Returns the arc points without a center, so the polygon they form closes along the
        /// chord. An empty rectangle gives its two opposite corners.
        /// </summary>
        public static List<PointF> CreateChordPathPoints(RectangleF r, double startAngle, double sweepAngle)
        {
            if (r.Width <= 0f || r.Height <= 0f)
            {
                return new List<PointF>() { new PointF(r.X, r.Y), new PointF(r.Right, r.Bottom) };
            }

            return InterpolationArc.GetPoints(r, startAngle, sweepAngle);
        }

        public static void DrawCells(Graphics g, IImageSpaceConverter imageSpaceConverter, IPicBox picBox, List<Rectangle> vPixelBlocks)
        {
            if (g == null || vPixelBlocks == null)
                return;

            foreach (Rectangle r in vPixelBlocks)
            {
                DrawPixelBlock(g, imageSpaceConverter, picBox, r);
            }
        }
        /// <summary>
        /// The color is averaged over r as given; only afterwards is r widened by one on each axis.
        /// For example, block (10, 10, 4, 4) takes its color from a 4 x 4 area but is filled as
        /// (10, 10, 5, 5) in image space. It is then converted in place to view coordinates.
        /// </summary>
        public static void DrawPixelBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, IPicBox picBox, Rectangle r)
        {
            Color cr = CalcColorForPixelBlock(picBox, r);
            r.Width++;      // 跟外部的调用者（SolidPixelArea）保持一致
            r.Height++;

            RectangleF rf = (RectangleF)r;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rf);
            UtilDrawing.FillRectangle(g, rf, cr);
        }
        /// <summary>
        /// Falls back to white when GetPixels returns null or no colors. Otherwise it takes
        /// UtilData.CalcAverageColor over every returned pixel.
        /// </summary>
        public static Color CalcColorForPixelBlock(IPicBox picBox, Rectangle r)
        {
            Color cr = Color.White;
            Color[] colors = picBox.GetPixels(r);
            if (colors != null && colors.Length != 0)
            {
                cr = UtilData.CalcAverageColor(colors);
            }

            return cr;
        }
        /// <summary>
        /// Returns true only for OutlineType.Color with a positive thickness and non-zero alpha.
        /// Null settings, None and any other outline type return false.
        /// </summary>
        public static bool IsNecessaryToDrawBorder(OutlineSettings settings)
        {
            if (settings == null)
                return false; 

            if (settings.OutlineType == OutlineType.None)
                return false;
            if (settings.OutlineType == OutlineType.Color && settings.Thickness > 0 && settings.Color.Alpha > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Draws an H-shaped marker: the main line plus a crossbar at each end. The first crossbar
        /// comes from ConstructPerpendicularPoints with the left and right widths. It is then
        /// shifted by the line's own vector to reach ptEnd, e.g. a line from (0, 0) to (10, 0)
        /// shifts it by (10, 0).
        /// </summary>
        public static void DrawWithSideLine(
            Graphics g, PointF ptStart, PointF ptEnd, double sideLineWidthLeft, double sideLineWidthRight, Color cr, float penWidth = 1f)
        {
            PointF ptLeft;
            PointF ptRight;
            UtilGraphic.ConstructPerpendicularPoints(ptStart, ptEnd, 
                sideLineWidthLeft, sideLineWidthRight, out ptLeft, out ptRight);

            UtilDrawing.DrawLine(g, ptLeft, ptRight, cr, penWidth);
            UtilDrawing.DrawLine(g, ptStart, ptEnd, cr, penWidth);

            float dXOff = ptEnd.X - ptStart.X;
            float dYOff = ptEnd.Y - ptStart.Y;
            UtilGraphic.TranslatePoint(ref ptLeft, dXOff, dYOff);
            UtilGraphic.TranslatePoint(ref ptRight, dXOff, dYOff);

            UtilDrawing.DrawLine(g, ptLeft, ptRight, cr, penWidth);
        }

        #region Others
        /// <summary>
        /// Coordinates are truncated to int, so (3.7, 5.2) becomes (3, 5).
        /// </summary>
        public static void ShowInfoAt(Graphics g, Rectangle boundary, PointF pt, string text)
        {
            s_infoBoxDrawer.ShowInfoAt(g, boundary, (int)pt.X, (int)pt.Y, text);
        }
        #endregion      // Others
        #endregion      // Exposed Methods

        #region Data
        private static InfoBoxDrawer s_infoBoxDrawer;
        #endregion
    }

}
