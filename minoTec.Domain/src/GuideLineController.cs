/*
 * Keeps the layout aids of an image editor view: a boundary frame set by margins inside the
 * canvas, plus one horizontal and one vertical guide line whose positions are fractions of the
 * canvas height and width. All of these values live in the GuideLineSettings taken from the
 * application settings. Each query converts them through the image-space converter into image or
 * view coordinates as it runs. Draw first repairs a frame that is too small, then paints the frame
 * and both lines in view space. Snapping and hit tests work in image space: points and moved shape
 * boxes are pulled to boundary edges first, then to the guide lines, which win on the same axis.
 */
using System;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Editor;

using minoTec.Utility;

namespace minoTec.Domain
{
    class GuideLineController
    {
        /// <summary>
        /// _picBox supplies the canvas size and the converter used by hit tests and boundary math;
        /// _coordConverter is the converter read once in the constructor and used for line
        /// positions and drawing.
        /// </summary>
        IPicBox _picBox;
        IImageSpaceConverter _coordConverter;
        /// <summary>
        /// Only the Visible property and Reset read or write this flag; Draw paints regardless of
        /// it.
        /// </summary>
        bool _visible;
        /// <summary>
        /// Holds the margins, line colour and the two fractional line positions; every coordinate
        /// in this class is derived from it on demand, nothing is cached.
        /// </summary>
        GuideLineSettings _guideLineSettings;

        #region Miscellaneous

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// A fraction of the canvas height, not pixels: 0.5 puts the horizontal line at mid-height
        /// of the canvas.
        /// </summary>
        public double HorizontalLinePosition
        {
            get { return _guideLineSettings.HorizontalLinePosition; }
            set { _guideLineSettings.HorizontalLinePosition = value; }
        }

        public double VerticalLinePosition
        {
            get { return _guideLineSettings.VerticalLinePosition; }
            set { _guideLineSettings.VerticalLinePosition = value; }
        }

        /// <summary>
        /// Turns the fraction into a canvas y (canvas height 600 × 0.25 = 150) and maps it with
        /// CanvasToImage; x is passed as 0 and the mapped x is discarded, since only y matters for
        /// a horizontal line.
        /// </summary>
        float HLinePositionInImageSpace
        {
            get
            {
                float yInCanvas = (float)(_coordConverter.CanvasHeight * _guideLineSettings.HorizontalLinePosition);

                float xInImage, yInImage;
                _coordConverter.CanvasToImage(0, yInCanvas, out xInImage, out yInImage);
                return yInImage;
            }
        }

        float VLinePositionInImageSpace
        {
            get
            {
                float xInCanvas = (float)(_coordConverter.CanvasWidth * _guideLineSettings.VerticalLinePosition);

                float xInImage, yInImage;
                _coordConverter.CanvasToImage(xInCanvas, 0, out xInImage, out yInImage);
                return xInImage;
            }
        }

        /// <summary>
        /// The snap distance is configured in view units and converted here, so it can be compared
        /// with shapes and lines in image space.
        /// </summary>
        double SnapBufferInImageSpace
        {
            get 
            {
                float bufferInView = AppEnvironment.GetInstance().AppSettings.GridGuideSettings.SnapBuffer;
                return _coordConverter.DistanceViewToImage(bufferInView);
            }
        }

        /// <summary>
        /// The frame as an image-space rectangle built from its two converted corners; assigning it
        /// converts the rectangle back into canvas margins through SetBoundaryInImageCoord.
        /// </summary>
        public RectangleF BoundaryBoxInImageCoord
        {
            get 
            {
                double left, top, right, bottom;
                CalcBoundaryInImageCoord(out left, out top, out right, out bottom);
                return new RectangleF((float)left, (float)top, (float)(right - left), (float)(bottom - top));
            }
            set
            {
                RectangleF rNew = value;
                SetBoundaryInImageCoord(rNew.Left, rNew.Top, rNew.Right, rNew.Bottom);
            }
        }

        #endregion

        /// <summary>
        /// The controller starts hidden because _visible defaults to false.
        /// </summary>
        public GuideLineController(IPicBox picBox)
        {
            _picBox = picBox;
            _coordConverter = _picBox.ImageSpaceConverter;
            _guideLineSettings = AppEnvironment.GetInstance().AppSettings.GridGuideSettings.GuideLineSettings;
        }

        public void Reset()
        {
            _visible = false;
        }

        /// <summary>
        /// Order matters: InvalidateBoundaryBox may rewrite the margins before DrawBoundary reads
        /// them, so a collapsed or inverted frame is drawn at its repaired minimum size.
        /// </summary>
        public void Draw(Graphics g)
        {
            Color cr = SimpleColor.ToDotNetColor(_guideLineSettings.LineColor);

            InvalidateBoundaryBox();
            DrawBoundary(g, cr);
            DrawHorizontalLine(g, cr, _guideLineSettings.HorizontalLinePosition);
            DrawVerticalLine(g, cr, _guideLineSettings.VerticalLinePosition);
        }

        /// <summary>
        /// Moves a point onto nearby guides. The boundary step runs first, then the guide lines, so
        /// on an axis where both apply the guide line value remains. Returns true if either step
        /// moved a coordinate; a null shape returns false with the point untouched.
        /// </summary>
        public bool GetSuggestedPosition(IShape shape, ref float xImage, ref float yImage)
        {
            float buffer = (float)SnapBufferInImageSpace;

            if (shape == null) return false;

            // The boundary step takes its zone from HitTestBoundary, half a control point; only
            // the guide line step uses buffer.
            bool ret1 = GetSuggestedPositionOnBoundary(shape, buffer, ref xImage, ref yImage);
            bool ret2 = GetSuggestedPositionOnHVLine(shape, buffer, ref xImage, ref yImage);

            return ret1 | ret2;
        }

        /// <summary>
        /// Adjusts a proposed move so the shape's rotated body box lands on a guide: the box is
        /// offset by the delta, snapped, and the delta is recomputed. Example: box X 40, xDelta 57,
        /// vertical line at 100, buffer 5: moved X 97 snaps to 100, so xDelta becomes 60. Shapes
        /// without a body box return false with the delta unchanged.
        /// </summary>
        public bool GetSuggestedDeltaToMoveShape(IShape shape, ref float xDelta, ref float yDelta)
        {
            float buffer = (float)SnapBufferInImageSpace;

            // hit test guide lines
            if (shape == null || shape.HasBodyBox == false)
            {
                return false;
            }
            else
            {
                RectangleF rBody = UtilShape.CalcBodyBoxExtentsWithRotation(shape);

                // suggest adjustment to snap to guide lines
                RectangleF rBodyNew = rBody;
                rBodyNew.Offset(xDelta, yDelta);

                // SnapToHVLines sees the box already snapped to the boundary and overrides it on
                // any axis where a guide line is also within the buffer.
                bool ret1 = SnapToBoundary(ref rBodyNew, buffer);
                bool ret2 = SnapToHVLines(ref rBodyNew, buffer);

                xDelta = rBodyNew.X - rBody.X;
                yDelta = rBodyNew.Y - rBody.Y;
                return ret1 | ret2;
            }
        }

        /// <summary>
        /// The tolerance is half a control point size, converted from view to image units, on each
        /// side of a line. The horizontal line is tested first, so a point near the crossing
        /// reports Horizontal. Each test checks one coordinate only, so a line is hit along its
        /// whole length.
        /// </summary>
        public LineOrientation HitTestGuideLine(float xImage, float yImage)
        {
            // buffer in image space
            double buffer = Settings.GetInstance().ControlPointSize;
            // Example: if DistanceViewToImage turns a control point size of 8 into 4 image units,
            // buffer is 2 and a hit needs yImage within y ± 2.
            buffer = _picBox.ImageSpaceConverter.DistanceViewToImage(buffer) / 2;

            // hit test horizontal guide line
            float y = HLinePositionInImageSpace;
            if (yImage >= (float)(y - buffer) && yImage <= (float)(y + buffer))
            {
                return LineOrientation.Horizontal;
            }
            else
            {
                // hit test vertical guide line
                float x = VLinePositionInImageSpace;
                if (xImage >= (float)(x - buffer) && xImage <= (float)(x + buffer))
                {
                    return LineOrientation.Vertical;
                }
                else
                {
                    return LineOrientation.Unknown;
                }
            }
        }

        /// <summary>
        /// Points outside the frame grown by the buffer give None. Inside that area, corners are
        /// tried before edges, and edges in the order left, right, top, bottom; a point deep inside
        /// the frame, away from every edge, also gives None.
        /// </summary>
        public EightWayDirection HitTestBoundary(float xImage, float yImage)
        {
            // buffer in image space
            double buffer = Settings.GetInstance().ControlPointSize;
            buffer = _picBox.ImageSpaceConverter.DistanceViewToImage(buffer) / 2;

            // hit test boundary rectangle
            RectangleF rBoundary = BoundaryBoxInImageCoord;

            // inflate to allow margin for hit test.
            RectangleF rBoundaryHitTest = rBoundary;
            // Inflate grows every side by buffer, so the outer test admits points up to buffer
            // outside the frame.
            rBoundaryHitTest.Inflate((float)buffer, (float)buffer);

            // test if outside boundary
            if (rBoundaryHitTest.Contains(xImage, yImage) == false)
            {
                return EightWayDirection.None;
            }
            else
            {
                // create control points
                float x0 = rBoundary.X;
                // Corners take precedence, so a point near a corner yields the diagonal direction
                // instead of Left or Top. The edge tests below check one coordinate only, which
                // suffices because the outer test already bounds the other.
                float y0 = rBoundary.Y;
                float x1 = rBoundary.Right;
                float y1 = rBoundary.Bottom;

                // test corner points
                if (UtilGraphic.IsPointWithinBuffer(x0, y0, (float)buffer, xImage, yImage))
                {
                    return EightWayDirection.LeftTop;
                }
                else if (UtilGraphic.IsPointWithinBuffer(x1, y0, (float)buffer, xImage, yImage))
                {
                    return EightWayDirection.RightTop;
                }
                else if (UtilGraphic.IsPointWithinBuffer(x0, y1, (float)buffer, xImage, yImage))
                {
                    return EightWayDirection.LeftBottom;
                }
                else if (UtilGraphic.IsPointWithinBuffer(x1, y1, (float)buffer, xImage, yImage))
                {
                    return EightWayDirection.RightBottom;
                }
                else if (xImage >= (float)(x0 - buffer) && xImage <= (float)(x0 + buffer))
                {
                    return EightWayDirection.Left;
                }
                else if (xImage >= (float)(x1 - buffer) && xImage <= (float)(x1 + buffer))
                {
                    return EightWayDirection.Right;
                }
                else if (yImage >= (float)(y0 - buffer) && yImage <= (float)(y0 + buffer))
                {
                    return EightWayDirection.Top;
                }
                else if (yImage >= (float)(y1 - buffer) && yImage <= (float)(y1 + buffer))
                {
                    return EightWayDirection.Bottom;
                }
                else
                {
                    return EightWayDirection.None;
                }
            }
        }

        #region private members

        /// <summary>
        /// The line is 1 px wide in view coordinates and runs from x 0 to the view width, so it
        /// spans the visible area whatever the canvas extent.
        /// </summary>
        void DrawHorizontalLine(Graphics g, Color cr, double position)
        {
            float yInCanvas = (float)(_coordConverter.CanvasHeight* position);

            float xInView, yInView;
            _coordConverter.CanvasToView(0, yInCanvas, out xInView, out yInView);

            PointF p0 = new PointF(0, yInView);
            PointF p1 = new PointF(_coordConverter.ViewWidth, yInView);
            UtilDrawing.DrawLine(g, p0, p1, cr, 1);
        }

        void DrawVerticalLine(Graphics g, Color cr, double position)
        {
            float xInCanvas = (float)(_coordConverter.CanvasWidth * position);

            float xInView, yInView;
            _coordConverter.CanvasToView(xInCanvas, 0, out xInView, out yInView);

            PointF p0 = new PointF(xInView, 0);
            PointF p1 = new PointF(xInView, _coordConverter.ViewHeight);
            UtilDrawing.DrawLine(g, p0, p1, cr, 1);
        }

        /// <summary>
        /// The margins are mapped straight from canvas to view space, and only the frame outline is
        /// drawn.
        /// </summary>
        void DrawBoundary(Graphics g, Color cr)
        {
            // get boundary in view space
            double left, top, right, bottom;
            CalcBoundaryInViewCoord(out left, out top, out right, out bottom);

            RectangleF r = new RectangleF((float)left, (float)top, (float)(right - left), (float)(bottom - top));
            UtilDrawing.DrawRectangleFrame(g, r, cr);
        }

        /// <summary>
        /// Example: a canvas of 800×600 with all margins 10 gives left 10, top 10, right 790,
        /// bottom 590.
        /// </summary>
        void CalcBoundaryInCanvasCoord(out double left, out double top, out double right, out double bottom)
        {
            Margin m = _guideLineSettings.Margin;
            left = m.Left;
            top = m.Top;
            right = _picBox.CanvasSize.Width - m.Right;
            bottom = _picBox.CanvasSize.Height - m.Bottom;
        }

        void CalcBoundaryInViewCoord(out double left, out double top, out double right, out double bottom)
        {
            Margin m = _guideLineSettings.Margin;

            float x, y;
            _picBox.ImageSpaceConverter.CanvasToView(m.Left, m.Top, out x, out y);
            left = x;
            top = y;

            _picBox.ImageSpaceConverter.CanvasToView(_picBox.CanvasSize.Width - m.Right, _picBox.CanvasSize.Height - m.Bottom, out x, out y);
            right = x;
            bottom = y;
        }

        /// <summary>
        /// The top-left corner is the Left and Top margins; the bottom-right is the canvas size
        /// minus the Right and Bottom margins; both are mapped with CanvasToImage.
        /// </summary>
        void CalcBoundaryInImageCoord(out double left, out double top, out double right, out double bottom)
        {
            Margin m = _guideLineSettings.Margin;

            float x, y;
            _picBox.ImageSpaceConverter.CanvasToImage(m.Left, m.Top, out x, out y);
            left = x;
            top = y;

            _picBox.ImageSpaceConverter.CanvasToImage(_picBox.CanvasSize.Width - m.Right, _picBox.CanvasSize.Height - m.Bottom, out x, out y);
            right = x;
            bottom = y;
        }

        /// <summary>
        /// Inverse of CalcBoundaryInImageCoord: the top-left becomes the Left and Top margins, and
        /// the bottom-right becomes distances from the canvas edges. Example: with canvas width
        /// 800, a right edge that lands at canvas x 750 gives a Right margin of 50. A new Margin
        /// replaces the stored one as a whole.
        /// </summary>
        void SetBoundaryInImageCoord(double left, double top, double right, double bottom)
        {
            Margin m = new Margin();

            float x, y;
            _picBox.ImageSpaceConverter.ImageToCanvas((float)left, (float)top, out x, out y);
            m.Left = x;
            m.Top = y;

            _picBox.ImageSpaceConverter.ImageToCanvas((float)right, (float)bottom, out x, out y);
            m.Right = _picBox.CanvasSize.Width - x;
            m.Bottom = _picBox.CanvasSize.Height - y;

            _guideLineSettings.Margin = m;
        }

        // snap a rectangle to horizontal and/or vertical guide lines if the rectangle is close enough
        bool SnapToHVLines(ref RectangleF rBodyNew, double buffer)
        {
            // The horizontal line adjusts Y and the vertical line adjusts X; the axes are
            // independent, so both can snap in one call.
            float xLine = VLinePositionInImageSpace;
            float yLine = HLinePositionInImageSpace;

            bool ret1 = SnapToHorizontalLine(ref rBodyNew, yLine, buffer);
            bool ret2 = SnapToVerticalLine(ref rBodyNew, xLine, buffer);
            return (ret1 | ret2);
        }

        // return true when snaps
        bool SnapToVerticalLine(ref RectangleF rBodyNew, float xLine, double buffer)
        {
            // The left edge is tried first and wins when both edges are in range; width is kept
            // and only X moves. Example: xLine 100, buffer 5, width 30: X 97 becomes 100; X 72 has
            // Right 102, so X becomes 70 and the right edge sits on the line.
            bool snapped = false;

            if (rBodyNew.X >= xLine - buffer && rBodyNew.X <= xLine + buffer)
            {
                rBodyNew.X = xLine;
                snapped = true;
            }
            else if (rBodyNew.Right >= xLine - buffer && rBodyNew.Right <= xLine + buffer)
            {
                rBodyNew.X = xLine - rBodyNew.Width;
                snapped = true;
            }

            return snapped;
        }
        // return true when snaps
        bool SnapToHorizontalLine(ref RectangleF rBodyNew, float yLine, double buffer)
        {
            // Same rule on the y axis: top edge first, otherwise bottom edge, height unchanged.
            bool snapped = false;

            if (rBodyNew.Y >= yLine - buffer && rBodyNew.Y <= yLine + buffer)
            {
                rBodyNew.Y = yLine;
                snapped = true;
            }
            else if (rBodyNew.Bottom >= yLine - buffer && rBodyNew.Bottom <= yLine + buffer)
            {
                rBodyNew.Y = yLine - rBodyNew.Height;
                snapped = true;
            }

            return snapped;
        }

        // return true when snaps
        bool SnapToBoundary(ref RectangleF rBodyNew, double buffer)
        {
            // The left and right edges are treated as vertical lines and the top and bottom edges
            // as horizontal lines; each axis snaps at most once.
            RectangleF rBoundary = BoundaryBoxInImageCoord;

            bool ret1 = SnapToVerticalBoundary(ref rBodyNew, rBoundary, buffer);
            bool ret2 = SnapToHorizontalBoundary(ref rBodyNew, rBoundary, buffer);
            return (ret1 | ret2);
        }

        // return true when snaps
        bool SnapToVerticalBoundary(ref RectangleF rBodyNew, RectangleF rBoundary, double buffer)
        {
            // test vertical overlap
            if (rBodyNew.Bottom < rBoundary.Y || rBodyNew.Y > rBoundary.Bottom)
            {
                // The box lies entirely above or below the frame, so the side edges do not attract
                // it.
                return false;
            }

            // try to snap to left edge
            if (SnapToVerticalLine(ref rBodyNew, rBoundary.Left, buffer))
            {
                return true;
            }

            // try to snap to right edge
            if (SnapToVerticalLine(ref rBodyNew, rBoundary.Right, buffer))
            {
                return true;
            }

            return false;
        }

        // return true when snaps
        bool SnapToHorizontalBoundary(ref RectangleF rBodyNew, RectangleF rBoundary, double buffer)
        {

            // test horizontal overlap
            if (rBodyNew.Right < rBoundary.X || rBodyNew.X > rBoundary.Right)
            {
                // Same gate for the top and bottom edges: the box must share some horizontal range
                // with the frame.
                return false;
            }

            // try to snap to top edge
            if (SnapToHorizontalLine(ref rBodyNew, rBoundary.Top, buffer))
            {
                return true;
            }

            // try to snap to bottom edge
            if (SnapToHorizontalLine(ref rBodyNew, rBoundary.Bottom, buffer))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An edge sets one coordinate and a corner sets both. The zone comes from HitTestBoundary,
        /// and neither shape nor buffer is read here.
        /// </summary>
        bool GetSuggestedPositionOnBoundary(IShape shape, float buffer, ref float xImage, ref float yImage)
        {
            bool changed = false;

            // hit test boundary rectangle
            EightWayDirection dir = HitTestBoundary(xImage, yImage);

            double left, top, right, bottom;
            CalcBoundaryInImageCoord(out left, out top, out right, out bottom);

            // Assumed true and cleared only in default, so every recognised direction reports a
            // change even when the point already lay on that edge.
            changed = true;

            // snap to boundary
            switch (dir)
            {
                case EightWayDirection.Left:
                    xImage = (float)left;
                    break;
                case EightWayDirection.LeftTop:
                    xImage = (float)left;
                    yImage = (float)top;
                    break;
                case EightWayDirection.Top:
                    yImage = (float)top;
                    break;
                case EightWayDirection.RightTop:
                    xImage = (float)right;
                    yImage = (float)top;
                    break;
                case EightWayDirection.Right:
                    xImage = (float)right;
                    break;
                case EightWayDirection.RightBottom:
                    xImage = (float)right;
                    yImage = (float)bottom;
                    break;
                case EightWayDirection.Bottom:
                    yImage = (float)bottom;
                    break;
                case EightWayDirection.LeftBottom:
                    xImage = (float)left;
                    yImage = (float)bottom;
                    break;
                default:
                    changed = false;
                    break;
            }

            return changed;
        }

        /// <summary>
        /// Uses the snap buffer with no overlap gate, so the lines act as infinite. x and y snap
        /// independently, so a point near the crossing moves onto it.
        /// </summary>
        bool GetSuggestedPositionOnHVLine(IShape shape, float buffer, ref float xImage, ref float yImage)
        {
            bool changed = false;

            // hit test guide lines
            float xLine = VLinePositionInImageSpace;
            float yLine = HLinePositionInImageSpace;

            // snap to x
            if (xImage >= xLine - buffer && xImage <= xLine + buffer)
            {
                xImage = xLine;
                changed = true;
            }

            // snap to y
            if (yImage >= yLine - buffer && yImage <= yLine + buffer)
            {
                yImage = yLine;
                changed = true;
            }

            return changed;
        }

        // expand empty boundary such that it has minimal width and height
        void InvalidateBoundaryBox()
        {
            // Runs on every Draw. A frame narrower or shorter than 20 image units, including an
            // inverted one with negative size, is rebuilt around its centre and truncated to whole
            // numbers. Example: left 100, right 110 gives centre 105, left (int)(105 - 10) = 95,
            // right 115; MIN_WIDTH / 2 is integer division.
            double left, top, right, bottom;
            CalcBoundaryInImageCoord(out left, out top, out right, out bottom);

            const int MIN_WIDTH = 20;
            const int MIN_HEIGHT = 20;

            bool expanded = false;
            if (right - left < MIN_WIDTH)
            {
                left = (int)((left + right) / 2 - MIN_WIDTH / 2);
                right = (int)(left + MIN_WIDTH);
                expanded = true;
            }
            if (bottom - top < MIN_HEIGHT)
            {
                top = (int)((top + bottom) / 2 - MIN_HEIGHT / 2);
                bottom = (int)(top + MIN_HEIGHT);
                expanded = true;
            }
            // Margins are rewritten only when a size was too small, so a frame of normal size is
            // never requantised on repaint.
            if (expanded)
            {
                SetBoundaryInImageCoord(left, top, right, bottom);
            }
        }

        #endregion
    }
}
