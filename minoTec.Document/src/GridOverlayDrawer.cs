/*
 * Draws a grid over the part of the image visible in the picture box, made of evenly spaced
 * horizontal and vertical lines plus an optional border, using the settings held in an
 * ImageGridOverlay. Draw first clips the canvas box to the image bounds. For each enabled
 * direction it then picks a position builder by the alignment setting, fills a list of image-space
 * coordinates, and converts each line's endpoints to view space before drawing. The border is
 * drawn last, so it lies on top of the lines. SetPicBox must be called before Draw, because the
 * content box is read from the picture box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Document {
    /// <summary>
    /// 网格覆盖绘制器
    /// </summary>
    class GridOverlayDrawer {
        /// <summary>
        /// Grid settings read on every call; the drawer never assigns to them, so changes made to
        /// this object show up on the next Draw.
        /// </summary>
        private ImageGridOverlay _data;
        /// <summary>
        /// Stays null until SetPicBox is called; Draw dereferences it through CalcImageContentBox.
        /// </summary>
        private IPicBox _picBox;

        /// <summary>
        /// True only when a grid exists and its z-order puts it under shapes; at most one of this
        /// and HasGridOverShapes can be true, and both are false without a grid.
        /// </summary>
        public bool HasGridUnderneathShapes {
            get {
                if (_data.HasGrid) {
                    return _data.ZOrder == GridOverlayZOrder.UnderneathShapes;
                }

                return false;
            }
        }

        /// <summary>
        /// Counterpart of HasGridUnderneathShapes for the OverShapes z-order.
        /// </summary>
        public bool HasGridOverShapes {
            get {
                if (_data.HasGrid) {
                    return _data.ZOrder == GridOverlayZOrder.OverShapes;
                }

                return false;
            }
        }

        public GridOverlayDrawer(ImageGridOverlay data) {
            _data = data;
        }

        public void SetPicBox(IPicBox picBox) {
            _picBox = picBox;
        }

        /// <summary>
        /// Draw
        /// 绘制网格。
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        public void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter) {
            // Lines and border are confined to this box in image coordinates, so nothing is drawn
            // outside the image even when the canvas is larger.
            Rectangle rBox = CalcImageContentBox();

            if (_data.ShowHorizontalLines) {
                DrawHorizontalLines(g, imageSpaceConverter, rBox);
            }

            if (_data.ShowVerticalLines) {
                DrawVerticalLines(g, imageSpaceConverter, rBox);
            }

            if (_data.HasBorder) {
                DrawBorder(g, imageSpaceConverter, rBox);
            }
        }

        private void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter,
            Rectangle rBox) {
            // The box is converted to view coordinates first and then passed to
            // DecreaseRectangleFByOne, so that adjustment is made in view units rather than image
            // units.
            RectangleF rg = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, rBox);
            UtilGraphic.DecreaseRectangleFByOne(ref rg);

            ShapeHelper.DrawRectangle(g, imageSpaceConverter, _data.LineSettings, rg);
        }

        private void DrawHorizontalLines(Graphics g, IImageSpaceConverter imageSpaceConverter,
            Rectangle rBox) {
            // A spacing of zero or less could keep the builder loops from ever ending, so no
            // horizontal lines are drawn in that case.
            if (_data.HorizontalLineSpacing <= 0) {
                return;
            }

            List<double> yPositions = new List<double>();

            // Alignment picks where counting starts: RightTop and the default count down from the
            // top, RightBottom and LeftBottom count up from the bottom, Center places two lines
            // half a spacing either side of the middle, and CenterOnCrossing puts one line exactly
            // on the middle.
            switch (_data.Align) {
                case GridOverlayAlignType.RightTop:
                    BuildHorizontalLinesFromTop(rBox, yPositions);
                    break;

                case GridOverlayAlignType.RightBottom:
                    BuildHorizontalLinesFromBottom(rBox, yPositions);
                    break;

                case GridOverlayAlignType.LeftBottom:
                    BuildHorizontalLinesFromBottom(rBox, yPositions);
                    break;

                case GridOverlayAlignType.Center:
                    BuildHorizontalLinesFromCenter(rBox, yPositions);
                    break;

                case GridOverlayAlignType.CenterOnCrossing:
                    BuildHorizontalLinesFromCenterCrossing(rBox, yPositions);
                    break;

                default:
                    BuildHorizontalLinesFromTop(rBox, yPositions);
                    break;
            }

            DrawHorizontalLines(g, imageSpaceConverter, rBox, yPositions);
        }

        private void DrawVerticalLines(Graphics g, IImageSpaceConverter imageSpaceConverter,
            Rectangle rBox) {
            // Same guard as for horizontal lines: a non-positive spacing draws no vertical lines.
            if (_data.VerticalLineSpacing <= 0) {
                return;
            }

            List<double> xPositions = new List<double>();

            // Here RightTop and RightBottom count from the right edge, while LeftBottom and the
            // default count from the left; the two center modes match their horizontal versions.
            switch (_data.Align) {
                case GridOverlayAlignType.RightTop:
                    BuildVerticalLinesFromRight(rBox, xPositions);
                    break;

                case GridOverlayAlignType.RightBottom:
                    BuildVerticalLinesFromRight(rBox, xPositions);
                    break;

                case GridOverlayAlignType.LeftBottom:
                    BuildVerticalLinesFromLeft(rBox, xPositions);
                    break;

                case GridOverlayAlignType.Center:
                    BuildVerticalLinesFromCenter(rBox, xPositions);
                    break;

                case GridOverlayAlignType.CenterOnCrossing:
                    BuildVerticalLinesFromCenterCrossing(rBox, xPositions);
                    break;

                default:
                    BuildVerticalLinesFromLeft(rBox, xPositions);
                    break;
            }

            DrawVerticalLines(g, imageSpaceConverter, rBox, xPositions);
        }

        private void DrawHorizontalLines(Graphics g, IImageSpaceConverter imageSpaceConverter,
            Rectangle rBox, List<double> yPositions) {
            // One two-point array is reused for every line; both entries are replaced on each pass
            // before the draw call.
            PointF[] pts = new PointF[2];

            using (DrawHelper.CreatePen(_data.LineSettings, imageSpaceConverter)) {
                // Each horizontal line spans the full width of the content box in image space;
                // only its y value changes.
                double minX = rBox.Left;
                double maxX = rBox.Right;

                foreach (double y in yPositions) {
                    PointF p1 = new PointF((float) minX, (float) y);
                    PointF p2 = new PointF((float) maxX, (float) y);

                    // Both endpoints go through the converter separately, so zoom and scroll apply
                    // to each before the one-unit view adjustment below.
                    pts[0] = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, p1);
                    pts[1] = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, p2);

                    // 这是为了改善线条与图片之间的错位
                    pts[1].X = pts[1].X - 1;

                    ShapeHelper.DrawLineInViewCoordNoArrows(g, imageSpaceConverter, pts, _data.LineSettings);
                }
            }
        }

        private void DrawVerticalLines(Graphics g, IImageSpaceConverter imageSpaceConverter,
            Rectangle rBox, List<double> xPositions) {
            PointF[] pts = new PointF[2];

            using (DrawHelper.CreatePen(_data.LineSettings, imageSpaceConverter)) {
                // Each vertical line spans the full height of the content box; only its x value
                // changes.
                double minY = rBox.Top;
                double maxY = rBox.Bottom;

                foreach (double x in xPositions) {
                    PointF p1 = new PointF((float) x, (float) minY);
                    PointF p2 = new PointF((float) x, (float) maxY);

                    pts[0] = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, p1);
                    pts[1] = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, p2);

                    // 这是为了改善线条与图片之间的错位
                    pts[1].Y = pts[1].Y - 1;

                    ShapeHelper.DrawLineInViewCoordNoArrows(g, imageSpaceConverter, pts, _data.LineSettings);
                }
            }
        }

        /// <summary>
        /// 计算
        /// 图像内容所占的矩形框。
        /// </summary>
        /// <returns></returns>
        private Rectangle CalcImageContentBox() {
            Rectangle rgCanvas = _picBox.CanvasBox;
            Rectangle rgImg = new Rectangle(0, 0, _picBox.ImageSize.Width, _picBox.ImageSize.Height);

            // Intersecting with a rectangle at the origin sized to the image clips the canvas box
            // to the image; if the two do not overlap, Intersect leaves an empty rectangle.
            rgCanvas.Intersect(rgImg);

            return rgCanvas;
        }

        #region build horizontal lines
        private void BuildHorizontalLinesFromTop(RectangleF rBox, List<double> yPositions) {
            double lineSpacing = _data.HorizontalLineSpacing;
            yPositions.Clear();

            // With a border, the first line would sit on the top edge the border already draws, so
            // it starts one spacing down. Example: Top 0, Bottom 100, spacing 30 gives 30, 60, 90
            // with a border and 0, 30, 60, 90 without; Bottom itself is excluded by the strict
            // test.
            double startY = _data.HasBorder ? rBox.Top + lineSpacing : rBox.Top;
            double endY = rBox.Bottom;

            for (double y = startY; y < endY; y += lineSpacing) {
                yPositions.Add(y);
            }
        }

        private void BuildHorizontalLinesFromBottom(RectangleF rBox, List<double> yPositions) {
            double lineSpacing = _data.HorizontalLineSpacing;
            yPositions.Clear();

            // Counts upward from the bottom edge and, unlike the top-down builder, adds a line on
            // the top edge when it is reached exactly. Example: Top 0, Bottom 100, spacing 30
            // gives 100, 70, 40, 10 without a border and 70, 40, 10 with one, in descending order.
            double startY = _data.HasBorder ? rBox.Bottom - lineSpacing : rBox.Bottom;
            double endY = rBox.Top;

            while (startY >= endY) {
                yPositions.Add(startY);
                startY -= lineSpacing;
            }
        }

        private void BuildHorizontalLinesFromCenterCrossing(RectangleF rBox, List<double> yPositions) {
            double lineSpacing = _data.HorizontalLineSpacing;
            yPositions.Clear();

            // Example: Top 0, Height 100, spacing 30 gives centre 50; the first loop collects 50,
            // 20, the reverse makes it 20, 50, and the second loop adds 80, leaving an ascending
            // list with exactly one line on the centre.
            double centerY = rBox.Top + rBox.Height / 2;
            double startY = rBox.Top;

            for (double y = centerY; y >= startY; y -= lineSpacing) {
                yPositions.Add(y);
            }

            yPositions.Reverse();

            double endY = rBox.Bottom;

            // Starts one spacing past the centre so the centre line is not added twice.
            for (double y = centerY + lineSpacing; y < endY; y += lineSpacing) {
                yPositions.Add(y);
            }
        }

        private void BuildHorizontalLinesFromCenter(RectangleF rBox, List<double> yPositions) {
            double lineSpacing = _data.HorizontalLineSpacing;
            yPositions.Clear();

            double centerY = rBox.Top + rBox.Height / 2;
            double startY = rBox.Top;

            // Lines straddle the centre instead of crossing it. Example: Top 0, Height 100,
            // spacing 30: the first loop yields 35, 5, reversed to 5, 35, then 65 and 95 follow,
            // leaving the centre midway between two lines.
            for (double y = centerY - lineSpacing / 2; y >= startY; y -= lineSpacing) {
                yPositions.Add(y);
            }

            yPositions.Reverse();

            double endY = rBox.Bottom;

            for (double y = centerY + lineSpacing / 2; y < endY; y += lineSpacing) {
                yPositions.Add(y);
            }
        }
        #endregion

        #region build vertical lines
        private void BuildVerticalLinesFromLeft(RectangleF rBox, List<double> xPositions) {
            double lineSpacing = _data.VerticalLineSpacing;
            xPositions.Clear();

            // As in the top-down builder, a border shifts the first line one spacing in from the
            // left edge, and the right edge itself never gets a line.
            double startX = _data.HasBorder ? rBox.Left + lineSpacing : rBox.Left;
            double endX = rBox.Right;

            for (double x = startX; x < endX; x += lineSpacing) {
                xPositions.Add(x);
            }
        }

        private void BuildVerticalLinesFromRight(RectangleF rBox, List<double> xPositions) {
            double lineSpacing = _data.VerticalLineSpacing;
            xPositions.Clear();

            // Counts leftward from the right edge; the left edge gets a line only when reached
            // exactly, and positions end up in descending order.
            double startX = _data.HasBorder ? rBox.Right - lineSpacing : rBox.Right;
            double endX = rBox.Left;

            while (startX >= endX) {
                xPositions.Add(startX);
                startX -= lineSpacing;
            }
        }

        private void BuildVerticalLinesFromCenterCrossing(RectangleF rBox, List<double> xPositions) {
            double lineSpacing = _data.VerticalLineSpacing;
            xPositions.Clear();

            // Vertical counterpart of the horizontal crossing builder: one line on the centre,
            // ascending order, with the centre not repeated by the second loop.
            double centerX = rBox.Left + rBox.Width / 2;
            double startX = rBox.Left;

            for (double x = centerX; x >= startX; x -= lineSpacing) {
                xPositions.Add(x);
            }

            xPositions.Reverse();

            double endX = rBox.Right;

            for (double x = centerX + lineSpacing; x < endX; x += lineSpacing) {
                xPositions.Add(x);
            }
        }

        private void BuildVerticalLinesFromCenter(RectangleF rBox, List<double> xPositions) {
            double lineSpacing = _data.VerticalLineSpacing;
            xPositions.Clear();

            // Vertical counterpart of the horizontal centre builder: the two middle lines sit half
            // a spacing either side of the centre.
            double centerX = rBox.Left + rBox.Width / 2;
            double startX = rBox.Left;

            for (double x = centerX - lineSpacing / 2; x >= startX; x -= lineSpacing) {
                xPositions.Add(x);
            }

            xPositions.Reverse();

            double endX = rBox.Right;

            for (double x = centerX + lineSpacing / 2; x < endX; x += lineSpacing) {
                xPositions.Add(x);
            }
        }
        #endregion
    }
}
