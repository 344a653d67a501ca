/*
 * Applies a highlight colour to a polygonal area of a 32-bit ARGB bitmap by multiply-blending that
 * area with a solid fill of the polygon. The overridden point setters and point movers round
 * coordinates to whole pixels, which keeps the polygon aligned with the bitmap grid.
 * ModifyImageRegion clips the body box to the bitmap and takes those pixels, either from the
 * bitmap or from a copy of a supplied array. It then asks ConstructBlendPixels for an opaque fill
 * over the same clipped rectangle, blends the two, and writes the result back. All four drawing
 * overrides are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapePolygonHighlighter : ShapePolygon, IImageRegionModifier
    {
        /// <summary>
        /// Holds the highlight colour and the inversion flag that ModifyImageRegion and
        /// ConstructBlendPixels read.
        /// </summary>
        private HighlightSettings _data;

        public override List<PointF> Points
        {
            get => _pts;
            set
            {
                // The list is created before the null check, so a null value still leaves an empty
                // list rather than a null one.
                CheckInternalPoints();

                if (value == null)
                {
                    return;
                }

                // Points are copied into the existing list rather than stored by reference, and
                // each one is rounded; for example, (10.6, 4.2) becomes (11, 4).
                _pts.Clear();
                foreach (PointF pt in value)
                {
                    _pts.Add(Point.Round(pt));
                }
            }
        }

        public HighlightSettings HighlightSettings { get => _data; set => _data = value; }

        /// <summary>
        /// Uses the same rounding of the body box as ModifyImageRegion, so callers see the region
        /// that will change.
        /// </summary>
        public Rectangle InterestedRegion { get { return Rectangle.Round(this.BodyBox); } }

        public ShapePolygonHighlighter()
        {
            _data = new HighlightSettings();
            _type = (int)ShapeType.PolygonHighlighter;
        }
        
        /// <summary>
        /// Left empty because the highlight is written into bitmap pixels by ModifyImageRegion; the
        /// three overrides below are empty as well.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter converter)
        {
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
        }

        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
        }

        public override object Clone()
        {
            ShapePolygonHighlighter clone = new ShapePolygonHighlighter();
            // SetData copies and rounds the points, so the clone does not share the source's list.
            clone.SetData(_pts);
            clone.HighlightSettings.CopyFrom(this.HighlightSettings);

            clone.CopyCommonDataFrom(this);
            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapePolygonHighlighter clone = new ShapePolygonHighlighter();
            clone.SetData(_pts);
            clone.HighlightSettings.CopyFrom(this.HighlightSettings);
            clone.CopyCommonDataWithoutEffectFrom(this);
            return clone;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            base.TranslateShape(xDelta, yDelta);
            // The base translation can leave fractional coordinates; for example, 12 moved by 0.4
            // gives 12.4, which is rounded back to 12 here.
            this.InvalidatePoints();
        }

        public override void SetData(List<PointF> pts)
        {
            CheckInternalPoints();

            if (pts == null)
            {
                return;
            }

            _pts.Clear();
            foreach (PointF pt in pts)
            {
                _pts.Add(Point.Round(pt));
            }
        }

        public override void AddPoint(PointF pt)
        {
            CheckInternalPoints();
            _pts.Add(Point.Round(pt));
        }

        public override bool MovePointTo(int index, float x, float y)
        {
            bool ret = false;

            // An out-of-range index returns false and leaves the points unchanged.
            if (index >= 0 && index < this.PointCount)
            {
                PointF pt = _pts[index];
                pt.X = x;
                pt.Y = y;

                // The new position is rounded in the same way as every other stored point.
                _pts[index] = Point.Round(pt);

                ret = true;
            }

            return ret;
        }

        public override void SetNewExtent(RectangleF r)
        {
            UtilGraphic.FitPointsInNewExtents(_pts, r);
            this.InvalidatePoints();
        }

        public void ModifyImageRegion(Bitmap bmp)
        {
            // Null bitmaps and pixel formats other than 32-bit ARGB are left untouched.
            if (bmp == null || bmp.PixelFormat != PixelFormat.Format32bppArgb)
            {
                return;
            }

            Rectangle roi = Rectangle.Round(this.BodyBox);
            Rectangle bmpRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Clipping matters when the polygon lies partly outside the bitmap. For example, a
            // body box from x = -20 to 80 on a bitmap 50 pixels wide becomes x 0 to 50.
            roi.Intersect(bmpRect);

            // An empty intersection means the polygon is entirely off the bitmap, so nothing
            // changes.
            if (roi.Width > 0 && roi.Height > 0)
            {
                // get pixels of destination image portion
                byte[] srcData = UtilBitmap.GetBitmapPixelsArray(bmp, roi);
                // get pixels of constructed blend image
                byte[] blendImageData = ConstructBlendPixels(bmp.Width, bmp.Height);
                // then modify destination image
                UtilBlendImage.MultiplyBlend(srcData, blendImageData, _data.InvertColors);

                // update modified pixels to destination image
                UtilBitmap.SetBitmapPixels(bmp, roi, srcData);
            }
        }

        public void ModifyImageRegion(Bitmap bmp, byte[] originalPixels)
        {
            // Lets callers blend against a saved copy of the original pixels, so repeated calls do
            // not compound on pixels that are already highlighted. The result is written to the
            // clipped region, so the array is expected to hold that region's pixels.
            if (bmp == null || bmp.PixelFormat != PixelFormat.Format32bppArgb || originalPixels == null)
            {
                return;
            }

            Rectangle roi = Rectangle.Round(this.BodyBox);
            Rectangle bmpRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            roi.Intersect(bmpRect);

            if (roi.Width > 0 && roi.Height > 0)
            {
                // The array is cloned because the blend writes into it. This leaves the caller's
                // saved pixels unchanged for the next call.
                byte[] srcData = (byte[])(originalPixels.Clone());

                // get pixels of constructed blend image
                byte[] blendImageData = ConstructBlendPixels(bmp.Width, bmp.Height);
                // then modify destination image
                UtilBlendImage.MultiplyBlend(srcData, blendImageData, _data.InvertColors);

                // update modified pixels to destination image
                UtilBitmap.SetBitmapPixels(bmp, roi, srcData);
            }
        }

        private void InvalidatePoints()
        {
            if (_pts != null)
            {
                // Re-rounds each stored point after an operation that may have produced fractional
                // coordinates.
                int count = _pts.Count;
                for (int i = 0; i < count; i++)
                {
                    _pts[i] = Point.Round(_pts[i]);
                }
            }
        }

        private byte[] ConstructBlendPixels(int containWidth, int containerHeight)
        {
            // Computes the same clipped rectangle as ModifyImageRegion, so the returned array
            // covers exactly the pixels being blended.
            Rectangle roi = Rectangle.Round(this.BodyBox);
            Rectangle bmpRect = roi;
            bmpRect.Intersect(new Rectangle(0, 0, containWidth, containerHeight));

            // The size comes from the clipped rectangle, which both callers have already checked
            // is non-empty; Bitmap needs a positive width and height.
            using (Bitmap tempBmp = new Bitmap(bmpRect.Width, bmpRect.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(tempBmp))
                {
                    // hmm...I think low quality is not important.
                    UtilDrawing.SetLowestQualityForGraphics(g);
                    // Pixels outside the polygon stay fully transparent, and only the filled
                    // interior carries the highlight colour.
                    g.Clear(Color.Transparent);
                    // get vertices relative to top-left
                    List<Point> vertices = new List<Point>();
                    // The offsets are the clipped top-left, so vertices off the bitmap keep
                    // out-of-range coordinates and the fill is cut at the edge. For example, a
                    // vertex at x = -20 with offset 0 stays at -20.
                    int offsetX = bmpRect.X;
                    int offsetY = bmpRect.Y;
                    foreach (PointF pt in _pts)
                    {
                        // Adding 0.5 before flooring rounds to the nearest pixel; vertices are
                        // placed relative to the clipped top-left corner.
                        int x = (int)Math.Floor(pt.X - offsetX + 0.5);
                        int y = (int)Math.Floor(pt.Y - offsetY + 0.5);
                        vertices.Add(new Point(x, y));
                    }

                    // Alpha is forced to 255 whatever the stored colour carries, so every pixel
                    // inside the polygon is fully opaque.
                    Color hlColor = Color.FromArgb(255, SimpleColor.ToDotNetColor(_data.HighlightColor));
                    UtilDrawing.FillPolygon(g, vertices.ToArray(), hlColor);
                    return UtilBitmap.GetBitmapPixelsArray(tempBmp);
                }//end using g
            }
        }

        private void CheckInternalPoints()
        {
            // Creates the list on demand, so the setters and AddPoint also work on a shape whose
            // list is null.
            if (_pts == null)
            {
                _pts = new List<PointF>();
            }
        }
    }//end of class
}
