/*
 * Marks a region of a bitmap whose pixels are multiply-blended with a highlight colour, optionally
 * with inverted colours, rather than drawing anything itself; all four draw overrides are empty.
 * The rectangle is kept on whole pixels: Extent, both SetData overloads and TranslateShape round
 * it, and InterestedRegion reports it as an integer Rectangle. ModifyImageRegion applies the blend
 * either to the bitmap's current pixels or to a caller-supplied array of original pixels.
 */
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeRectangularHighlighter : ShapeRectangle, IImageRegionModifier
    {
        private HighlightSettings _data;
        public override RectangleF Extent
        {
            get
            {
                return _rect;
            }
            set
            {
                // Rectangle.Round rounds X, Y, width and height independently to the nearest
                // integer.
                _rect = Rectangle.Round(value);
                UpdateDataWithNewSize();
                UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }
        public HighlightSettings HighlightSettings 
        { 
            get
            {
                return _data;
            }
            set
            {
                // Replaces the whole settings object; Clone instead copies values into the new
                // instance's own object through CopyFrom.
                _data = value;
            }
        }

        public Rectangle InterestedRegion
        {
            get
            {
                return Rectangle.Round(this._rect);
            }
        }
        public ShapeRectangularHighlighter()
            : base()
        {
            _data = new HighlightSettings();
            _type = (int)ShapeType.RectangularHighlighter;
        }

        #region draw method

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            //do just nothing
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            //do just nothing
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            //do nothing
        }

        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            //do nothing
        }
        #endregion

        #region IShape methods
        public override object Clone()
        {
            ShapeRectangularHighlighter highlighter = new ShapeRectangularHighlighter();
            // SetData rounds the rectangle and rebuilds effect resources before the highlight
            // values and common data are copied.
            highlighter.SetData(_rect);
            highlighter.HighlightSettings.CopyFrom(this.HighlightSettings);
            highlighter.CopyCommonDataFrom(this);
            return highlighter;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeRectangularHighlighter highlighter = new ShapeRectangularHighlighter();
            highlighter.SetData(_rect);
            highlighter.HighlightSettings.CopyFrom(this.HighlightSettings);
            highlighter.CopyCommonDataWithoutEffectFrom(this);
            return highlighter;
        }
        #endregion

        #region override IRectangleShape methods
        /// <summary>
        /// set rect data
        /// </summary>
        /// <param name="r">new rect</param>
        public override void SetData(RectangleF r)
        {
            // The rounded Rectangle converts implicitly to RectangleF for the base, which then
            // runs the hook and rebuilds effect resources.
            base.SetData(Rectangle.Round(r));
        }

        public override void SetData(float left, float top, float right, float bottom)
        {
            UtilGraphic.UpdateRectangle(ref _rect, left, top, right, bottom, true);
            // Rounding happens after the edge update, so the hook and the effect rebuild see
            // whole-pixel values.
            _rect = Rectangle.Round(_rect);
            UpdateDataWithNewSize();
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        #endregion

        /// <summary>
        /// interface function - IMovable
        /// </summary>
        /// <param name="xDelta">delta x</param>
        /// <param name="yDelta">delta y</param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Adds 0.5 and truncates to round half up. Example: X of 10.2 moved by 3.4 gives 14.1,
            // which becomes 14.
            _rect.X = (float)((int)(_rect.X + xDelta + 0.5));
            _rect.Y = (float)((int)(_rect.Y + yDelta + 0.5));
        }

        public void ModifyImageRegion(Bitmap bmp)
        {
            // Only 32-bit ARGB bitmaps are handled; null and other pixel formats are ignored.
            if (bmp == null || bmp.PixelFormat != PixelFormat.Format32bppArgb)
            {
                return;
            }
            Rectangle roundRect = Rectangle.Round(_rect);
            Rectangle imgRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Clipping to the bitmap bounds keeps pixel access inside the image. Example: a 20 by
            // 20 rectangle at -5,-5 on a 10 by 10 bitmap becomes 0,0,10,10. A rectangle lying
            // wholly outside ends up with zero size and is skipped.
            roundRect.Intersect(imgRect);
            if (roundRect.Width > 0 && roundRect.Height > 0)
            {
                Color highlightColor = SimpleColor.ToDotNetColor(_data.HighlightColor);
                // Reads the bitmap's current pixels, so changes from earlier calls feed into this
                // blend before the result is written back.
                byte[] pixels = UtilBitmap.GetBitmapPixelsArray(bmp, roundRect);
                UtilBlendImage.MultiplyBlend(pixels, highlightColor, _data.InvertColors);
                UtilBitmap.SetBitmapPixels(bmp, roundRect, pixels);
            }
        }

        public void ModifyImageRegion(Bitmap bmp, byte[] originalPixels)
        {
            if (bmp == null || bmp.PixelFormat != PixelFormat.Format32bppArgb
                || originalPixels == null)
            {
                return;
            }

            Rectangle roundRect = Rectangle.Round(_rect);
            Rectangle imgRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            roundRect.Intersect(imgRect);
            if (roundRect.Width > 0 && roundRect.Height > 0)
            {
                // Blends a clone, so the caller's array stays untouched and each call starts from
                // the same source. The result is written over the clipped region as is, so the
                // array is taken to correspond to that region.
                byte[] outputpixels = (byte[])originalPixels.Clone();
                Color highlightColor = SimpleColor.ToDotNetColor(_data.HighlightColor);
                UtilBlendImage.MultiplyBlend(outputpixels, highlightColor, _data.InvertColors);
                UtilBitmap.SetBitmapPixels(bmp, roundRect, outputpixels);
            }
        }
    }
}
