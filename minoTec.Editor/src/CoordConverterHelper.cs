/*
 * Static helpers that convert rectangles, single points, lists of points and distances between
 * image, view and canvas coordinates by calling an IImageSpaceConverter. Image-to-view and
 * image-to-canvas rectangles are converted by mapping both corners and taking the difference.
 * View-to-image and view-to-canvas rectangles map only the top-left corner and scale width and
 * height as distances.
 */
using minoTec.Interface;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Editor
{
    public class CoordConverterHelper
    {
        /// <summary>
        /// Both corners are converted separately, so the size follows whatever scale and shift the
        /// converter applies, and the result is not measured in image units.
        /// </summary>
        public static RectangleF Image2View(IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            RectangleF viewRect = new RectangleF();
            float left = 0, top = 0;
            float right = 0, bottom = 0;

            imageSpaceConverter.ImageToView(r.Left, r.Top, out left, out top);
            viewRect.X = left;
            viewRect.Y = top;

            imageSpaceConverter.ImageToView(r.Right, r.Bottom, out right, out bottom);
            viewRect.Width = right - left;
            viewRect.Height = bottom - top;

            return viewRect;
        }
        /// <summary>
        /// convert image coordinate rect to picDoc canvas coordinate rect
        /// </summary>
        /// <param name="imageSpaceConverter"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static RectangleF Image2Canvas(IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            RectangleF viewRect = new RectangleF();
            float left = 0, top = 0;
            float right = 0, bottom = 0;

            imageSpaceConverter.ImageToCanvas(r.Left, r.Top, out left, out top);
            viewRect.X = left;
            viewRect.Y = top;

            imageSpaceConverter.ImageToCanvas(r.Right, r.Bottom, out right, out bottom);
            viewRect.Width = right - left;
            viewRect.Height = bottom - top;

            return viewRect;
        }
        public static List<PointF> Image2View(IImageSpaceConverter imageSpaceConverter, List<PointF> vPoints)
        {
            List<PointF> vViewPoints = new List<PointF>();
            // A null input gives null, not an empty list. The capacity is set ahead so adding the
            // points never grows the list.
            if (vPoints == null)
                return null;

            vViewPoints.Capacity = vPoints.Count;
            foreach (PointF pt in vPoints)
            {
                float x, y;
                imageSpaceConverter.ImageToView(pt.X, pt.Y, out x, out y);
                vViewPoints.Add(new PointF(x, y));
            }

            return vViewPoints;
        }

        public static PointF Image2View(IImageSpaceConverter imageSpaceConverter, PointF pt)
        {
            float x, y;
            imageSpaceConverter.ImageToView(pt.X, pt.Y, out x, out y);
            return new PointF(x, y);
        }
        public static PointF View2Image(IImageSpaceConverter imageSpaceConverter, PointF pt)
        {
            float x, y;
            imageSpaceConverter.ViewToImage(pt.X, pt.Y, out x, out y);
            return new PointF(x, y);
        }

        public static RectangleF View2Image(IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            RectangleF imageRect = new RectangleF();
            float left = 0, top = 0;

            imageSpaceConverter.ViewToImage(r.Left, r.Top, out left, out top);
            imageRect.X = left;
            imageRect.Y = top;

            // The size is converted as a distance rather than from the bottom-right corner, so
            // only the scale affects it and not the shift.
            imageRect.Width = (float)imageSpaceConverter.DistanceViewToImage(r.Width);
            imageRect.Height = (float)imageSpaceConverter.DistanceViewToImage(r.Height);

            return imageRect;
        }

        public static RectangleF View2Canvas(IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            RectangleF canvasRect = new RectangleF();
            float left = 0, top = 0;

            // The origin goes through ViewToCanvas, while width and height use
            // DistanceViewToImage, the same size conversion as View2Image.
            imageSpaceConverter.ViewToCanvas(r.Left, r.Top, out left, out top);
            canvasRect.X = left;
            canvasRect.Y = top;

            canvasRect.Width = (float)imageSpaceConverter.DistanceViewToImage(r.Width);
            canvasRect.Height = (float)imageSpaceConverter.DistanceViewToImage(r.Height);

            return canvasRect;
        }

        /// <summary>
        /// Convert one view-space distance to image-space distance
        /// </summary>
        /// <param name="imageSpaceConverter"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        public static float DistanceView2Image(IImageSpaceConverter imageSpaceConverter, float dist)
        {
            // Converts two points on the x axis and subtracts them, so any translation cancels
            // out. Example: if view (0,0) maps to image (10,5) and view (40,0) maps to image
            // (30,5), the result is 20. The result keeps its sign and reflects only the horizontal
            // scale.
            PointF pt0 = new PointF(0, 0);
            PointF pt1 = new PointF(dist, 0);

            pt0 = CoordConverterHelper.View2Image(imageSpaceConverter, pt0);
            pt1 = CoordConverterHelper.View2Image(imageSpaceConverter, pt1);

            return (pt1.X - pt0.X);
        }
    }
}
