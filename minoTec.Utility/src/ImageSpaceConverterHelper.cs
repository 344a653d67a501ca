/*
 * Converts rectangles, points, sizes and distances between image coordinates and view coordinates
 * through an IImageSpaceConverter, and tests rectangles against the canvas or the view. The
 * methods keep no state of their own and take the converter as a parameter; the one shared
 * instance is DefaultImageSpaceConverter. Rectangles are mapped in one of two ways: by converting
 * two corners, or by converting the top-left corner and scaling width and height with
 * DistanceImageToView.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    public static class ImageSpaceConverterHelper
    {
        /// <summary>
        /// Created once when the class is first used and returned to every caller, so changes made
        /// to it are seen by all of them.
        /// </summary>
        private static ImageSpaceConverter _defaultImageSpaceConverter = new ImageSpaceConverter();

        public static ImageSpaceConverter DefaultImageSpaceConverter
        {
            get { return _defaultImageSpaceConverter; }
        }

        public static RectangleF GetCanvasRegion(IImageSpaceConverter imageSpaceConverter)
        {
            int iX, iY, iWidth, iHeight;
            // The canvas comes back as integers and is widened to float, so no precision is lost.
            imageSpaceConverter.GetCanvas(out iX, out iY, out iWidth, out iHeight);

            return new RectangleF(iX, iY, iWidth, iHeight);
        }

        public static RectangleF GetCanvasRegionInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF rf = GetCanvasRegion(imageSpaceConverter);
            float x1f, y1f, x2f, y2f;
            // Both corners are mapped and the size is their difference. For example, a canvas of
            // (0,0,100,50) under a mapping that doubles and shifts by 10 gives corners (10,10) and
            // (210,110), so the width is 200 and the height is 100.
            imageSpaceConverter.ImageToView(rf.X, rf.Y, out x1f, out y1f);
            imageSpaceConverter.ImageToView(rf.Right, rf.Bottom, out x2f, out y2f);

            return new RectangleF(x1f, y1f, x2f - x1f, y2f - y1f);
        }

        public static bool IsRectangleInCanvas(IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            RectangleF rfCanvas = GetCanvasRegion(imageSpaceConverter);

            // IntersectsWith is true on any overlap, not only on full containment. Rectangles that
            // only share an edge, or that have zero width or height, give false.
            return r.IntersectsWith(rfCanvas);
        }

        public static bool IsRectangleInView(IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // The view rectangle starts at the origin, so r is first mapped into view coordinates
            // before the overlap test.
            RectangleF rfView = new RectangleF(0, 0, imageSpaceConverter.ViewWidth, imageSpaceConverter.ViewHeight);
            RectangleF rf = ImageToView(imageSpaceConverter, r);

            return rfView.IntersectsWith(rf);
        }

        public static RectangleF ImageToView(IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            RectangleF rf = new RectangleF();

            float xf = 0;
            float yf = 0;
            float xf1 = 0;
            float yf1 = 0;
            // Only the top-left corner is mapped as a point. The size comes from
            // DistanceImageToView below, so the result keeps the scaled extent of r.
            imageSpaceConverter.ImageToView(r.Left, r.Top, out xf, out yf);
            rf.X = xf;
            rf.Y = yf;
            imageSpaceConverter.ImageToView(r.Right, r.Bottom, out xf1, out yf1);
            rf.Width =  (float)imageSpaceConverter.DistanceImageToView(r.Width);
            rf.Height =  (float)imageSpaceConverter.DistanceImageToView(r.Height);

            return rf;
        }

        public static PointF ImageToView(IImageSpaceConverter imageSpaceConverter, PointF pt)
        {
            float xf;
            float yf;
            imageSpaceConverter.ImageToView(pt.X, pt.Y, out xf, out yf);

            return new PointF(xf, yf);
        }

        public static SizeF ImageToView(IImageSpaceConverter imageSpaceConverter, SizeF sz)
        {
            double dWidth = sz.Width;
            double dHeight = sz.Height;
                
            // Width and height are scaled as distances, with no origin offset, since a size has no
            // position.
            dWidth =  imageSpaceConverter.DistanceImageToView(dWidth);
            dHeight = imageSpaceConverter.DistanceImageToView(dHeight);

            return new SizeF((float)dWidth, (float)dHeight);          
        }

        public static PointF ConvertPointFromViewToImage(IImageSpaceConverter imageSpaceConverter, PointF pt)
        {
            float xf = pt.X;
            float yf = pt.Y;
            // Without a converter the point is returned as given.
            if(imageSpaceConverter!=null)
            {
                imageSpaceConverter.ViewToImage(pt.X, pt.Y, out xf, out yf);
            }

            return new PointF(xf, yf);
        }

        public static void ConvertPointsFromViewToImage(IImageSpaceConverter imageSpaceConverter, System.Collections.Generic.List<PointF> pts)
        {
            // Points are replaced in place in the list. A null converter or a null list leaves it
            // untouched.
            if (imageSpaceConverter != null && pts != null)
            {
                int iCount = pts.Count;
                for(int i=0; i<iCount; i++)
                {
                    pts[i] = ConvertPointFromViewToImage(imageSpaceConverter, pts[i]);
                }
            }
        }

        public static double ConvertDistanceFromImageToView(IImageSpaceConverter imageSpaceConverter, double distance)
        {
            if (imageSpaceConverter != null)
            {
                // Scales by ZoomFactor directly, so 10 at zoom 1.5 becomes 15. With a null
                // converter the distance is returned unchanged.
                distance *= imageSpaceConverter.ZoomFactor;
            }
            return distance;
        }
    }
}
