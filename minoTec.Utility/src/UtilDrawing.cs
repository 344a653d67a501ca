/*
 * Wraps GDI+ drawing in static helpers, most of which create a pen, brush or ImageAttributes, use
 * it for one call and dispose it, so callers pass only colors, widths and rectangles. The image
 * helpers work out destination rectangles (centered, aspect-fitted, mirrored, framed). For partial
 * opacity they build an alpha ColorMatrix through ConstructAlphaColorMatrix. The text helpers get
 * their StringFormat from ConstructStringFormat, which joins IsRightToLeft with the alignment
 * mapping, and CreateStringPath reuses that format to turn text into a path for outlined drawing.
 * The class keeps no state of its own. A few helpers restore the Graphics settings they change,
 * while SetHighQualityForGraphics and SetLowestQualityForGraphics leave their settings on the
 * Graphics for later calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace minoTec.Utility
{
    /// <summary>
    /// GDI+ Drawing Helper Classes
    /// </summary>
    public class UtilDrawing
    {
        #region DrawImages

        /// <summary>
        /// Draws the image scaled into r when one is given, then adds a frame only when widthPen is
        /// positive. Because Rectangle is a struct, r is a local copy, so growing it here does not
        /// change the caller's value. Moving X and Y back one and adding one to the size puts the
        /// frame just outside the image: r = (10,10,50,30) becomes (9,9,51,31), so the frame's
        /// lines fall at x 9 and 60 and at y 9 and 40. The image itself covers pixels 10..59 and
        /// 10..39.
        /// </summary>
        public static void DrawImage(Graphics g, Image img, Color cr, float widthPen, Rectangle r)
        {
            if (img != null)
                g.DrawImage(img, r);

            if (0 < widthPen)
            {
                r.X--;
                r.Y--;
                r.Width++;
                r.Height++;
                DrawRectangleFrame(g, r, cr, widthPen);
            }
        }

        /// <summary>
        /// 自定义扩展方式绘制Image，支持Alpha透明度渲染
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="r"></param>
        /// <param name="alpha">指定渲染的透明度，范围是0-255</param>
        public static void DrawImage(Graphics g, Image img, Rectangle r, int alpha)
        {
            // Null Graphics or image ends the call silently instead of throwing.
            if (g == null || img == null)
                return ;

            //alpha的范围是0-255，而在ColorMatrix中的范围是0-1
            //当alpha为255时(alphaf=1)，Image绘制会有问题：floydstein-dither.xml这个有问题
            if (alpha < 255)
            {
                // The alpha is clamped inside ConstructAlphaColorMatrix, so a negative value
                // reaches here and becomes fully transparent. For example, 128 scales every
                // pixel's alpha by 128/255 ≈ 0.502.
                ColorMatrix cm = ConstructAlphaColorMatrix(alpha);
                using (ImageAttributes ia = new ImageAttributes())
                {
                    // ColorAdjustType.Bitmap makes the matrix apply when bitmaps are drawn with
                    // these attributes, which is the draw below.
                    ia.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    // The source rectangle spans the whole image in pixels, so the entire image is
                    // scaled into r with the alpha matrix applied. The attributes are disposed
                    // only after this draw finishes.
                    g.DrawImage(img, r, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
                }
            }
            else
                g.DrawImage(img, r);
        }

        /// <summary>
        /// 自定义扩展方式绘制Image，支持Alpha透明度渲染
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="r"></param>
        /// <param name="alpha">指定渲染的透明度，范围是0-255</param>
        public static void DrawImage(Graphics g, Image img, RectangleF r, int alpha)
        {
            // Same contract as the Rectangle overload: a null Graphics or image ends the call
            // silently, and 255 or more draws opaque.
            if (g == null || img == null)
                return;
            
            //alpha的范围是0-255，而在ColorMatrix中的范围是0-1
            //当alpha为255时(alphaf=1)，Image绘制会有问题：floydstein-dither.xml这个有问题
            if (alpha < 255)
            {
                ColorMatrix cm = ConstructAlphaColorMatrix(alpha);

                // The three points are the upper-left, upper-right and lower-left corners, and
                // GDI+ infers the fourth. This point form keeps r's fractional coordinates, which
                // the ImageAttributes overload with an integer Rectangle destination would lose.
                PointF[] destinationPoints = {
					new PointF(r.X, r.Y),
					new PointF(r.Right, r.Y),
					new PointF(r.X, r.Bottom),
				};

                // The whole image is the source, measured in pixels to match GraphicsUnit.Pixel
                // below.
                RectangleF srcRect = new RectangleF(0, 0, img.Width, img.Height);
                using (ImageAttributes ia = new ImageAttributes())
                {
                    ia.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    g.DrawImage(img, destinationPoints, srcRect, GraphicsUnit.Pixel, ia);
                }
            }
            else
                g.DrawImage(img, r);
        }

        /// <summary>
        /// Plain scaled draw with null Graphics and null image both ignored.
        /// </summary>
        public static void DrawImage(Graphics g, Image img, Rectangle r)
        {
            if (g != null && img != null)
                g.DrawImage(img, r);
        }

        /// <summary>
        /// 绘制图片的一部分。取rectangle（rSrc）指定的部分
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="rDest"></param>
        /// <param name="rSrc"></param>
        public static void DrawImage(Graphics g, Image img, Rectangle rDest, Rectangle rSrc)
        {
            // rSrc is read in image pixels and stretched to fill rDest. For example, rSrc
            // (0,0,16,16) with rDest (0,0,32,32) doubles that corner of the image.
            if (g != null && img != null)
                g.DrawImage(img, rDest, rSrc, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Degenerate source or destination rectangles, with zero or negative width or height, are
        /// skipped before any GDI+ object is made.
        /// </summary>
        public static void DrawImageF(Graphics g, Image img, RectangleF rDest, RectangleF rSrc)
        {
            if (g == null || img == null
                || rSrc.Width <= 0 || rSrc.Height <= 0
                || rDest.Width <= 0 || rDest.Height <= 0)            
                return;
            
            // Same three-corner layout used elsewhere, so fractional destination coordinates
            // survive.
            PointF[] destinationPoints = ConstructParallelogramPoints(rDest);
            using (ImageAttributes ia = new ImageAttributes())
            {
                // TileFlipXY makes samples taken past the source rectangle's edges, for example by
                // interpolation while scaling, come from mirrored copies of the image.
                ia.SetWrapMode(WrapMode.TileFlipXY);
                g.DrawImage(img, destinationPoints, rSrc, GraphicsUnit.Pixel, ia);
            }
        }

        /// <summary>
        /// 在指定的Rectangle区内绘制图象。
        /// 考虑的
        /// (1)保持图片原始长宽比
        /// (2)让图片的不可见部压缩到0 （即不绘制）
        /// </summary>
        /// <param name="r"></param>
        public static void FillImageInRegion(Graphics g, Image img, RectangleF r)
        {
            // Besides rejecting null and empty inputs, this guard keeps both ratio divisions below
            // from dividing by zero.
            if (g == null || img == null || img.Width <= 0 || img.Height <= 0
                || r.Width <= 0 || r.Height <= 0)            
                return;
                        
            // Both ratios are height over width, so a larger value means relatively taller.
            double picRatio = (double)img.Height / (double)img.Width;
            double areaRatio = (double)r.Height / (double)r.Width;
            double w, h;
            double xOffset, yOffset;

            // Taller-than-area images fill the full height and are centered horizontally.
            // Otherwise they fill the full width and are centered vertically. For example, a
            // 100x200 image (ratio 2) in a 100x100 area (ratio 1) gets h=100, w=50, x=r.X+25. A
            // 200x100 image (ratio 0.5) gets w=100, h=50, y=r.Y+25. Equal ratios take the width
            // branch with zero offsets.
            if (picRatio > areaRatio) //按图像的高度来缩放
            {
                h = r.Height;
                w = h / picRatio;
                xOffset = ((r.Width - w) / 2) + r.X;
                yOffset = r.Y;
            }
            else //按图像的宽度来缩放
            {
                w = r.Width;
                h = w * picRatio;
                xOffset = r.X;
                yOffset = ((r.Height - h) / 2) + r.Y;
            }
            
            // Computed in double and narrowed to float for GDI+. The source rectangle below is the
            // full image, so the picture is never cropped, only scaled and letterboxed.
            RectangleF rDest = new RectangleF((float)xOffset, (float)yOffset, (float)w, (float)h);
            Rectangle rSrc = new Rectangle(0, 0, img.Width, img.Height);
            g.DrawImage(img, rDest, rSrc, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 清除整个Image的图像时，只要用一种颜色，填充整个image即可。
        /// </summary>
        /// <param name="img"></param>
        /// <param name="cr"></param>
        public static void ClearImage(Image img, Color cr)
        {
            // Clearing fills every pixel with cr, including its alpha, through a temporary
            // Graphics on the image. The Graphics is disposed here, while the image keeps the new
            // pixels.
            using (Graphics g = Graphics.FromImage(img))
            {
                g.Clear(cr);
            }
        }

        /// <summary>
        /// 按照Image的逻辑大小绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public static void DrawImageLogicalSize(Graphics g, Image img, int x, int y)
        {
            // Passing an explicit Width x Height rectangle draws one image pixel per unit at
            // (x,y), rather than the resolution-based size that DrawImage uses when it gets only a
            // point.
            if (g != null && img != null && 0 < img.Width && 0 < img.Height)
            {
                g.DrawImage(img, new Rectangle(x, y, img.Width, img.Height));
            }
        }

        /// <summary>
        /// 在指定的Rectangle内绘制Image（原始大小，不会被缩放），并保持在Rect的中心位置绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="r"></param>
        public static void DrawImageAtCenter(Graphics g, Image img, Rectangle r)
        {
            // Integer division centers the image; an image larger than r gets negative offsets and
            // spills out evenly on both sides. For example, r=(0,0,100,50) and a 40x20 image give
            // (30,15). The Graphics is not checked for null here.
            if (img != null)
            {
                int xDest = r.X + (r.Width - img.Width) / 2;
                int yDest = r.Y + (r.Height - img.Height) / 2;
                g.DrawImage(img, new Point(xDest, yDest));
            }
        }        
                
        /// <summary>
        /// Same centering as above, but the explicit destination and source rectangles draw the
        /// image at its pixel size with the caller's attributes applied. The caller keeps ownership
        /// of attributes.
        /// </summary>
        public static void DrawImageAtCenter(Graphics g, Image img, Rectangle r, ImageAttributes attributes)
        {
            if (img != null)
            {
                int xDest = r.X + (r.Width - img.Width) / 2;
                int yDest = r.Y + (r.Height - img.Height) / 2;
                Rectangle rDest = new Rectangle(xDest, yDest, img.Width, img.Height);
                g.DrawImage(img, rDest, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        /// <summary>
        /// Builds a clamped alpha matrix and forwards it, so the centering math lives in one
        /// overload. The ImageAttributes is disposed right after the forwarded draw returns.
        /// </summary>
        public static void DrawImageAtCenter(Graphics g, Image img, Rectangle r, int alpha)
        {
            ColorMatrix cm = ConstructAlphaColorMatrix(alpha);
            using (ImageAttributes ia = new ImageAttributes())
            {
                ia.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                DrawImageAtCenter(g, img, r, ia);
            }
        }
        
        /// <summary>
        /// 在指定的Rectangle内绘制Image（原始大小，不会被缩放），并保持在该Rect的中心位置绘制。
        /// 同时使用剪裁区，使得绘图不会超出 rectHandle 指定的Rect
        /// 注意，这里使用了ClipRegionSetter
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="r"></param>
        public static void DrawImageAtCenterWithClip(Graphics g, Image img, Rectangle r)
        {
            // The setter is created with g and r and disposed at the end of the using block, so
            // whatever it applies to g covers exactly the one centered draw inside.
            Region saveRegion = g.Clip;
            using (ClipRegionSetter crs = new ClipRegionSetter(g, r))
            {
                DrawImageAtCenter(g, img, r);
            }
        }

        /// <summary>
        /// 翻转图像后绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="r"></param>
        public static void DrawHFlipImageAtCenter(Graphics g, Image img, Rectangle r)
        {
            // Centering is computed as usual, then the start moves to the image's right edge. The
            // negative width makes GDI+ draw leftwards from there, which mirrors the image
            // horizontally in the same spot. For example, r=(0,0,100,50) and a 40x20 image give
            // xDest 30, then 70, and the image spans 70 back to 30.
            if (img != null)
            {
                int xDest = r.X + (r.Width - img.Width) / 2;
                int yDest = r.Y + (r.Height - img.Height) / 2;

                xDest += img.Width;
                g.DrawImage(img, xDest, yDest, -(img.Width), img.Height);
            }
        }
        
        /// <summary>
        /// 将指定Image画到一个Rectangle中，作为中间代码使用
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="r"></param>
        /// <param name="mode"></param>
        public static void DrawImageWithSettings(Graphics g, Image img, 
            RectangleF r, System.Drawing.Drawing2D.InterpolationMode mode)
        {
            // The caller's interpolation mode is saved and put back after the draw, so only this
            // one image uses mode.
            InterpolationMode save = g.InterpolationMode;
            g.InterpolationMode = mode;
            g.DrawImage(img, r);
            g.InterpolationMode = save;
        }

        /// <summary>
        /// 根据指定的Rectangle构造平行四边形用于Image绘制
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static PointF[] ConstructParallelogramPoints(RectangleF r)
        {
            // Returns upper-left, upper-right and lower-left corners in the order DrawImage's
            // point-array overloads expect, describing an axis-aligned rectangle.
            PointF[] destinationPoints = {
					new PointF(r.X, r.Y),
					new PointF(r.Right, r.Y),
					new PointF(r.X, r.Bottom),
				};

            return destinationPoints;
        }

        #endregion ////end DrawImage

        //////////////////////////////////////////////////////////////////////////        
        #region Line Operations

        /// <summary>
        /// 统一的绘制直线接口。一般用于绘制线状图形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        /// <param name="cr"></param>
        /// <param name="penWidth"></param>
        public static void DrawLines(Graphics g, PointF[] pts, Interface.SimpleColor cr, double penWidth)
        {
            // The custom color type has to be converted to a System.Drawing.Color before a pen can
            // be made from it. The double width is narrowed to float for the Pen.
            Color cr2 = Interface.SimpleColor.ToDotNetColor(cr);
            using (Pen pen = new Pen(cr2, (float)penWidth))
            {
                g.DrawLines(pen, pts);
            }
        }

        /// <summary>
        /// 统一的绘制线段接口
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        /// <param name="cr"></param>
        /// <param name="penWidth"></param>
        public static void DrawLines(Graphics g, PointF[] pts, Color cr, double penWidth)
        {
            // Connects consecutive points into one open polyline; the pen lives only for this
            // call.
            using (Pen pen = new Pen(cr, (float)penWidth))
            {
                g.DrawLines(pen, pts);
            }
        }

        /// <summary>
        /// 从指定开始点绘制线段到结束点
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <param name="cr"></param>
        /// <param name="penWidth"></param>
        public static void DrawLine(Graphics g, PointF ptStart, PointF ptEnd, Color cr, float penWidth)
        {
            // Single segment with a solid pen that is disposed as soon as the line is drawn.
            using (Pen pen = new Pen(cr, penWidth))
            {
                g.DrawLine(pen, ptStart, ptEnd);
            }
        }

        /// <summary>
        /// 从指定开始点，绘制已知模式的虚线线段到结束点
        /// </summary>
        /// <remarks> 
        /// // Create pen.
        /// Pen blackPen = new Pen(Color.Black, 3);
        /// // Create array of floats which tell how many pixels a dash and a gap consists.
        /// float[] dashValues = { 5, 2, 15, 4 };
        /// blackPen.DashPattern = dashValues;
        /// </remarks>
        /// <param name="g"></param>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <param name="cr"></param>
        /// <param name="penWidth"></param>
        /// <param name="dashPattern"></param>
        public static void DrawLine(Graphics g, PointF ptStart, PointF ptEnd, Color cr, float penWidth, float[] dashPattern)
        {
            // Same as the solid overload, except the caller's dash lengths are applied before
            // drawing.
            using (Pen pen = new Pen(cr, penWidth))
            {
                // Dash and gap lengths are multiples of the pen width. With width 2, the pattern
                // {5,2} gives dashes 10 units long and gaps 4 units long. Setting DashPattern also
                // switches the pen's DashStyle to Custom.
                pen.DashPattern = dashPattern;
                g.DrawLine(pen, ptStart, ptEnd);
            }
        }

        /// <summary>
        /// 从指定点到指定点，绘制线段，xFrom yFrom xTo yTo是绘制的开始点和结束点
        /// </summary>
        /// <param name="g"></param>
        /// <param name="xFrom"></param>
        /// <param name="yFrom"></param>
        /// <param name="xTo"></param>
        /// <param name="yTo"></param>
        /// <param name="cr"></param>
        /// <param name="penWidth"></param>
        public static void DrawLine(Graphics g, int xFrom, int yFrom, 
            int xTo, int yTo, Color cr, float penWidth)
        {
            // Integer coordinates are wrapped into Points so the integer DrawLine overload is
            // used.
            Point ptFrom = new Point(xFrom, yFrom);
            Point ptTo = new Point(xTo, yTo);
            using (Pen pen = new Pen(cr, penWidth))
            {
                g.DrawLine(pen, ptFrom, ptTo);
            }
        }

        #endregion ////end Line

        #region Rect

        /// <summary>
        /// 在指定的Rect内填充一种颜色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="cr"></param>
        public static void FillRectangle(Graphics g, int x, int y, int w, int h, Color cr)
        {
            // Each FillRectangle overload makes its own brush and disposes it after the single
            // fill, so repeated calls allocate repeatedly.
            using (SolidBrush sb = new SolidBrush(cr))
            {
                g.FillRectangle(sb, x, y, w, h);
            }
        }

        /// <summary>
        /// 在指定的Rect内填充一种颜色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="cr"></param>
        public static void FillRectangle(Graphics g, Rectangle r, Color cr)
        {
            // Integer Rectangle variant of the same single-fill helper.
            using (SolidBrush sb = new SolidBrush(cr))
            {
                g.FillRectangle(sb, r);
            }
        }

        /// <summary>
        /// 填充矩形，使用ARGB颜色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="cr"></param>
        public static void FillRectangle(Graphics g, RectangleF r, Color cr)
        {
            // Float variant; an alpha below 255 in cr blends with what is already drawn.
            using (SolidBrush sb = new SolidBrush(cr))
            {
                g.FillRectangle(sb, r);
            }
        }

        /// <summary>
        /// 填充区域，使用位图纹理来填充
        /// 它可以继续做绘图变换，例如沿着中心旋转 textureBrush.RotateTransform(45);
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="bmpTexture"></param>
        public static void FillRectangleWithTexture(Graphics g, RectangleF r, Bitmap bmpTexture)
        {
            // A texture brush tiles from the Graphics origin. Translating it by r's corner starts
            // the first whole tile at r's top-left: with r at (30,40) the tile begins at (30,40)
            // instead of being cut off wherever the grid from (0,0) falls. A null bitmap draws
            // nothing.
            if (bmpTexture != null)
            {
                using (TextureBrush textureBrush = new TextureBrush(bmpTexture))
                {
                    textureBrush.TranslateTransform(r.X, r.Y);
                    g.FillRectangle(textureBrush, r);
                }
            }
        }

        /// <summary>
        /// 留待视图Ctrl使用
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="bmpTexture"></param>
        public static void FillRectangleWithTexture(Graphics g, Rectangle r, Bitmap bmpTexture)
        {
            // Integer overload with the same anchoring of the texture at r's top-left corner.
            if (bmpTexture != null)
            {
                using (TextureBrush textureBrush = new TextureBrush(bmpTexture))
                {
                    textureBrush.TranslateTransform(r.X, r.Y);
                    g.FillRectangle(textureBrush, r);
                }
            }
        }

        /// <summary>
        /// 根据两个坐标构造一个矩形坐标
        /// </summary>
        /// <param name="pt0"></param>
        /// <param name="pt1"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public static void ConstructRect(Point pt0, Point pt1,
            ref int x, ref int y, ref int w, ref int h)
        {
            // Normalizes two arbitrary corners into top-left plus a non-negative size. For
            // example, (50,10) and (20,40) give x=20, y=10, w=30, h=30.
            x = Math.Min(pt0.X, pt1.X);
            y = Math.Min(pt0.Y, pt1.Y);
            w = Math.Abs(pt0.X - pt1.X);
            h = Math.Abs(pt0.Y - pt1.Y);
        }

        /// <summary>
        /// 以指定的坐标为中心点，构造一个矩形
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public static Rectangle ConstructRectAtCenter(int x, int y, int Width, int Height)
        {
            // Integer halving puts (x,y) at or just right of and below the middle. For example,
            // x=10 with Width 5 gives left 8 (covering 8..12), and Width 4 also gives left 8
            // (covering 8..11).
            int left = x - Width / 2;
            int top = y - Height / 2;

            return new Rectangle(left, top, Width, Height);
        }

        /// <summary>
        /// Fill comes before outline so the border stays on top, and a null brush or pen skips that
        /// part. GDI+ draws the outline out to X+Width and Y+Height, one pixel beyond the filled
        /// area on the right and bottom.
        /// </summary>
        public static void DrawRectangle(Graphics g, Brush br, Pen pen, Rectangle r)
        {
            if (br != null) g.FillRectangle(br, r);
            if (pen != null) g.DrawRectangle(pen, r);
        }

        /// <summary>
        /// Float version with the same fill-then-outline order and null skipping.
        /// </summary>
        public static void DrawRectangle(Graphics g, Brush br, Pen pen,
            float x, float y, float w, float h)
        {
            if (br != null)
                g.FillRectangle(br, x, y, w, h);
            if (pen != null)
                g.DrawRectangle(pen, x, y, w, h);
        }

        /// <summary>
        /// 绘制矩形轮廓
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="cr"></param>
        public static void DrawRectangleFrame(Graphics g, Rectangle r, Color cr, float widthPen)
        {
            // Outline only, with a pen made for this call. The right and bottom lines sit at
            // r.Right and r.Bottom.
            using (Pen pen = new Pen(cr, widthPen))
            {
                g.DrawRectangle(pen, r);
            }
        }

        /// <summary>
        /// 绘制矩形轮廓
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="cr"></param>
        /// <param name="widthPen"></param>
        public static void DrawRectangleFrame(Graphics g, RectangleF r, Color cr, float widthPen)
        {
            // Float outline; the rectangle is unpacked because DrawRectangle has no RectangleF
            // overload taking a pen.
            using (Pen pen = new Pen(cr, widthPen))
            {
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <summary>
        /// One-unit-wide default for the integer frame.
        /// </summary>
        public static void DrawRectangleFrame(Graphics g, Rectangle r, Color cr)
        {
            using (Pen pen = new Pen(cr, 1.0f))
            {
                g.DrawRectangle(pen, r);
            }
        }
        
        /// <summary>
        /// One-unit-wide default for the float frame.
        /// </summary>
        public static void DrawRectangleFrame(Graphics g, RectangleF r, Color cr)
        {
            using (Pen pen = new Pen(cr, 1.0f))
            {
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="crFrom">起始颜色，例如red（这样从上到下，是黑到red变化）
        ///                      或者黑色（从上到下，是Black到crTo的颜色）</param>
        /// <param name="crTo">渐变到的颜色，例如blue</param>
        /// <param name="mode"></param>
        public static void FillRectangleWithLinearGradientBrush(Graphics g, Rectangle r,
            Color crFrom, Color crTo, LinearGradientMode mode)
        {
            //渐变色区域大了1个像素，使其画图好看
            Rectangle rGradient = r;
            // The gradient rectangle is grown by one pixel on every side: r=(10,10,100,20) gives
            // (9,9,102,22). A LinearGradientBrush repeats its gradient outside its rectangle, and
            // growing it keeps the whole filled area, which is still only r, inside one pass of
            // the gradient.
            rGradient.X = r.X - 1;
            rGradient.Width = r.Width + 2;
            rGradient.Y = r.Y - 1;
            rGradient.Height = r.Height + 2;

            // mode picks the gradient direction across rGradient, and the brush is disposed after
            // the fill.
            using (Brush brush = new LinearGradientBrush(rGradient, crFrom, crTo, mode))
            {
                g.FillRectangle(brush, r);
            }
        }
        
        #endregion ////end rect

        #region Polygon

        /// <summary>
        /// 统一绘制多边形的对外接口.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        /// <param name="cr"></param>
        /// <param name="penWidth"></param>
        public static void DrawPolygon(Graphics g, PointF[] pts, Color cr, float penWidth)
        {
            // DrawPolygon joins the last point back to the first, so the caller does not repeat
            // the start point.
            using (Pen pen = new Pen(cr, penWidth))
            {
                g.DrawPolygon(pen, pts);
            }
        }

        //PointF和Point坐标类型不同，因此分为两个重载函数
        public static void DrawPolygon(Graphics g, Point[] pts, Color cr, float penWidth)
        {
            // Integer-point twin of the PointF overload above.
            using (Pen pen = new Pen(cr, penWidth))
            {
                g.DrawPolygon(pen, pts);
            }
        }

        /// <summary>
        /// 根据已知的多边形坐标，填充指定的具有透明度的颜色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        /// <param name="cr"></param>
        public static void FillPolygon(Graphics g, PointF[] pts, Color cr)
        {
            // Uses GDI+'s default alternate fill mode, so self-overlapping parts of a polygon can
            // be left unfilled.
            using (Brush brush = new SolidBrush(cr))
            {
                g.FillPolygon(brush, pts);
            }
        }

        /// <summary>
        /// 根据已知的多边形坐标，填充指定的具有透明度的颜色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        /// <param name="cr"></param>
        public static void FillPolygon(Graphics g, Point[] pts, Color cr)
        {
            // Integer-point twin of the PointF fill.
            using (Brush brush = new SolidBrush(cr))
            {
                g.FillPolygon(brush, pts);
            }
        }

        /// <summary>
        /// 绘制钻石状图形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        public static void DrawDimond(Graphics g, Brush br, Pen pen, float x, float y, float w)
        {
            // (x,y) is the diamond's center and w its full width and height. The points run left,
            // top, right, bottom. For example, x=10, y=10, w=8 gives (6,10), (10,6), (14,10),
            // (10,14).
            PointF[] vPointsOfDimond = new PointF[4];

            float w2 = w / 2;

            vPointsOfDimond[0] = new PointF(x - w2, y);
            vPointsOfDimond[1] = new PointF(x, y - w2);
            vPointsOfDimond[2] = new PointF(x + w2, y);
            vPointsOfDimond[3] = new PointF(x, y + w2);

            // Fill first, then outline, so the border is drawn over the fill edge.
            g.FillPolygon(br, vPointsOfDimond);
            g.DrawPolygon(pen, vPointsOfDimond);
        }

        #endregion ////end Polygon

        #region Circle

        /// <summary>
        /// The circle's bounding square is derived from center and radius. For example, center
        /// (50,50) with radius 10 gives (40,40,20,20).
        /// </summary>
        public static void FillCircle(Graphics g, Color cr, PointF ptCenter, float radius)
        {
            RectangleF r = new RectangleF();
            r.X = ptCenter.X - radius;
            r.Y = ptCenter.Y - radius;
            r.Width = radius * 2;
            r.Height = radius * 2;
            using (Brush brush = new SolidBrush(cr))
            {
                g.FillEllipse(brush, r);
            }
        }

        /// <summary>
        /// 绘制园,用指定的center来指定园的中心，用radius来指定园的半径
        /// </summary>
        /// <param name="g">在这个Graphics上绘制</param>
        /// <param name="cr">园的颜色</param>
        /// <param name="ptCenter">园的中心位置</param>
        /// <param name="radius">园的半径</param>
        public static void DrawCircle(Graphics g, Color cr, float widthPen, PointF ptCenter, float radius)
        {
            // Same bounding square as FillCircle, but traced with a pen of widthPen that straddles
            // the circle's edge.
            RectangleF r = new RectangleF();
            r.X = ptCenter.X - radius;
            r.Y = ptCenter.Y - radius;
            r.Width = radius * 2;
            r.Height = radius * 2;
            using (Pen pen = new Pen(cr, widthPen))
            {
                g.DrawEllipse(pen, r);
            }
        }

        /// <summary>
        /// Here r is the ellipse's bounding box, so a non-square r gives an ellipse rather than a
        /// circle.
        /// </summary>
        public static void DrawCircle(Graphics g, Color cr, float widthPen, Rectangle r)
        {
            using (Pen pen = new Pen(cr, widthPen))
            {
                g.DrawEllipse(pen, r);
            }
        }

        /// <summary>
        /// Float bounding-box version of the same outline.
        /// </summary>
        public static void DrawCircle(Graphics g, Color cr, float widthPen, RectangleF r)
        {
            using (Pen pen = new Pen(cr, widthPen))
            {
                g.DrawEllipse(pen, r);
            }
        }

        /// <summary>
        /// 绘制椭圆
        /// </summary>
        /// <param name="g"></param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public static void DrawOval(Graphics g, Brush br, Pen pen, float x, float y, float w, float h)
        {
            // Fills and then outlines the ellipse inside (x,y,w,h), so the border sits on top.
            g.FillEllipse(br, x, y, w, h);
            g.DrawEllipse(pen, x, y, w, h);
        }

        #endregion ////end

        //////////////////////////////////////////////////////////////////////////
        #region Region
        public static void FillRegion(Graphics g, Region region, Color cr)
        {
            // Fills every area the region covers with one temporary solid brush.
            using (SolidBrush b = new SolidBrush(cr))
            {
                g.FillRegion(b, region);
            }
        }
        #endregion ////end

        //////////////////////////////////////////////////////////////////////////
        #region Graph Path
        
        /// <summary>
        /// 根据一个Rectangle坐标和圆角半径，构造一个圆边矩形Path
        /// </summary>
        /// <param name="r"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath CreateRoundRectPath(Rectangle r, int radius)
        {
            // The caller owns the returned path and must dispose it.
            GraphicsPath pathRoundRect = new GraphicsPath();
            DrawRoundRectOnPath(pathRoundRect, r, radius);
            return pathRoundRect;
        }

        /// <summary>
        /// 绘制一个圆边矩形
        /// </summary>
        /// <param name="objGP"></param>
        /// <param name="r"></param>
        /// <param name="radius"></param>
        public static void DrawRoundRectOnPath(GraphicsPath objGP, Rectangle r, int radius)
        {
            // Here w and h are the right and bottom pixel coordinates (Right-1 and Bottom-1), not
            // sizes, so the outline stays inside r. For example, r=(0,0,100,50) with radius 10
            // gives l=0, t=0, w=99, h=49, d=20.
            int l = r.Left;
            int t = r.Top;
            int w = r.Right - 1;
            int h = r.Bottom - 1;
            int d = radius * 2;//直径

            // For example, radius 25 with a height of 50 gives d=50, which is not less than 50, so
            // the shape degrades to r as a plain rectangle. That rectangle is added with its full
            // size.
            if ((radius <= 0) || (d >= r.Width) || (d >= r.Height))//如果半径小于等于0或者半径对应的直径大于矩形本身
            {
                objGP.AddRectangle(r);
            }
            else
            {
                // The outline is traced clockwise: top edge, top-right arc, right edge,
                // bottom-right arc, bottom edge, bottom-left arc, left edge, top-left arc. Each
                // arc's d x d box sits in its corner. Angles run clockwise from the positive x
                // axis, so 270 starts at the top and each arc sweeps 90 degrees.
                objGP.AddLine(l + radius, t, w - radius, t);
                objGP.AddArc(w - d, t, d, d, 270, 90);
                objGP.AddLine(w, t + radius, w, h - radius);
                objGP.AddArc(w - d, h - d, d, d, 0, 90);
                objGP.AddLine(w - radius, h, l + radius, h);
                objGP.AddArc(l, h - d, d, d, 90, 90);
                objGP.AddLine(l, h - radius, l, t + radius);
                objGP.AddArc(l, t, d, d, 180, 90);
                // Closing the figure joins the last arc's end back to the start of the top line,
                // making the shape fillable and giving it a joined corner.
                objGP.CloseFigure();
            }
        }

        /// <summary>
        /// 根据不定的坐标点数组，依次连接相邻的点，向路径中添加折线
        /// </summary>
        /// <param name="objGraphicsPath"></param>
        /// <param name="pts"></param>
        public static void CreatePolylinePath(GraphicsPath objGraphicsPath, params Point[] pts)
        {
            // n points add n-1 segments: a null array, an empty one or a single point adds
            // nothing. Consecutive AddLine calls in the same figure connect end to end.
            int n = (pts != null ? pts.Length : 0);
            for (int i = 0; i < n - 1; i++)
            {
                objGraphicsPath.AddLine(pts[i], pts[i + 1]);
            }
        }
        /// <summary>
        /// 根据指定的坐标点集合，创建一个多边形
        /// </summary>
        /// <param name="pts"></param>
        /// <returns></returns>
        public static GraphicsPath CreatePolygonPath(List<PointF> pts)
        {
            // A null list returns null instead of a path, so callers must check before using or
            // disposing the result.
            GraphicsPath pathPolyon = null;
            if (pts != null)
            {
                pathPolyon = new GraphicsPath();
                pathPolyon.AddPolygon(pts.ToArray());
            }

            return pathPolyon;
        }

        /// <summary>
        /// 根据任意的坐标点数组，向路径中添加一个闭合的折线多边形
        /// </summary>
        /// <param name="objGraphicsPath"></param>
        /// <param name="pts"></param>
        public static void CreateClosePolylinePath(GraphicsPath objGraphicsPath, params Point[] pts)
        {
            // Same segments as CreatePolylinePath, then CloseFigure adds the edge from the last
            // point back to the first. For example, three points make a triangle.
            int n = (pts != null ? pts.Length : 0);
            for (int i = 0; i < n - 1; i++)
            {
                objGraphicsPath.AddLine(pts[i], pts[i + 1]);
            }
            objGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 根据一个外接的矩形r，构造一个圆的GraphicsPath
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static GraphicsPath CreateGraphicsPathForOval(RectangleF r)
        {
            // The ellipse fills the bounding rectangle r; the caller owns and disposes the path.
            GraphicsPath objGraphicsPath = new GraphicsPath();
            objGraphicsPath.AddEllipse(r);
            return objGraphicsPath;
        }

        /// <summary>
        /// 创建一个由strText组成的路径
        /// 例如可以用于后续的FillPath等操作
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="fnt"></param>
        /// <param name="rtl"></param>
        /// <param name="hAlign">水平对齐方案</param>
        /// <param name="vAlign">垂直对齐方案</param>
        /// <param name="layoutRect">布局矩形</param>
        public static GraphicsPath CreateStringPath(string strText, Font fnt,
            Interface.TextRightToLeft rtl, Interface.TextHorizontalAlign hAlign,
            Interface.TextVerticalAlign vAlign, RectangleF layoutRect)
        {
            GraphicsPath pathString = new GraphicsPath();
            // The style is passed as int because AddString takes it that way. The StringFormat
            // from ConstructStringFormat places the text inside layoutRect according to the
            // alignments and direction.
            pathString.AddString(strText, fnt.FontFamily, (int)fnt.Style, fnt.Size, layoutRect, ConstructStringFormat(rtl, hAlign, vAlign));

            return pathString;
        }

        /// <summary>
        /// 用颜色crFill来填充给定的Graph Path区域
        /// </summary>
        /// <param name="g"></param>
        /// <param name="objGraphicsPath"></param>
        /// <param name="crFill"></param>
        public static void FillPath(Graphics g, GraphicsPath objGraphicsPath, Color crFill)
        {
            // Fills the path's interior with a temporary brush; crFill's alpha allows a
            // translucent fill.
            using (Brush brush = new SolidBrush(crFill))
            {
                g.FillPath(brush, objGraphicsPath);
            }
        }

        /// <summary>
        /// 用画笔绘制Path
        /// </summary>
        /// <param name="g"></param>
        /// <param name="objGraphicsPath"></param>
        /// <param name="cr"></param>
        public static void DrawPath(Graphics g, GraphicsPath objGraphicsPath, Color cr)
        {
            // The Pen made from only a color has a width of 1.
            using (Pen pen = new Pen(cr))
            {
                g.DrawPath(pen, objGraphicsPath);
            }
        }

        /// <summary>
        /// 用画笔绘制Graph Path,并且显示为thickness厚度
        /// </summary>
        /// <param name="g"></param>
        /// <param name="objGraphicsPath"></param>
        /// <param name="cr"></param>
        /// <param name="thickness"></param>
        public static void DrawPath(Graphics g, GraphicsPath objGraphicsPath, Color cr, float thickness)
        {
            // The pen is centered on the path, so half of thickness falls outside the outline and
            // half inside.
            using (Pen pen = new Pen(cr, thickness))
            {
                g.DrawPath(pen, objGraphicsPath);
            }
        }

        #endregion ////end Path

        #region Text
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 统一处理绘制文字的所有请求。采用确定矩形框来进行文本区域的输出
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="cr"></param>
        /// <param name="font"></param>
        /// <param name="layoutRectangle"></param>
        /// <param name="rtl"></param>
        /// <param name="vAlign"></param>
        public static void DrawText(Graphics g, string strText, Color cr, Font font,
            RectangleF layoutRectangle, Interface.TextRightToLeft rtl = Interface.TextRightToLeft.No,
            Interface.TextHorizontalAlign hAlign = Interface.TextHorizontalAlign.Left,
            Interface.TextVerticalAlign vAlign = Interface.TextVerticalAlign.Top)
        {
            // A null Graphics or font skips drawing. Left and Top with no RTL are the defaults,
            // and wrapping happens inside layoutRectangle.
            if (g == null || font == null)
                return;
            
            // The format carries both the alignments and the right-to-left flag, mapped in
            // ConfigStringFormatTextAlgin.
            StringFormat sf = ConstructStringFormat(rtl, hAlign, vAlign);
            using (SolidBrush solidBrush = new SolidBrush(cr))
            {
                g.DrawString(strText, font, solidBrush, layoutRectangle, sf);
            }
        }

        /// <summary>
        /// 绘制一个字符串
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="cr"></param>
        /// <param name="font"></param>
        public static void DrawText(Graphics g, string strText, int x, int y,
            Color cr, Font font)
        {
            // (x,y) is the top-left of the text's layout box; no wrapping or alignment is applied.
            if (g == null || font == null)
                return;

            using (SolidBrush solidBrush = new SolidBrush(cr))
            {
                g.DrawString(strText, font, solidBrush, x, y);
            }
        }

        /// <summary>
        /// 按照制定的font绘制一个字符串
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="cr"></param>
        /// <param name="font"></param>
        /// <param name="angle">旋转的角度</param>
        public static void DrawText(Graphics g, string strText, int x, int y, Color cr, Font font, float angle)
        {
            // Null Graphics or font ends the call with nothing drawn.
            if (g == null || font == null)
                return;
            
            using (SolidBrush solidBrush = new SolidBrush(cr))
            {
                g.DrawString(strText, font, solidBrush, x, y);
            }
        }

        /// <summary>
        /// 绘制一个字符串
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="pt"></param>
        /// <param name="cr"></param>
        /// <param name="font"></param>
        public static void DrawString(Graphics g, string strText, PointF pt, Color cr, Font font)
        {
            // Same as the integer overload but with a float point for the top-left.
            if (g == null || font == null)
                return;
            
            using (SolidBrush br = new SolidBrush(cr))
            {
                g.DrawString(strText, font, br, pt.X, pt.Y);
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        // 文字绘制函数 （设置对齐方式）
        /// <summary>
        /// 在指定的Rectangle区域(r)内绘制文字，先计算出给定字符串在图形上的绘制所占尺寸（因为字不等宽），
        /// 这样，就可以计算DrawString函数的参数（位置在Rect的中间）
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="font"></param>
        /// <param name="strText"></param>
        /// <param name="cr"></param>
        public static void DrawTextAtCenter(Graphics g, Rectangle r, Font font, string strText, Color cr)
        {
            if (g == null || font == null)
                return;

            using (SolidBrush sb = new SolidBrush(cr))
            {
                // The measured size sets the offset. For example, r=(0,0,100,40) with text
                // measuring 60x14 gives x=20, y=13. MeasureString includes GDI+'s padding, so the
                // centering is of the padded box.
                SizeF size = g.MeasureString(strText, font);
                double x = r.Left + (r.Width - size.Width) / 2;
                double y = r.Top + (r.Height - size.Height) / 2;
                g.DrawString(strText, font, sb, (float)x, (float)y);
            }
        }

        /// <summary>
        /// 指定x，y是strText上端的x，和中线的y坐标，显示文字
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="cr"></param>
        /// <param name="font"></param>
        public static void DrawTextCenterAtY(Graphics g, string strText, int x, int y, Color cr, Font font)
        {
            if (g == null || font == null)
                return;
            
            // When drawing at a point, Alignment is horizontal and LineAlignment vertical around
            // that point. Near with Center starts the text at x with its vertical middle on y.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            using (SolidBrush solidBrush = new SolidBrush(cr))
            {
                g.DrawString(strText, font, solidBrush, x, y, sf);
            }
        }

        /// <summary>
        /// 指定x，y是strText右上端的x，和中线的y坐标，显示文字
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="cr"></param>
        /// <param name="font"></param>
        public static void DrawTextAtRightMiddle(Graphics g, string strText, 
            int x, int y, Color cr, Font font)
        {
            if (g == null || font == null)
                return;
            
            // Far makes the text end at x, and Center puts its vertical middle on y.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Center;
            using (SolidBrush solidBrush = new SolidBrush(cr))
            {
                g.DrawString(strText, font, solidBrush, x, y, sf);
            }
        }

        public static void DrawTextAtRightTop(Graphics g, string strText,
            float x, float y, Color cr, Font font)
        {
            if (g == null || font == null)
                return;
            
            // Far with Near ends the text at x with its top at y.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Near;
            using (SolidBrush solidBrush = new SolidBrush(cr))
            {
                g.DrawString(strText, font, solidBrush, x, y, sf);
            }
        }

        /// <summary>
        /// 竖排文字，以指定的x,y位置为起点，自下而上绘制一个字符串
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="cr"></param>
        /// <param name="ft"></param>
        public static void DrawTextBottomUp(Graphics g, string strText, int x, int y, Color cr, Font ft)
        {
            if (g == null || ft == null)
                return;
            
            SizeF sizeString = g.MeasureString(strText, ft);

            //保存当前的变换状态，在绘制完毕时恢复该形式
            GraphicsState gss = g.Save();
            // Transforms are prepended, so points are rotated first and then moved to (x,y). A
            // 270° rotation turns the text's reading direction from right to up and its downward
            // direction to the right. Text drawn at (0,0) therefore rises from (x,y), with the
            // glyph tops facing left.
            g.TranslateTransform(x, y);
            g.RotateTransform(270);

            try
            {
                using (SolidBrush brush = new SolidBrush(cr))
                {
                    g.DrawString(strText, ft, brush, 0, 0);
                }
            }
            finally
            {
                // Restoring in finally puts back the caller's transform even when drawing throws.
                g.Restore(gss);
            }
        }        

        /// <summary>
        /// 使用轮廓绘制边框文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="font"></param>
        /// <param name="strText"></param>
        /// <param name="crFill"></param>
        /// <param name="crOutline"></param>
        /// <param name="thicknessOutline"></param>
        public static void DrawTextWithOutline(Graphics g, Rectangle r, Font font, 
            string strText, Color crFill, Color crOutline, float thicknessOutline)
        {
            if (g == null || font == null)
                return;
            
            // The text path is centered both ways in r, left to right, and disposed after use.
            using (GraphicsPath pathString = CreateStringPath(strText, font,
                Interface.TextRightToLeft.No, Interface.TextHorizontalAlign.Center,
                Interface.TextVerticalAlign.Middle, r))
            {
                // The outline goes first and the fill on top, so the fill covers the inner half of
                // the stroke. Only about half of thicknessOutline shows outside the glyphs.
                DrawPath(g, pathString, crOutline, thicknessOutline);
                FillPath(g, pathString, crFill);
            }
        }       
        #endregion

        #region TextSize

        //////////////////////////////////////////////////////////////////////////
        // 计算文本的Y轴上的开始位置
        /// <summary>
        /// 如果是要水平底部对齐，
        /// 则y位置为
        /// 
        /// yPosBaseLine = r.Top + r.Height - font.GetHeight(g);
        /// 
        /// 该函数需要考虑paragraph的情况
        /// </summary>
        /// <param name="g"></param>
        /// <param name="layoutArea"></param>
        /// <param name="font"></param>
        /// <param name="text"></param>
        /// <param name="stringFormat"></param>
        /// <returns></returns>
        public static double CalcTopPositionForText(Graphics g, RectangleF layoutArea, Font font, string text,
            StringFormat stringFormat,
            Interface.LineSpacing lineSpacing, double indent = 0, bool indentIncludeFirstParagraph = true)
        {
            double top = layoutArea.Top;

            // The text's total height comes from UtilFonts.CalcTextHeight, which is given the
            // area's width and height, the format, the line spacing and the indent options.
            double h = UtilFonts.CalcTextHeight(g, font, text, layoutArea.Width, layoutArea.Height, stringFormat,
                lineSpacing, indent, indentIncludeFirstParagraph);

            // Without a format, the text is treated as vertically centered.
            if (stringFormat == null)
                return layoutArea.Top + (layoutArea.Height - h) / 2;

            // For example, an area with top 10 and height 100 and text height h=30 gives 10 for
            // Near, 80 for Far, and 45 for Center and any other value. A text taller than the area
            // gives a top above the area for Far and Center.
            switch (stringFormat.LineAlignment)
            {
                case StringAlignment.Near:
                    return layoutArea.Top;
                case StringAlignment.Far:
                    return layoutArea.Bottom - h;
                default:
                    return layoutArea.Top + (layoutArea.Height - h) / 2;
            }
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////// 

        #region Yet Not Supported in lorsaRix

        /// <summary>
        /// normally indentIncludeFirstParagraph is true
        /// if the paragraph is the first paragraph and indentIncludeFirstParagraph is true,
        /// the indent is included, otherwise 0 is returned
        /// otherwise return indent
        /// </summary>
        /// <param name="indent"></param>
        /// <param name="isFirstParagraph"></param>
        /// <param name="includeFirstParagraph"></param>
        /// <returns></returns>
        public static double DetermineIndent(double indent, bool isFirstParagraph, bool includeFirstParagraph)
        {
            // Only a first paragraph can lose the indent, and only when includeFirstParagraph is
            // false. With indent 20: first and included gives 20, first and not included gives 0,
            // any later paragraph gives 20.
            double indentDetermined = 0;
            if (isFirstParagraph)
            {
                if (includeFirstParagraph)
                    indentDetermined = indent;
            }
            else
                indentDetermined = indent;

            return indentDetermined;
        }

        ////// ////
        ////// 排版中的计算函数
        #region TypeSeting Alginment

        /// <summary>
        /// 计算文字在指定区域内按对齐方式的占位区域，垂直方向居中
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="fnt"></param>
        /// <param name="r"></param>
        /// <param name="align"></param>
        public static RectangleF CalculateTextExtents(Graphics g, string strText, Font fnt,
            RectangleF r, Interface.TextHorizontalAlign align)
        {
            // The box is always centered vertically, and its horizontal placement depends on
            // align. For example, r=(0,0,200,40) with text measuring 80x16 gives y=12 and x=0 for
            // Left, 120 for Right, and 60 for Center or any other value.
            SizeF size = g.MeasureString(strText, fnt);

            float yPos = r.Y + (r.Height - size.Height) / 2;
            float xPos;

            switch (align)
            {
                case Interface.TextHorizontalAlign.Left:
                    xPos = r.X;
                    break;
                case Interface.TextHorizontalAlign.Right:
                    xPos = r.Right - size.Width;
                    break;
                default:
                    xPos = r.X + (r.Width - size.Width) / 2;
                    break;
            }

            return new RectangleF(xPos, yPos, size.Width, size.Height);
        }

        /// <summary>
        /// 以指定的X坐标为起点, 创建文字的绘制区域（文字不超出指定的区域）
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strText"></param>
        /// <param name="fnt"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static RectangleF CalculateTextLayoutBoundary(Graphics g, string strText, Font fnt, RectangleF r)
        {
            // Keeps r's left edge and full width but takes its height from the measured text,
            // centered vertically. Text taller than r gives a y above r.Y: height 10 with text 16
            // gives r.Y-3.
            SizeF size = g.MeasureString(strText, fnt);

            float x = r.X;
            float y = r.Y + (r.Height - size.Height) / 2;

            return new RectangleF(x, y, r.Width, size.Height);
        }
        #endregion ////end TypeSetting

        #endregion ////end Undone

        /// <summary>
        /// Alpha 区间为0-255
        /// </summary>
        /// <param name="alpha"></param>
        /// <returns></returns>
        public static ColorMatrix ConstructAlphaColorMatrix(int alpha)
        {
            // Values outside 0..255 are clamped instead of rejected, so 300 behaves as 255 and -5
            // as 0.
            if (alpha < 0)
                alpha = 0;
            if (alpha > 255)
                alpha = 255;

            // Maps the byte range to ColorMatrix's 0..1 scale. For example, 128 gives about 0.502.
            float alphaF = (float)(alpha / 255.0);
            // The matrix is the identity except for the alpha diagonal, so red, green and blue
            // pass unchanged while every pixel's alpha is multiplied by alphaF.
            // Already-translucent pixels scale down in proportion.
            return new ColorMatrix(new float[][]
				{
					new float[] {1, 0, 0, 0, 0},
					new float[] {0, 1, 0, 0, 0},
					new float[] {0, 0, 1, 0, 0},
					new float[] {0, 0, 0, alphaF, 0},
					new float[] {0, 0, 0, 0, 1}
				});
        }

        /// <summary>
        /// 从Color数组中得到3个RGB值
        /// </summary>
        /// <param name="vColors"></param>
        /// <param name="rReds"></param>
        /// <param name="vGreens"></param>
        /// <param name="vBlues"></param>
        public static void GetRGBFromColorArray(Color[] vColors, int width, int height,
            out byte[,] rReds, out byte[,] vGreens, out byte[,] vBlues)
        {
            // All three outputs are set to null first, so every early return leaves them assigned
            // and callers can test for null on bad input.
            rReds = vGreens = vBlues = null;

            int nLength = (vColors != null ? vColors.Length : 0);
            // The array must hold exactly width*height colors. For example, width 4 and height 3
            // need 12, and any other length, or an empty or null array, returns nulls.
            if (nLength <= 0 || nLength != width * height)
                return;

            int nCnt = 0;
            rReds = new byte[height, width];
            vGreens = new byte[height, width];
            vBlues = new byte[height, width];
            // The colors are read row-major, with index i*width+j. In a 4-wide image, row 1,
            // column 2 comes from index 6. Alpha is not copied.
            for (int i = 0; i < height; i++)
                for (int j = 0; j < width; j++)
                {
                    rReds[i, j] = vColors[nCnt].R;
                    vGreens[i, j] = vColors[nCnt].G;
                    vBlues[i, j] = vColors[nCnt].B;
                    nCnt++;
                }
        }

        /// <summary>
        /// The inverse of GetRGBFromColorArray: the sizes come from vReds, the other two planes
        /// must be at least as large, and vColors must hold rows*cols entries. Color.FromArgb with
        /// three components makes every written color fully opaque, so any earlier alpha is lost.
        /// </summary>
        public static void UpdateColorArrayWithRGB(Color[] vColors, byte[,] vReds, byte[,] vGreens, byte[,] vBlue)
        {
            int rows = vReds.GetLength(0);
            int cols = vReds.GetLength(1);
            int ind = 0;
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    vColors[ind] = Color.FromArgb(vReds[i, j], vGreens[i, j], vBlue[i, j]);
                    ind++;
                }
            }
        }

        /// <summary>
        /// 设置Graphics到优先采用较好的质量比较多的一个模式
        /// </summary>
        /// <param name="g"></param>
        public static void SetHighQualityForGraphics(Graphics g)
        {
            // These settings stay on g for every later draw. PixelOffsetMode is not touched, so a
            // Half set by SetLowestQualityForGraphics remains afterwards.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// 设置Graphics到优先采用较低质量绘制比较快速的一种模式
        /// </summary>
        /// <param name="g"></param>
        public static void SetLowestQualityForGraphics(Graphics g)
        {
            // Turns off anti-aliasing and uses nearest-neighbor scaling. PixelOffsetMode.Half
            // shifts pixel centers by half a pixel, and like the others it stays on g.
            g.SmoothingMode = SmoothingMode.None;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
        }

        #region Align and Left-Right support

        /// <summary>
        /// A new StringFormat is built on each call. The direction is resolved first because the
        /// horizontal mapping depends on it, then the flag is set. Trimming None keeps GDI+ from
        /// shortening text that overflows the layout box.
        /// </summary>
        public static StringFormat ConstructStringFormat(Interface.TextRightToLeft rtl,
            Interface.TextHorizontalAlign hAlign, Interface.TextVerticalAlign vAlign)
        {
            StringFormat fmt = new StringFormat();
            bool isRTL = IsRightToLeft(rtl);
            ConfigStringFormatTextAlgin(fmt, hAlign, vAlign, isRTL);
            ConfigStringFormatRTL(fmt, isRTL);

            fmt.Trimming = StringTrimming.None;
            return fmt;
        }

        public static void ConfigStringFormatRTL(StringFormat fmt)
        {
            // With no explicit setting, the current culture's writing direction decides.
            bool isRTL = System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft;
            ConfigStringFormatRTL(fmt, isRTL);
        }

        public static void ConfigStringFormatRTL(StringFormat fmt, Interface.TextRightToLeft rtl)
        {
            // Resolves Yes, No or the culture default through IsRightToLeft before setting the
            // flag.
            bool isRTL = IsRightToLeft(rtl);
            ConfigStringFormatRTL(fmt, isRTL);
        }

        public static void ConfigStringFormatRTL(StringFormat fmt, bool isRTL)
        {
            // Sets or clears only the right-to-left bit, leaving the other format flags unchanged.
            if (isRTL)
                fmt.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            else
                fmt.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;
        }

        /// <summary>
        /// Horizontal-only mapping that always centers vertically. An align value outside Left,
        /// Center and Right leaves Alignment unchanged.
        /// </summary>
        private static void ConfigStringFormatTextAlgin(StringFormat fmt,
            Interface.TextHorizontalAlign align)
        {
            switch (align)
            {
                case Interface.TextHorizontalAlign.Left:
                    fmt.Alignment = StringAlignment.Near;
                    break;
                case Interface.TextHorizontalAlign.Center:
                    fmt.Alignment = StringAlignment.Center;
                    break;
                case Interface.TextHorizontalAlign.Right:
                    fmt.Alignment = StringAlignment.Far;
                    break;
            }

            fmt.LineAlignment = StringAlignment.Center;
        }

        private static void ConfigStringFormatTextAlgin(StringFormat fmt,
            Interface.TextHorizontalAlign hAlign, Interface.TextVerticalAlign vAlign, bool isRTL)
        {
            //当RTL为true时，调整alignment
            //绘制文本时，StringFormat的Alignment=水平，LineAlignment=垂直。
            //如果是水平左对齐，则为
            //  rtlSF.Alignment = StringAlignment.Near;
            //  rtlSF.LineAlignment = StringAlignment.Center;
            //垂直对齐则为
            //  rtlSF.Alignment = StringAlignment.Center;
            //  rtlSF.LineAlignment = StringAlignment.Near;

            switch (hAlign)
            {
                // Under right-to-left formatting, Near and Far swap sides: Near is the right edge.
                // Left therefore maps to Far and Right to Near so text stays on the requested
                // side, while Center needs no change. Other values keep the new format's default.
                case Interface.TextHorizontalAlign.Left:
                    fmt.Alignment = isRTL ? StringAlignment.Far : StringAlignment.Near;
                    break;
                case Interface.TextHorizontalAlign.Center:
                    fmt.Alignment = StringAlignment.Center;
                    break;
                case Interface.TextHorizontalAlign.Right:
                    fmt.Alignment = isRTL ? StringAlignment.Near : StringAlignment.Far;
                    break;
            }

            // Only Top and Bottom are mapped explicitly; every other vertical value centers.
            switch (vAlign)
            {
                case Interface.TextVerticalAlign.Top:
                    fmt.LineAlignment = StringAlignment.Near;
                    break;
                case Interface.TextVerticalAlign.Bottom:
                    fmt.LineAlignment = StringAlignment.Far;
                    break;
                default:
                    fmt.LineAlignment = StringAlignment.Center;
                    break;
            }
        }

        /// <summary>
        /// 是否使用从右往左的形式绘制文本
        /// </summary>
        /// <param name="rtl"></param>
        /// <returns></returns>
        public static bool IsRightToLeft(Interface.TextRightToLeft rtl)
        {
            // Yes and No are taken literally. Any other value follows the current culture's
            // writing direction, so the result can change with the thread's culture.
            bool isRTL = false;
            switch (rtl)
            {
                case Interface.TextRightToLeft.Yes:
                    isRTL = true;
                    break;
                case Interface.TextRightToLeft.No:
                    isRTL = false;
                    break;
                default:
                    isRTL = System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft;
                    break;
            }

            return isRTL;
        }

        #endregion ////end Align and Left-Right support
    }
}
