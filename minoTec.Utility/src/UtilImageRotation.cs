/*
 * Rotates images by any angle, with a cheap path for quarter turns and a drawing path for other
 * angles. GenerateRotatedImage normalizes the angle and asks UtilValue.DetermineRotationType to
 * classify it. It then returns a new bitmap: a plain copy, a copy turned by RotateFlip, or a GDI+
 * drawing onto a canvas sized by UtilGraphic.RotateRectangle. The ApplyRegularRotationOnImage
 * overloads rotate in place, either a Bitmap through RotateFlip or a row-major Color array whose
 * width and height are passed by ref so the caller gets the new dimensions. IsRegularRotation and
 * CalcFinalImageSize use the same classification to answer type and size questions without
 * touching pixels.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// 图片旋转支持库
    /// 支持任意角度的旋转。
    /// 关键技术：
    /// 1）为了能在旋转的同时，完全保留原图，需要调整矩形的大小。为了测试方便，原图是一个点阵的图片，方便观察效果。调整后，先用g.clear填充一个底色。
    /// 2）GDI+是逆时针旋转的，如果选择在坐标原点旋转，最终显示是顺时针旋转图片。
    ///     为了解决这个问题，需要改变矩形的初始角度,一共为4个象限分配了不同的初始角度。
    /// 3）注意，范围是[-90，180] [90，-180]
    /// </summary>
    public class UtilImageRotation
    {
        /// <summary>
        /// 根据给定的角度旋转图片。
        /// 最终的图片尺寸会根据旋转后的情况进行调整
        /// </summary>
        /// <param name="img">图片，需要旋转的原图。</param>
        /// <param name="rotation">角度</param>
        /// <param name="crBg">空余区域颜色</param>
        /// <returns></returns>
        public static Bitmap GenerateRotatedImage(Image img, double rotation, System.Drawing.Color crBg)
        {
            Bitmap bmpRet = null;

            // 过滤无效的情况
            if (img == null || img.Width <= 0 || img.Height <= 0)
            {
                // Invalid input gives null rather than an exception, so callers must check the
                // result before using it.
                return null;
            }

            // 将角度调整到有效区间 (-180, 180]
            rotation = UtilValue.NormalizeRotation(rotation);

            // Classification is done on the normalized angle, so equivalent angles choose the same
            // branch, and quarter turns avoid any resampling.
            RotationType rotationType = UtilValue.DetermineRotationType(rotation);
            switch (rotationType)
            {
                case RotationType.None:
                    // Even with no rotation a new Bitmap copy is returned, so every non-null
                    // result belongs to the caller and can be disposed without affecting img.
                    bmpRet = new Bitmap(img);
                    break;

                case RotationType.Arbitrary:
                    bmpRet = RotateImageInArbitraryRotation(img, rotation, crBg);
                    break;

                // 90度、180度、270度旋转，处理方式一致
                default:
                    // The remaining types are the quarter turns; RotateImageInRegularRotation
                    // rotates a copy, so the source image is left unchanged.
                    bmpRet = RotateImageInRegularRotation(img, rotationType);
                    break;
            }

            return bmpRet;
        }

        /// <summary>
        /// 按任意角度旋转图片。生成的图片可以容纳原有图片。
        /// 旋转方向：顺时针
        /// </summary>
        /// <param name="image"></param>
        /// <param name="rotation"></param>
        /// <param name="bgColor"></param>
        /// <returns></returns>
        /// <remarks>
        /// 1）为了能在旋转的同时，完全保留原图，需要调整矩形的大小。为了测试方便，原图是一个点阵的图片，方便观察效果。调整后，先用g.clear填充一个底色。
        /// 2）GDI+是逆时针旋转的，如果选择在坐标原点旋转，最终显示是顺时针旋转图片。
        ///     为了解决这个问题，需要改变矩形的初始角度,一共为4个象限分配了不同的初始角度。
        /// 3）注意，范围是[-90，180] [90，-180]
        /// </remarks>
        public static Bitmap RotateImageInArbitraryRotation(Image image, double rotation, Color bgColor)
        {
            if (image == null || image.Width <= 0 || image.Height <= 0)
            {
                return null;
            }

            PointF ptOriginXY;
            // RotateRectangle returns the size of the canvas for the rotated image and, through
            // ptOriginXY, the point in that canvas where the original top-left corner is placed.
            Size sizeTemp = UtilGraphic.RotateRectangle(image.Size, rotation, out ptOriginXY);

            // The 32bpp ARGB format lets bgColor carry transparency into the corners that the
            // rotated image leaves uncovered.
            Bitmap bmpRet = new Bitmap(sizeTemp.Width, sizeTemp.Height, 
                PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(bmpRet))
            {
                UtilDrawing.SetHighQualityForGraphics(g);

                // Clearing before any transform is set fills the whole canvas, including the
                // corners the rotated image does not cover.
                g.Clear(bgColor);
                // GDI+ prepends transforms, so each point of the image is first rotated about
                // (0,0) and then shifted by ptOriginXY. Swapping these two calls would also rotate
                // the translation and place the image wrongly.
                g.TranslateTransform(ptOriginXY.X, ptOriginXY.Y);

                // The y axis points down, so a positive angle appears clockwise on screen.
                g.RotateTransform((float)rotation);

                g.DrawImageUnscaled(image, 0, 0);

                // Returning inside the using block disposes only the Graphics object; the bitmap
                // itself is handed to the caller.
                return bmpRet;
            }
        }

        /// <summary>
        /// GDI+硬性的旋转方法，只能对90°、180°、270° 等
        /// 这种方法比较简洁
        /// </summary>
        /// <param name="img"></param>
        /// <param name="rotation"></param>
        public static void ApplyRegularRotationOnImage(Bitmap img, double rotation)
        {
            // Only the three quarter turns are applied. None, Arbitrary or a null bitmap return
            // without changing anything.
            RotationType rotationType = UtilValue.DetermineRotationType(rotation);
            if (img == null || 
                rotationType != RotationType.Rotate90 &&
              rotationType != RotationType.Rotate180 &&
              rotationType != RotationType.Rotate270
                )
            {
                return;
            }

            // 根据旋转值，确定需要旋转的类型
            RotateFlipType rft = RotationTypeToRotationFlipType(rotationType);

            // 旋转图片
            img.RotateFlip(rft);
        }

        /// <summary>
        /// GDI+硬性的旋转方法，只能对90°、180°、270° 等
        /// </summary>
        /// <param name="img"></param>
        /// <param name="rotation"></param>
        public static void ApplyRegularRotationOnImage(Color[] vPixels, ref int width, ref int height, double rotation)
        {
            RotationType rotationType = UtilValue.DetermineRotationType(rotation);
            // The array must be row-major with exactly width * height entries. Otherwise it is
            // left untouched and width and height keep their values.
            if (vPixels == null || vPixels.Length != width * height)
            {
                return;
            }

            switch (rotationType)
            {
                case RotationType.Rotate90:
                    // The array helpers work with the old dimensions, so the swap must come after
                    // the array call. Afterwards width and height describe the rotated layout, for
                    // example 4x2 becomes 2x4.
                    UtilArray.RotateArray90(vPixels, width, height);
                    // 切换宽度与高度
                    UtilValue.SwapValue(ref width, ref height);
                    break;
                case RotationType.Rotate180:
                    // Reversing a row-major array is a 180-degree turn. In a 3x2 image the pixel
                    // at index y*3+x moves to index 5-(y*3+x), which is row 1-y and column 2-x;
                    // the dimensions stay the same.
                    UtilArray.RevertArray(vPixels);
                    break;
                case RotationType.Rotate270:
                    UtilArray.RotateArray270(vPixels, width, height);
                    // 切换宽度与高度
                    UtilValue.SwapValue(ref width, ref height);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// GDI+硬性的旋转方法，只能对90°、180°、270° 等
        /// </summary>
        /// <param name="img"></param>
        /// <param name="rotationType"></param>
        public static void ApplyRegularRotationOnImage(Bitmap img, RotationType rotationType)
        {
            // This overload takes an already classified type instead of an angle, so it skips
            // DetermineRotationType; anything other than a quarter turn returns unchanged.
            if (img == null ||
                rotationType != RotationType.Rotate90 &&
              rotationType != RotationType.Rotate180 &&
              rotationType != RotationType.Rotate270
                )
            {
                return;
            }

            // 根据旋转值，确定需要旋转的类型
            RotateFlipType rft = RotationTypeToRotationFlipType(rotationType);

            // 旋转图片
            img.RotateFlip(rft);
        }


        /// <summary>
        /// 判断是否常规的角度（0度、90度、180度、270度）
        /// </summary>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public static bool IsRegularRotation(double rotation)
        {
            bool res = false;

            RotationType rotationType = UtilValue.DetermineRotationType(rotation);
            // None counts as regular, so this is true for no rotation and for the three quarter
            // turns, and false for Arbitrary and any other type.
            if (rotationType == RotationType.None ||
                rotationType == RotationType.Rotate90 ||
                rotationType == RotationType.Rotate180 ||
                rotationType == RotationType.Rotate270)
            {
                res = true;
            }

            return res;
        }

        /// <summary>
        /// 计算图片旋转之后，实际的大小
        /// </summary>
        /// <param name="rotation"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public static void CalcFinalImageSize(double rotation,
            ref int width, ref int height)
        {
            RotationType rotationType = UtilValue.DetermineRotationType(rotation);
            // Only the quarter turns that change orientation swap the values. None and Rotate180
            // keep them, and an Arbitrary angle also leaves width and height as passed in.
            if (rotationType == RotationType.Rotate90 ||
                rotationType == RotationType.Rotate270)
            {
                UtilValue.SwapValue(ref width, ref height);
            }
        }


        private static RotateFlipType RotationTypeToRotationFlipType(RotationType rotationType)
        {
            RotateFlipType rft = RotateFlipType.RotateNoneFlipNone;

            switch (rotationType)
            {
                case RotationType.Rotate90:
                    rft = RotateFlipType.Rotate90FlipNone;
                    break;

                case RotationType.Rotate180:
                    rft = RotateFlipType.Rotate180FlipNone;
                    break;

                case RotationType.Rotate270:
                    rft = RotateFlipType.Rotate270FlipNone;
                    break;

                // Any type without a quarter-turn mapping falls back to RotateNoneFlipNone, so
                // passing the result to RotateFlip changes nothing.
                default:
                    rft = RotateFlipType.RotateNoneFlipNone;
                    break;
            }

            return rft;
        }

        private static Size CalcImageSize(Image img, double rotation)
        {
            int width = 0;
            int height = 0;
            int widthOrg = img.Width;
            int heightOrg = img.Height;

            RotationType rotationType = UtilValue.DetermineRotationType(rotation);
            switch(rotationType)
            {
                // None and Rotate180 keep the original dimensions, while the quarter turns below
                // swap them.
                case RotationType.None:
                case RotationType.Rotate180:
                    width = widthOrg;
                    height = heightOrg;
                    break;

                case RotationType.Rotate90:
                case RotationType.Rotate270:
                    width = heightOrg;
                    height = widthOrg;
                    break;

                default:
                    {
                        // For an arbitrary angle the size is the rotated rectangle's extent plus
                        // the margin, with +0.5 rounding before truncation: an extent of 141.4
                        // gives (int)143.9 = 143.
                        RectangleF rectangle = UtilGraphic.CalcRectangleExtent(
                            new RectangleF(0, 0, widthOrg, heightOrg),
                            rotation);

                        // 额外的边缘增加2象素。
                        width = (int)(rectangle.Width + 2 + 0.5);
                        height = (int)(rectangle.Height + 2 + 0.5);
                    }
                    break;
            }

            return new Size(width, height);
        }

        private static Bitmap RotateImageInRegularRotation(Image img, RotationType rotationType)
        {
            RotateFlipType rft = RotationTypeToRotationFlipType(rotationType);
            // Copying first keeps img unchanged, because RotateFlip works in place on the copy.
            Bitmap imgTemp = new Bitmap(img);
            imgTemp.RotateFlip(rft);

            return imgTemp;
        }

    }
}
