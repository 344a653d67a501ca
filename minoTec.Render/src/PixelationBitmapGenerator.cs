/*
 * Builds a pixelated overlay bitmap for a shape from the pixels a picture box currently shows. The
 * shape's body box, or its rotated extent, is rounded to whole pixels and grown to a multiple of
 * the cell size. That region is read and split into square cells, and each cell touching the shape
 * is filled with its average source color. Other cells stay fully transparent, so the returned
 * 32-bit ARGB bitmap shows the effect only where the shape is.
 */
using minoTec.Interface; 
using minoTec.Utility; 
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;


namespace minoTec.Render
{
    internal class PixelationBitmapGenerator
    {
        private const int ShapeTypeOval = 73;
        private const int ShapeTypePolygon = 74;

        /// <summary>
        /// Returns null instead of throwing when an input is missing, the cell size is 1 or less,
        /// or the region is empty. It also returns null when the picture box returns a pixel array
        /// whose length is not width times height.
        /// </summary>
        public static Bitmap GenerateBitmapForShape(IPicBox picBox, IShape shape, int cellSize)
        {
            if (picBox == null || shape == null || cellSize <= 1)
            {
                return null;
            }

            Rectangle clientRect = CalcSourceBitmapRegion(shape,cellSize);
            int srcW = clientRect.Width;
            int srcH = clientRect.Height;
            if (srcW <= 0 || srcH <= 0)
            {
                return null; // a bitmap cannot be created with a zero or negative width/height
            }

            int count = srcW * srcH;
            Color[] crsSrc = picBox.GetPixels(clientRect);
            if (crsSrc == null || crsSrc.Length != count)
            {
                return null;
            }

            Color[] crsDst = new Color[count];
            InitColorBlock(crsDst);


            RectangleF rectBoundry = UtilShape.CalcRectangleExtent(shape.BodyBox, shape.Rotation);

            int right = clientRect.Right;
            int bottom = clientRect.Bottom;
            // The region size is a multiple of cellSize, so every cell lies entirely inside the
            // pixel arrays. For example, a 10 by 7 region with cellSize 4 becomes 12 by 8, giving
            // 3 by 2 cells.
            for (int yOld = clientRect.Y; yOld < bottom; yOld += cellSize)
            {
                // The loop variables are picture-box coordinates used for hit testing. yTop and
                // xLeft are offsets into the arrays, which start at the region's top-left corner.
                int yTop = yOld - clientRect.Y;
                for (int xOld = clientRect.X; xOld < right; xOld += cellSize)
                {
                    if (IntersectWithShape(shape, xOld, yOld, cellSize))
                    {
                        int xLeft = xOld - clientRect.X;
                        Color cr = CalcPixelationColorForBlock(crsSrc, srcW, xLeft, yTop, cellSize);
                        SetBlockColor(crsDst, srcW, xLeft, yTop, cellSize, cr);
                    }
                }
            }

            Bitmap bmp = new Bitmap(srcW, srcH, PixelFormat.Format32bppArgb);
            UtilBitmap.SetBitmap32Pixels(bmp, crsDst);  

            return bmp;
        }

        /// <summary>
        /// Sets every entry to transparent black (alpha 0), which is what cells not touching the
        /// shape show in the output.
        /// </summary>
        private static void InitColorBlock(Color[] vCrs)
        {
            Color cr = Color.FromArgb(0, 0, 0, 0);
            int count = (vCrs != null) ? vCrs.Length : 0;
            for (int i = 0; i < count; i++)
            {
                vCrs[i] = cr;
            }
        }

        private static Rectangle CalcSourceBitmapRegion(IShape shape, int cellSize)
        {
            RectangleF rc = (!shape.InRotation) ? shape.BodyBox : UtilShape.CalcRectangleExtent(shape.BodyBox, shape.Rotation);
            Rectangle rectSrc = Rectangle.Round(rc);
            // Integer ceiling to the next multiple of cellSize. The origin is not moved, so the
            // region only grows to the right and downward.
            rectSrc.Width = ((rectSrc.Width + cellSize - 1) / cellSize) * cellSize;
            rectSrc.Height = ((rectSrc.Height + cellSize - 1) / cellSize) * cellSize;  
            return rectSrc;
        }
        /// <summary>
        /// Copies the blockSize by blockSize pixels whose top-left is (left, top) from a row-major
        /// array of the given width, then averages them.
        /// </summary>
        private static Color CalcPixelationColorForBlock(Color[] vPixels, int width, int left, int top, int blockSize)
        {
            int right = left + blockSize;
            int bottom = top + blockSize;
            int index = 0;
            Color[] crs = new Color[blockSize * blockSize];
            for (int y = top; y < bottom; y++)
            {
                for (int x = left; x < right; x++)
                {
                    crs[index++] = vPixels[y * width + x];
                }
            }

             return UtilData.CalcAverageColor(crs);  
        }

        private static void SetBlockColor(Color[] vPixels, int width, int left, int top, int blockSize, Color cr)
        {
            int right = left + blockSize;
            int bottom = top + blockSize;
            for (int y = top; y < bottom; y++)
            {
                for (int x = left; x < right; x++)
                {
                    vPixels[y * width + x] = cr;
                }
            }
        }

        /// <summary>
        /// Fallback test for other shape types: a cell counts when it overlaps the body box, using
        /// the shape's rotation when InRotation is set.
        /// </summary>
        private static bool IntersectWithBodyBox(IShape shape, int x, int y, int size)
        {
            RectangleF rectSrc = shape.BodyBox;
            RectangleF rectDst = new RectangleF(x, y, size, size); 

            if (shape.InRotation)
            {
                return RectIntersectTester.IntersectWithRect(rectDst, rectSrc, shape.Rotation);
            }
            else
            {
                return rectDst.IntersectsWith(rectSrc);
            }
        }
        private static bool IntersectWithOval(IShape shape, int x, int y, int size)
        {
            RectangleF rectSrc = shape.BodyBox;
            RectangleF rectDst = new RectangleF(x, y, size, size);


            if (shape.InRotation)
            {
                return RectIntersectTester.IntersectWithEllipse(rectDst, rectSrc, shape.Rotation);
            }
            else
            {
                return RectIntersectTester.IntersectWithEllipse(rectDst, rectSrc); 

            }

        }
        private static bool IntersectWithPolygon(IShape shape, int x, int y, int size)
        {
            RectangleF rectDst = new RectangleF(x, y, size, size);           

            // The polygon's points are cloned before testing. The rotated test also passes the
            // shape's center along with its rotation.
            ShapePolygon shapePolygon = shape as ShapePolygon;
            PointF ptCenter = shape.Center;
            List<PointF> points = UtilData.ClonePoints(shapePolygon.GetData());
            if (shape.InRotation)
            {                
                return RectIntersectTester.IntersectWithPolygon(rectDst, points, ptCenter, shape.Rotation);
                 
            }
            else
            {
                return RectIntersectTester.IntersectWithPolygon(rectDst, points);                
            }
 
        }
        /// <summary>
        /// Picks the hit test by shape.Type. The polygon and oval type values get their own
        /// geometry tests, and every other type uses the body box.
        /// </summary>
        private static bool IntersectWithShape(IShape shape, int x, int y, int size)
        {
            bool bolRet = false;
            switch (shape.Type)
            {
                case ShapeTypePolygon:
                    bolRet = IntersectWithPolygon(shape, x, y, size);
                    break;
                case ShapeTypeOval:
                    bolRet = IntersectWithOval(shape, x, y, size);
                    break; 
                default:
                    bolRet = IntersectWithBodyBox(shape, x, y, size);
                    break; 
            }
            return bolRet;
        }
    }
}
