/*
 * Converts points, point lists, distances, rectangles and margins from image space to view space
 * through an IImageSpaceConverter, and converts single points back from view to image. When the
 * converter is null, every method leaves the values unchanged, or copies them unchanged.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    public class CoordHelper
    {
        /// <summary>
        /// The point is a struct passed by ref, so the caller's own variable receives the view
        /// coordinates.
        /// </summary>
        public static void ConvertPoint2ViewCoord(IImageSpaceConverter imageSpaceConverter, ref PointF pt)
        {
            float xView = 0.0f;
            float yView = 0.0f;

            if (imageSpaceConverter != null)
            {
                imageSpaceConverter.ImageToView(pt.X, pt.Y, out xView, out yView);
                pt.X = xView;
                pt.Y = yView;
            }
        }

        /// <summary>
        /// Returns a converted copy and leaves the input as it is.
        /// </summary>
        public static PointF ConvertPointFromViewToImage(
            IImageSpaceConverter imageSpaceConverter, PointF pt)
        {
            float xImage = 0.0f;
            float yImage = 0.0f;
            PointF ptConverted = pt;

            if (imageSpaceConverter != null)
            {
                imageSpaceConverter.ViewToImage(pt.X, pt.Y, out xImage, out yImage);
                ptConverted.X = xImage;
                ptConverted.Y = yImage;
            }

            return ptConverted;
        }

        /// <summary>
        /// Converts the array in place; a null array is treated as empty.
        /// </summary>
        public static void ConvertPoints2ViewCoord(IImageSpaceConverter imageSpaceConverter, PointF[] points)
        {
            float xView = 0.0f;
            float yView = 0.0f;
            int nCount = points != null ? points.Length : 0;

            if (imageSpaceConverter != null)
            {
                for (int i = 0; i < nCount; ++i)
                {
                    imageSpaceConverter.ImageToView(points[i].X, points[i].Y, out xView, out yView);
                    points[i].X = xView;
                    points[i].Y = yView;
                }
            }
        }

        /// <summary>
        /// vPointsOut is always a new list. It is empty for null input, and the points are copied
        /// unchanged when there is no converter.
        /// </summary>
        public static void ConvertPoints2ViewCoord(IImageSpaceConverter imageSpaceConverter, 
            List<PointF> vPointsIn, out List<PointF> vPointsOut)
        {
            float x = 0.0f;
            float y = 0.0f;

            vPointsOut = new List<PointF>();

            int nCount = vPointsIn?.Count??0;
            vPointsOut.Capacity = nCount;

            if (imageSpaceConverter == null)
            {
                for (int j = 0; j < nCount; ++j)
                {
                    vPointsOut.Add(vPointsIn[j]);
                }

                return;
            }

            for (int i = 0; i < nCount; ++i)
            {
                imageSpaceConverter.ImageToView(vPointsIn[i].X, vPointsIn[i].Y, out x, out y);
                vPointsOut.Add(new PointF(x, y));
            }
        }

        /// <summary>
        /// Maps 0 and distance along X and takes the difference, so any offset cancels and only the
        /// X scale applies. Example: a converter mapping x to 2x + 10 sends 0 to 10 and 5 to 20,
        /// giving 10.
        /// </summary>
        public static float ConvertDistance2ViewCoord(IImageSpaceConverter imageSpaceConverter,
            float distance)
        {
            float x0 = 0.0f;
            float y0 = 0.0f;
            float x1 = 0.0f;
            float y1 = 0.0f;

            float result = distance;

            if (imageSpaceConverter != null)
            {
                imageSpaceConverter.ImageToView(0.0f, 0.0f, out x0, out y0);
                imageSpaceConverter.ImageToView(distance, 0, out x1, out y1);
                result = x1 - x0;
            }

            return result;
        }

        /// <summary>
        /// Converts the two corners rather than scaling width and height, so both offset and scale
        /// are applied. Width and height are taken from the differences between the converted
        /// corners.
        /// </summary>
        public static void ConvertRectangle2ViewCoord(IImageSpaceConverter imageSpaceConverter,
            ref RectangleF rect)
        {
            float left = 0.0f;
            float top = 0.0f;
            float right = 0.0f;
            float bottom = 0.0f;

            if (imageSpaceConverter != null)
            {
                imageSpaceConverter.ImageToView(rect.Left, rect.Top, out left, out top);
                imageSpaceConverter.ImageToView(rect.Right, rect.Bottom, out right, out bottom);
                rect.X = left;
                rect.Y = top;
                rect.Width = right - left;
                rect.Height = bottom - top;
            }
        }

        /// <summary>
        /// All four sides, Top and Bottom included, use the X scale from ConvertDistance2ViewCoord.
        /// </summary>
        public static void ConvertMargin2ViewCoord(IImageSpaceConverter imageSpaceConverter,
            ref Margin margin)
        {
            if (imageSpaceConverter != null)
            {
                margin.Left = ConvertDistance2ViewCoord(imageSpaceConverter, margin.Left);
                margin.Top = ConvertDistance2ViewCoord(imageSpaceConverter, margin.Top);
                margin.Right = ConvertDistance2ViewCoord(imageSpaceConverter, margin.Right);             
                margin.Bottom = ConvertDistance2ViewCoord(imageSpaceConverter, margin.Bottom);
            }
        }
    }
}
