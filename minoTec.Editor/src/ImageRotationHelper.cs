/*
 * Static helpers for image layout. ImageRotationHelper keeps the margins between the canvas box
 * and the rotated image bounds when the rotation changes: it measures the padding at the current
 * rotation, then rebuilds a box of that padding around the image size at the new rotation.
 * ImageViewHelper scrolls the view to shapes that lie out of sight, and maps page up and down
 * together with Ctrl and Shift to scroll directions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Windows.Forms;

namespace minoTec.Editor
{
    internal class ImageRotationHelper
    {
        public static Rectangle CalcCanvasBoxAfterRotation(Size originalImageSize,
            Rectangle currentCanvasBox, double currentRotation, double newRotation)
        { 
            Padding canvasPadding = CalcCanvasBoxPadding(currentCanvasBox, originalImageSize, currentRotation);

            return DetermineCanvasBox(canvasPadding, originalImageSize, newRotation);
        }

        public static Padding CalcCanvasBoxPadding(Rectangle canvasBox, Size originalImageSize, double rotation)
        {
            // CanvasBox与图像之间的边距
            Size sizeRotated = UtilGraphic.RotateRectangle(originalImageSize, rotation);

            // The rotated image bounds are taken to start at (0,0). Example: box (-10,-20,120,140)
            // around a rotated size of 100x100 gives padding left 10, top 20, right 10, bottom 20.
            int left = -canvasBox.X;
            int top = -canvasBox.Y;
            int right = canvasBox.X + canvasBox.Width - sizeRotated.Width;
            int bottom = canvasBox.Y + canvasBox.Height - sizeRotated.Height;

            return new Padding(left, top, right, bottom);
        }

        public static Rectangle DetermineCanvasBox(Padding canvasPadding, Size originalImageSize, double rotation)
        {
            // CanvasBox与图像之间的边距
            Size sizeRotated = UtilGraphic.RotateRectangle(originalImageSize, rotation);

            // Inverse of CalcCanvasBoxPadding. With that padding and a new rotated size of
            // 140x100, the box becomes (-10,-20,160,140).
            int xPos = -canvasPadding.Left;
            int yPos = -canvasPadding.Top;
            int width = canvasPadding.Left + sizeRotated.Width + canvasPadding.Right;
            int height = canvasPadding.Top + sizeRotated.Height + canvasPadding.Bottom;

            return new Rectangle(xPos, yPos, width, height);
        }
    }

    internal class ImageViewHelper
    {
        /// <summary>
        /// 若图形范围不在视图内，则将视图移到图形所在的范围
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="shapes"></param>
        public static void ScrollShapesInView(IPicBox picBox, List<IShape> shapes)
        {
            if (picBox == null || shapes == null)
            {
                return;
            }

            IImageSpaceConverter conv = picBox.ImageSpaceConverter;

            RectangleF rctExtentImage = ShapeHelper.GetShapeExtentsInRotation(shapes);
            RectangleF rctExtentView = CoordConverterHelper.Image2View(conv, rctExtentImage);

            // The test point lies one fifth of the extent's width and height in from its top-left
            // corner, in view coordinates.
            PointF center = new PointF(rctExtentView.X + rctExtentView.Width / 5, rctExtentView.Y + rctExtentView.Height / 5);

            if (!new RectangleF(0, 0, conv.ViewWidth, conv.ViewHeight).Contains(center))
            { 
                // The new extent keeps the current zoomed size and starts at the shapes' top-left
                // in image space.
                RectangleF rectExtent = new RectangleF(rctExtentImage.X, rctExtentImage.Y, picBox.CurrentExtent.Width, picBox.CurrentExtent.Height);
                RectangleF rectExtentCanvas = ImageSpaceConverterHelper.GetCanvasRegion(conv);

                // It is then pulled back so its right and bottom do not pass the canvas region;
                // the left and top are not adjusted.
                if (rectExtent.Right > rectExtentCanvas.Right)
                {
                    rectExtent.X = rectExtentCanvas.Right - rectExtent.Width;
                }
                if (rectExtent.Bottom > rectExtentCanvas.Bottom)
                {
                    rectExtent.Y = rectExtentCanvas.Bottom - rectExtent.Height;
                }

                picBox.ZoomToExtents(rectExtent);
            }
        }

        /// <summary>
        /// 图像上滚
        /// </summary>
        /// <param name="isCtrlPressed"></param>
        /// <param name="isShiftPressed"></param>
        public static void ScrollImagePageUp(IPicBox picBox, bool isCtrlPressed, bool isShiftPressed)
        {
            if (isCtrlPressed && isShiftPressed) // 向上微滚动
            {
                picBox.MicroScrollImage(FourWayDirection.Up);
            }
            else if (isCtrlPressed) // 向上滚动
            {
                picBox.ScrollImage(FourWayDirection.Up);
            }
            else if (isShiftPressed) // 向左微滚动
            {
                picBox.MicroScrollImage(FourWayDirection.Left);
            }
            else // 无修饰-向左滚动
            {
                picBox.ScrollImage(FourWayDirection.Left);
            }
        } 

        /// <summary>
        /// 图像下滚
        /// </summary>
        /// <param name="isCtrlPressed"></param>
        /// <param name="isShiftPressed"></param>
        public static void ScrollImagePageDown(IPicBox picBox, bool isCtrlPressed, bool isShiftPressed)
        {
            if (isCtrlPressed && isShiftPressed) // 向下微滚动
            {
                picBox.MicroScrollImage(FourWayDirection.Down);
            }
            else if (isCtrlPressed) // 向下滚动
            {
                picBox.ScrollImage(FourWayDirection.Down);
            }
            else if (isShiftPressed) // 向右微滚动
            {
                picBox.MicroScrollImage(FourWayDirection.Right);
            }
            else // 无修饰-向右滚动
            {
                picBox.ScrollImage(FourWayDirection.Right);
            }
        }
    }
}
